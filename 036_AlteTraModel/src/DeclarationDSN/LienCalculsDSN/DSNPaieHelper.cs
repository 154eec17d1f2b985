/*
 * Reads the DSN and PASRAU settings that drive the declaration calculation engine, converts
 * between the payroll-side and engine-side version and nature enums, and answers yes/no questions
 * about stored declarations. Settings are loaded as XML through GetDSConfiguration and
 * GetDSParametrageCTP. These read from CalculsDadsuServices.MasterData when it is set and from the
 * resource folder otherwise. Named values are found with the recursive GetChildNodeConfig search.
 * Most configuration readers swallow exceptions and return null, so callers fall back to defaults
 * held in DSNVersion or hard-coded here. The only shared state is the lazily filled
 * _validitesNormes cache used by GetDateFinCT.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Sage.Common.Tools.Configuration;
using AlteTra.Model.Main;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.Outils;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    /// <summary>
    /// Classe utilitaire pour convertir des données Paie en données compatibles avec le moteur de calcul de la DSN.
    /// </summary>
    public static partial class DSNPaieHelper
    {
        #region Attributs

        /// <summary>
        /// Lazy cache of end-of-validity dates per engine version, filled on the first GetDateFinCT
        /// call that misses the application setting. It stays null, and is rebuilt on the next
        /// call, whenever GetValiditesNormes returns null.
        /// </summary>
        static Dictionary<VersionDSN_Cahier, DateTime> _validitesNormes;
        /// <summary>
        /// Element name that GetValiditesNormes looks for in DS_Configuration.xml. Its text must
        /// parse with DateTime.TryParse.
        /// </summary>
        public const string DateFinValiditeCTEnCours = "DateFinCT2025";
        /// <summary>
        /// Element name holding the semicolon-terminated list of contribution codes that
        /// CotisationIndividuelleExclus checks against.
        /// </summary>
        public const string EnumsCotisationExclusVersement = "ExcluVersement";
        /// <summary>
        /// Element name holding the semicolon-separated entries that GetCodeRemUniteActivite turns
        /// into DSNRemActivite objects.
        /// </summary>
        public const string EnumsCodeRemUniteActivite = "CodeRemUniteActivite";
        private const string _etablissementDADSURubriqueHoraireEnJour = "XDSN_HoraireEnJour";

        /// <summary>
        /// True only for a group whose Numero is exactly "S21.G00.40". A null group gives a null
        /// comparison through the ?. operator and so returns false.
        /// </summary>
        public static bool GroupesDSNRepriseDonnees(SxxGroupe groupe)
        {
            return groupe?.Numero == "S21.G00.40";
        }

        #endregion

        #region Méthodes
        /// <summary>
        /// Accepts every data item, including null, so every item of a group selected by
        /// GroupesDSNRepriseDonnees is kept.
        /// </summary>
        public static bool DonneesDSNRepriseDonnees(SxxDonnee donnee)
        {
            return true;
        }
        /// <summary>
        /// Depth-first search that returns the first node named nodeName anywhere below parentNode,
        /// excluding parentNode itself. Each child is tested by name and, if it does not match, its
        /// own subtree is searched before moving to the next sibling. So a deep match under an
        /// early child wins over a shallow match under a later one. Returns null when nothing
        /// matches or parentNode is null.
        /// </summary>
        public static XmlNode GetChildNodeConfig(string nodeName, XmlNode parentNode)
        {
            if (parentNode != null && parentNode.ChildNodes != null)
            {
                XmlNode find = null;
                foreach (XmlNode nodeChild in parentNode.ChildNodes)
                {
                    if (nodeChild.Name == nodeName)
                    {
                        find = nodeChild;
                    }
                    else
                    {
                        // The recursive result overwrites find, so a subtree without a match
                        // resets it to null and the loop goes on to the next sibling.
                        find = GetChildNodeConfig(nodeName, nodeChild);
                    }
                    if (find != null)
                    {
                        break;
                    }
                }
                return find;
            }
            return null;
        }

        /// <summary>
        /// Reads a string through SctConfiguration and returns it as a date. The default is
        /// returned when the key is absent (null) or the text does not parse.
        /// </summary>
        private static DateTime? GetDateFromConfig(string key, DateTime? dateDefaut)
        {
            string dateAdc = SctConfiguration.GetStringValue(key, null);
            DateTime expirationDade;
            if (dateAdc != null && DateTime.TryParse(dateAdc, out expirationDade))
            {
                return expirationDade;
            }
            return dateDefaut;
        }

        /// <summary>
        /// Resolves the end date of the current norm in three steps. The first is the application
        /// setting named by keyConfigDate. The second is the DateFinCT2025 element of
        /// DS_Configuration.xml, stored under P25V01 in the cache. The last is
        /// DSNVersion.DateFinCTEnCoursDefaut. The first source that yields a date wins, so a valid
        /// setting hides the XML value completely.
        /// </summary>
        public static DateTime GetDateFinCT(string keyConfigDate)
        {
            DateTime? dateCT = GetDateFromConfig(keyConfigDate, null);
            if (dateCT != null)
            {
                return dateCT.Value;
            }

            if (_validitesNormes == null)
            {
                _validitesNormes = GetValiditesNormes();
            }

            // An empty dictionary, meaning the file loaded but had no parseable date, is cached
            // and not reloaded. A null result is not cached, as shown by the null check above.
            if (_validitesNormes?.Count > 0 && _validitesNormes.ContainsKey(VersionDSN_Cahier.P25V01))
            {
                dateCT = _validitesNormes[VersionDSN_Cahier.P25V01];
            }

            if (dateCT == null)
            {
                dateCT = DSNVersion.DateFinCTEnCoursDefaut;
            }
            
            return dateCT.Value;
        }

        /// <summary>
        /// Builds a map from engine version to end-of-validity date from DS_Configuration.xml, or
        /// from the given document when one is passed. The map holds at most one entry, under
        /// P25V01, and is empty when the element is missing or unparseable. Any exception, such as
        /// a document with fewer than two child nodes, makes the method return null.
        /// </summary>
        public static Dictionary<VersionDSN_Cahier, DateTime> GetValiditesNormes(XmlDocument configuration = null)
        {
            try
            {
                if (configuration == null)
                {
                    configuration = GetDSConfiguration();
                }

                if (configuration != null)
                {
                    Dictionary<VersionDSN_Cahier, DateTime> dico = new Dictionary<VersionDSN_Cahier, DateTime>();
                    DateTime expirationDade;
                    // The search starts at the document's second child node, not at the document
                    // itself. Nodes under the first child are never examined.
                    XmlNode nodeDAdC = GetChildNodeConfig(DateFinValiditeCTEnCours, configuration.ChildNodes[1]);
                    if (nodeDAdC != null && DateTime.TryParse(nodeDAdC.InnerText, out expirationDade))
                    {
                        dico.Add(VersionDSN_Cahier.P25V01, expirationDade);
                    }
                    return dico;
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Returns the raw text of the ExcluVersement element, or null when the file, the element
        /// or the read fails. No splitting is done here; CotisationIndividuelleExclus matches codes
        /// inside this text.
        /// </summary>
        public static string GetEnumExclusVersement()
        {
            string exclu = null;
            try
            {
                XmlDocument configuration = GetDSConfiguration();
                if (configuration != null)
                {
                    XmlNode nodeExcluVersement = GetChildNodeConfig(EnumsCotisationExclusVersement, configuration.ChildNodes[1]);
                    if (nodeExcluVersement != null)
                    {
                        exclu = nodeExcluVersement.InnerText;
                    }
                }
            }
            catch
            {
            }
            return exclu;
        }

        /// <summary>
        /// Same pattern as GetEnumExclusVersement for the CodeCtpCotEtablissement element. It
        /// returns the element text unchanged, or null on any failure.
        /// </summary>
        public static string GetEnumCodesCtpEtablissement()
        {
            string enumCode = null;
            try
            {
                XmlDocument configuration = GetDSConfiguration();
                if (configuration != null)
                {
                    XmlNode nodeCodeEnum = GetChildNodeConfig("CodeCtpCotEtablissement", configuration.ChildNodes[1]);
                    if (nodeCodeEnum != null)
                    {
                        enumCode = nodeCodeEnum.InnerText;
                    }
                }
            }
            catch
            {
            }
            return enumCode;
        }

        /// <summary>
        /// Builds the remuneration activity-unit list from the CodeRemUniteActivite element by
        /// splitting on ';' and skipping empty pieces. For example "A;;B;" yields two entries. The
        /// configured text is only used when GetVersionAsString maps the version to a non-empty
        /// string, which in the shown code is only P26V01. For other versions the list stays empty
        /// and the fallback below applies.
        /// </summary>
        public static List<DSNRemActivite> GetCodeRemUniteActivite(VersionDSN version)
        {
            List<DSNRemActivite> remsActivite = new List<DSNRemActivite>();
            try
            {
                XmlDocument configuration = GetDSConfiguration();
                if (configuration != null)
                {
                    XmlNode nodeCodeEnum = GetChildNodeConfig(EnumsCodeRemUniteActivite, configuration.ChildNodes[1]);
                    if (nodeCodeEnum != null)
                    {
                        string strRems = nodeCodeEnum.InnerText;
                        if (!string.IsNullOrEmpty(strRems))
                        {
                            string strVersionParam = GetVersionAsString(version);
                            if (!string.IsNullOrEmpty(strVersionParam))
                            {
                                string[] items = strRems.Split(';');
                                foreach (var item in items)
                                {
                                    if (!string.IsNullOrEmpty(item))
                                    {
                                        remsActivite.Add(new DSNRemActivite(item));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // Fallback when nothing was read: versions at or above P26V01 get a single built-in
            // entry, and older versions get null instead of an empty list. Callers must therefore
            // handle both null and a non-empty list.
            if(remsActivite.Count == 0)
            {
                if(version >= VersionDSN.P26V01)
                {
                    remsActivite.Add(new DSNRemActivite("CT2026,001,40"));
                }
                else
                {
                    remsActivite = null;
                }
            }

           
            return remsActivite;
        }

        /// <summary>
        /// Projects each entry's CodeRemuneration into a new list, keeping order and duplicates. A
        /// null input gives a null result, so the null from GetCodeRemUniteActivite for older
        /// versions passes straight through.
        /// </summary>
        public static List<string> GetEnumeresBloc53Autorises(List<DSNRemActivite> remsActivite)
        {
            if (remsActivite != null)
            {
                List<string> result = new List<string>();
                foreach (DSNRemActivite remActivite in remsActivite)
                {
                    result.Add(remActivite.CodeRemuneration);
                }
                return result;
            }
            return null;
        }

        /// <summary>
        /// Only P26V01 has a string form ("CT2026"). Every other version returns null, which
        /// GetCodeRemUniteActivite treats as "do not read the configuration".
        /// </summary>
        public static string GetVersionAsString(VersionDSN version)
        {
            if (version == VersionDSN.P26V01)
            {
                return "CT2026";
            }

            return null;
        }

        /// <summary>
        /// Inverse of GetVersionAsString for "CT2026" only. Any other string, including null or
        /// empty, decodes to P25V01, so the round trip is lossless only for P26V01.
        /// </summary>
        public static VersionDSN DecodeVersionFromString(string version)
        {
            if (version == "CT2026")
            {
                return VersionDSN.P26V01;
            }
            return VersionDSN.P25V01;
        }

        /// <summary>
        /// A code counts as excluded when it appears immediately followed by ';' in the exclusion
        /// list. For example, with "100;200;" the code "200" matches "200;" and returns true.
        /// Passing null makes the method load the list from configuration on every call, so callers
        /// that loop should load it once and pass it in. A null list from configuration means
        /// nothing is excluded.
        /// </summary>
        public static bool CotisationIndividuelleExclus(string codeCotisation, string exclusions)
        {
            if(exclusions == null)
            {
                exclusions = GetEnumExclusVersement();
            }

            return exclusions != null && exclusions.Contains(codeCotisation + ";");
        }

        /// <summary>
        /// File name used by GetDSConfiguration, relative to the resource root or to the
        /// master-data store.
        /// </summary>
        public static string ConfigurationXml
        {
            get
            {
                return "DS_Configuration.xml";
            }
        }

        /// <summary>
        /// Loads DS_Configuration.xml from the master-data service when one is registered, passing
        /// a null subfolder. Otherwise it reads the file under DADSUBase.RacineResourcesXml. Every
        /// configuration reader in this class goes through this method, so the source it picks
        /// applies to all of them.
        /// </summary>
        public static XmlDocument GetDSConfiguration()
        {
            // Accès aux données sécurisées depuis le process de paie
            if (CalculsDadsuServices.MasterData != null)
            {
                return CalculsDadsuServices.MasterData.GetXmlDocument(null, ConfigurationXml);
            }
            // Accès normal
            else
            {
                return DADSUBase.GetXmlDocumentFichier(DADSUBase.RacineResourcesXml + ConfigurationXml);
            }
        }

        /// <summary>
        /// File name used by GetDSParametrageCTP, stored in a "DSN" subfolder.
        /// </summary>
        public static string ParametrageCTPXml
        {
            get
            {
                return "DSN_ParametrageCTP.xml";
            }
        }


        /// <summary>
        /// Same source choice as GetDSConfiguration, but it looks in the "DSN" subfolder. That
        /// folder is passed as a separate argument to the master-data service and as a path prefix
        /// when reading from disk.
        /// </summary>
        public static XmlDocument GetDSParametrageCTP()
        {
            // Accès aux données sécurisées depuis le process de paie
            if (CalculsDadsuServices.MasterData != null)
            {
                return CalculsDadsuServices.MasterData.GetXmlDocument("DSN", ParametrageCTPXml);
            }
            // Accès normal
            else
            {
                return DADSUBase.GetXmlDocumentFichier(DADSUBase.RacineResourcesXml + "DSN\\" + ParametrageCTPXml);
            }
        }

        /// <summary>
        /// Wraps the CTP settings in a DSNParametrageInterneCTP, loading the document first when
        /// none is given. A load returning null, or an exception during loading or construction,
        /// gives null.
        /// </summary>
        public static DSNParametrageInterneCTP GetParametrageInterneCTP(XmlDocument parametrageCTP)
        {
            try
            {
                if(parametrageCTP == null)
                {
                    parametrageCTP = GetDSParametrageCTP();
                }

                if (parametrageCTP != null)
                {
                    {
                        return new DSNParametrageInterneCTP(parametrageCTP);
                    }
                }
            }
            catch 
            {
            }
            return null;
        }

        /// <summary>
        /// Maps an engine version to the PASRAU version with the same name. Any engine version not
        /// listed, including P22V01 and P19V01, falls through to P18V01.
        /// </summary>
        public static VersionPASRAU GetVersionPASRAUFromVersionCahier(VersionDSN_Cahier versionCahier)
        {
            if (versionCahier == VersionDSN_Cahier.P26V01)
            {
                return VersionPASRAU.P26V01;
            }
            else if (versionCahier == VersionDSN_Cahier.P25V01)
            {
                return VersionPASRAU.P25V01;
            }
            else if (versionCahier == VersionDSN_Cahier.P24V01)
            {
                return VersionPASRAU.P24V01;
            }
            else if (versionCahier == VersionDSN_Cahier.P23V01)
            {
                return VersionPASRAU.P23V01;
            }
            else if (versionCahier == VersionDSN_Cahier.P21V01)
            {
                return VersionPASRAU.P21V01;
            }
            else if (versionCahier == VersionDSN_Cahier.P20V01)
            {
                return VersionPASRAU.P20V01;
            }
            else if (versionCahier == VersionDSN_Cahier.P20V02)
            {
                return VersionPASRAU.P20V02;
            }
            else 
            {
                return VersionPASRAU.P18V01;
            }
        }

        /// <summary>
        /// Most recent engine version known to this class. It matches the highest value handled in
        /// the version mappings and in VersionAutorisee.
        /// </summary>
        public static VersionDSN_Cahier GetDerniereVersionDSN()
        {
            return VersionDSN_Cahier.P26V01;
        }

        /// <summary>
        /// Maps an engine version to the payroll-side version, testing from the newest down.
        /// Because of the "&gt;=" test, any value ordered at or above P20V01 that did not match an
        /// earlier branch, such as P20V02, becomes P20V01. Values not matched at all become
        /// PHASE1V1.
        /// </summary>
        public static VersionDSN GetVersionDSNFromVersionCahier(VersionDSN_Cahier versionCahier)
        {
            if (versionCahier == VersionDSN_Cahier.P26V01)
            {
                return VersionDSN.P26V01;
            }
            else if (versionCahier == VersionDSN_Cahier.P25V01)
            {
                return VersionDSN.P25V01;
            }
            else if (versionCahier == VersionDSN_Cahier.P24V01)
            {
                return VersionDSN.P24V01;
            }
            else if (versionCahier == VersionDSN_Cahier.P23V01)
            {
                return VersionDSN.P23V01;
            }
            else if (versionCahier == VersionDSN_Cahier.P22V01)
            {
                return VersionDSN.P22V01;
            }
            else if (versionCahier == VersionDSN_Cahier.P21V01)
            {
                return VersionDSN.P21V01;
            }
            else if (versionCahier >= VersionDSN_Cahier.P20V01)
            {
                return VersionDSN.P20V01;
            }
            else if (versionCahier == VersionDSN_Cahier.P19V01)
            {
                return VersionDSN.P19V01;
            }
            else if (versionCahier == VersionDSN_Cahier.P18V01)
            {
                return VersionDSN.P18V01;
            }
            else if (versionCahier == VersionDSN_Cahier.P03V01)
            {
                return VersionDSN.P03V01;
            }
            else if (versionCahier == VersionDSN_Cahier.P02V01)
            {
                return VersionDSN.P02V01;
            }
            else return VersionDSN.PHASE1V1;
        }

        /// <summary>
        /// Inverse of GetVersionPASRAUFromVersionCahier for the versions it lists. Any other PASRAU
        /// value falls back to P18V01.
        /// </summary>
        public static VersionDSN_Cahier GetVersionCahierFromVersionPASRAU(VersionPASRAU versionPASRAU)
        {
            if (versionPASRAU == VersionPASRAU.P26V01)
            {
                return VersionDSN_Cahier.P26V01;
            }
            if (versionPASRAU == VersionPASRAU.P25V01)
            {
                return VersionDSN_Cahier.P25V01;
            }
            if (versionPASRAU == VersionPASRAU.P24V01)
            {
                return VersionDSN_Cahier.P24V01;
            }
            else if (versionPASRAU == VersionPASRAU.P23V01)
            {
                return VersionDSN_Cahier.P23V01;
            }
            else if (versionPASRAU == VersionPASRAU.P21V01)
            {
                return VersionDSN_Cahier.P21V01;
            }
            else if (versionPASRAU == VersionPASRAU.P20V01)
            {
                return VersionDSN_Cahier.P20V01;
            }
            else if (versionPASRAU == VersionPASRAU.P20V02)
            {
                return VersionDSN_Cahier.P20V02;
            }
            else
            {
                return VersionDSN_Cahier.P18V01;
            }
        }

        /// <summary>
        /// Maps a payroll-side version to the engine version with the same name. Anything not
        /// listed becomes PHASE1V1.
        /// </summary>
        public static VersionDSN_Cahier GetVersionCahierFromVersionDSN(VersionDSN versionDsn)
        {
            if (versionDsn == VersionDSN.P26V01)
            {
                return VersionDSN_Cahier.P26V01;
            }
            if (versionDsn == VersionDSN.P25V01)
            {
                return VersionDSN_Cahier.P25V01;
            }
            if (versionDsn == VersionDSN.P24V01)
            {
                return VersionDSN_Cahier.P24V01;
            }
            else if (versionDsn == VersionDSN.P23V01)
            {
                return VersionDSN_Cahier.P23V01;
            }
            else if(versionDsn == VersionDSN.P22V01)
            {
                return VersionDSN_Cahier.P22V01;
            }
            else if (versionDsn == VersionDSN.P21V01)
            {
                return VersionDSN_Cahier.P21V01;
            }
            else if (versionDsn == VersionDSN.P20V01)
            {
                return VersionDSN_Cahier.P20V01;
            }
            else if (versionDsn == VersionDSN.P19V01)
            {
                return VersionDSN_Cahier.P19V01;
            }
            else if (versionDsn == VersionDSN.P18V01)
            {
                return VersionDSN_Cahier.P18V01;
            }
            else if (versionDsn == VersionDSN.P03V01)
            {
                return VersionDSN_Cahier.P03V01;
            }
            else if (versionDsn == VersionDSN.P02V01)
            {
                return VersionDSN_Cahier.P02V01;
            }
            else
            {
                return VersionDSN_Cahier.PHASE1V1;
            }
        }

        /// <summary>
        /// Indique si la version, passée en tant qu'argument, est autorisée à être émise par le logiciel
        /// </summary>
        /// <param name="version">Version à tester par rapport à l'autorisation de celle-ci ou non</param>
        public static bool VersionAutorisee(VersionDSN_Cahier version, DateTime now)
        {
            // Because && binds tighter than ||, P26V01 is always allowed, while P25V01 is allowed
            // only until DSNVersion.DateFinCTEnCours, compared by date with the time of day
            // dropped. Every other version is refused. GetVersionCahierFromPaieMainManager relies
            // on this to skip stored norms that are no longer allowed.
            if (version == VersionDSN_Cahier.P26V01 || version == VersionDSN_Cahier.P25V01 && now.Date <= DSNVersion.DateFinCTEnCours)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Without a declaration it uses the company's PASRAU norm, or DSNVersion.NormePASRAUDefaut
        /// when none is set. In that case mainManager must not be null. With a declaration it
        /// converts the declaration's own VersionPASRAU, ignoring the company setting.
        /// </summary>
        public static VersionDSN_Cahier GetVersionCahierPASRAU(IDSNMensuelle dsn, IPaieMainManager mainManager)
        {
            if (dsn == null)
            {
                if (mainManager.DossierManager.Societe.DSNPASRAUNormeCT != null)
                {
                    return GetVersionCahierFromVersionPASRAU(mainManager.DossierManager.Societe.DSNPASRAUNormeCT.Value);
                }
                else
                {
                    return DSNVersion.NormePASRAUDefaut;
                }
            }
            else
            {
                return GetVersionCahierFromVersionPASRAU(dsn.VersionPASRAU);
            }
        }

        /// <summary>
        /// Indique si la DSN Mensuelle courante est une bascule de norme CT.
        /// Filtrage : mois de bascule ET DSN non PASRAU
        /// </summary>
        public static bool EstDSNMensuelleJanvierBascule(UbiDate dateMensuelle, bool? estPasrau)
        {
            // True when the declaration month has the same year and month as the end of the
            // current norm and the declaration is not PASRAU. A null estPasrau counts as not
            // PASRAU. For example, with an end date in month 1 of some year, only monthly
            // declarations dated in month 1 of that year match; the day is ignored.
            if (dateMensuelle.Year == DSNVersion.DateFinCTEnCours.Year && dateMensuelle.Month == DSNVersion.DateFinCTEnCours.Month && (estPasrau == null || estPasrau == false))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shortcut for the non-PASRAU path of the overload below.
        /// </summary>
        public static VersionDSN_Cahier GetVersionCahierFromPaieMainManager(IPaieMainManager mainManager)
        {
            return GetVersionCahierFromPaieMainManager(mainManager, false);
        }

        /// <summary>
        /// Picks the engine version from company settings. The PASRAU path returns the PASRAU norm,
        /// or its default, without any date check. The DSN path tries the stored norm, then the
        /// desired version (skipped when it is PHASE1V1), each only if VersionAutorisee accepts it
        /// for today's date. It returns DSNVersion.NormeDSNDefaut when neither qualifies.
        /// </summary>
        public static VersionDSN_Cahier GetVersionCahierFromPaieMainManager(IPaieMainManager mainManager, bool dsnPASRAU)
        {
            // On ne doit pas utiliser ClockHelper.Now, car le méthode est parfois appelé en dehors de l'intégration de paie.
            DateTime now = DateTime.Now.Date;
            if (dsnPASRAU)
            {
                if (mainManager.DossierManager.Societe.DSNPASRAUNormeCT != null)
                {
                    return GetVersionCahierFromVersionPASRAU(mainManager.DossierManager.Societe.DSNPASRAUNormeCT.Value);
                }
                else
                {
                    return DSNVersion.NormePASRAUDefaut;
                }
            }

            // A stored norm that VersionAutorisee refuses, for example P25V01 after its end date,
            // is ignored rather than returned, and the desired version is tried next.
            if (mainManager.DossierManager.Societe.DSNNormeCT != null)
            {
                VersionDSN_Cahier versionCahierNormeCTStockee = GetVersionCahierFromVersionDSN(mainManager.DossierManager.Societe.DSNNormeCT.Value);
                if (VersionAutorisee(versionCahierNormeCTStockee, now))
                {
                    return versionCahierNormeCTStockee;
                }
            }
            if (mainManager.DossierManager.Societe.VersionDSNSouhaitee != VersionDSN.PHASE1V1)
            {
                VersionDSN_Cahier versionCahierNormeCTStockee = GetVersionCahierFromVersionDSN(mainManager.DossierManager.Societe.VersionDSNSouhaitee);
                if (VersionAutorisee(versionCahierNormeCTStockee, now))
                {
                    return versionCahierNormeCTStockee;
                }
            }
            return DSNVersion.NormeDSNDefaut;
        }

        /// <summary>
        /// A stored declaration keeps the version it was created with. Only when there is no
        /// declaration are the company settings and today's date consulted.
        /// </summary>
        public static VersionDSN_Cahier GetVersionCahier(IDSNAncetre dsn, IPaieMainManager mainManager)
        {
            if (dsn == null)
            {
                return GetVersionCahierFromPaieMainManager(mainManager);
            }
            else
            {
                return GetVersionCahierFromVersionDSN(dsn.Version);
            }
        }

        /// <summary>
        /// Plain cast between the two nature enums, so the conversion relies on both enums using
        /// the same underlying values for each nature.
        /// </summary>
        public static NatureDSN NatureDSN_CahierToNatureDSN(NatureDSN_Cahier nature)
        {
            return (NatureDSN)nature;
        }

        /// <summary>
        /// Reverse cast of NatureDSN_CahierToNatureDSN, with the same reliance on matching
        /// underlying values.
        /// </summary>
        public static NatureDSN_Cahier NatureDSNToNatureDSN_Cahier(NatureDSN nature)
        {
            return (NatureDSN_Cahier)nature;
        }
        
        /// <summary>
        /// Two-character nature code for PASRAU declarations. Natures not listed give an empty
        /// string.
        /// </summary>
        public static string NatureDeclarationPASRAUToString(NaturePASRAU nature)
        {
            switch (nature)
            {
                case NaturePASRAU.PASRAUTransitoire:
                    return "11";
                case NaturePASRAU.PASRAUMensuelle:
                    return "14";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Two-character nature code for DSN declarations. It is also the first part of the phase 1
        /// replacement identifier. Unlisted natures give an empty string, which shortens that
        /// identifier.
        /// </summary>
        public static string NatureDeclarationDSNToString(NatureDSN nature)
        {
            switch (nature)
            {
                case NatureDSN.DSNMensuelle:
                    return "01";
                case NatureDSN.FinContrat:
                    return "02";
                case NatureDSN.Chomage:
                    return "03";
                case NatureDSN.ArretTravail:
                    return "04";
                case NatureDSN.RepriseArretTravail:
                    return "05";
                case NatureDSN.RepriseHistorique:
                    return "06";
                case NatureDSN.FinContratUnique:
                    return "07";
                case NatureDSN.SignalAmorcage:
                    return "08";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Two-character declaration type code. Unlisted types give an empty string.
        /// </summary>
        public static string TypeDeclarationDSNToString(TypeDeclarationDSN typeDeclaration)
        {
            switch (typeDeclaration)
            {
                case TypeDeclarationDSN.Normale:
                    return "01";
                case TypeDeclarationDSN.Neant:
                    return "02";
                case TypeDeclarationDSN.AnnuleRemplace:
                    return "03";
                case TypeDeclarationDSN.Annule:
                    return "04";
                case TypeDeclarationDSN.AnnuleRemplaceNeant:
                    return "05";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Indique si la DSNAncetre est un signalement.
        /// </summary>
        public static bool DeclarationEstSignalement(IDSNAncetre dsnStockee)
        {
            // Signalements are the event-driven natures (work stoppage and its resumption, both
            // contract-end forms, unemployment and the priming signal). Monthly and
            // history-recovery natures are excluded, and null returns false.
            return
                dsnStockee != null &&
                (dsnStockee.Nature == NatureDSN.ArretTravail ||
                 dsnStockee.Nature == NatureDSN.RepriseArretTravail ||
                 dsnStockee.Nature == NatureDSN.FinContrat || 
                 dsnStockee.Nature == NatureDSN.FinContratUnique ||
                 dsnStockee.Nature == NatureDSN.Chomage ||
                 dsnStockee.Nature == NatureDSN.SignalAmorcage);
        }

        public static bool DeclarationEstMensuelle(IDSNAncetre dsnStockee)
        {
            // The cast is only reached when Nature is DSNMensuelle, so every stored declaration of
            // that nature must implement IDSNMensuelle. Monthly declarations flagged as history
            // recovery are excluded.
            return dsnStockee != null && dsnStockee.Nature == NatureDSN.DSNMensuelle && !((IDSNMensuelle)dsnStockee).RepriseHistorique;
        }

        // Ajout méthodes typeDSN Annule et Remplace
        public static bool DSNEstTypeAnnuleRemplace(TypeDeclarationDSN typeDeclarationDSN)
        {
            // Both the plain and the "néant" cancel-and-replace types count.
            return typeDeclarationDSN == TypeDeclarationDSN.AnnuleRemplace ||
                    typeDeclarationDSN == TypeDeclarationDSN.AnnuleRemplaceNeant;
        }

        // Ajout méthodes typeDSN Neant
        public static bool DSNEstTypeNeant(TypeDeclarationDSN typeDeclarationDSN)
        {
            // The "néant" cancel-and-replace type also counts as néant.
            return typeDeclarationDSN == TypeDeclarationDSN.Neant ||
                    typeDeclarationDSN == TypeDeclarationDSN.AnnuleRemplaceNeant;
        }

        // Si pas de variable trouvée, on retourne false
        public static bool EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant(IDSNAncetre DSNStockee, IPaieMainManager mainManager)
        {
            // True when the declaration is itself néant, or when it is a cancel-and-replace whose
            // original monthly declaration was néant. Null arguments give false.
            if (DSNStockee != null && mainManager != null)
            {
                if (AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNPaieHelper.DSNEstTypeNeant(DSNStockee.TypeDeclaration))
                {
                    return true;
                }
                
                return EstDSNOrigineSurAnnuleRemplaceEstTypeNeant(DSNStockee, mainManager);
            }

            return false;
        }

        /// <summary>
        /// Only cancel-and-replace declarations are examined. The original monthly declaration is
        /// looked up through GetDSNMensuelleOrigineViaDSNAnnuleEtRemplace, and the result is false
        /// when no original is found or the original is not néant.
        /// </summary>
        public static bool EstDSNOrigineSurAnnuleRemplaceEstTypeNeant(IDSNAncetre DSNStockee, IPaieMainManager mainManager)
        {
            if (DSNStockee != null && mainManager != null)
            {
                if(AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNPaieHelper.DSNEstTypeAnnuleRemplace(DSNStockee.TypeDeclaration))
                {
                    IDSNMensuelle dsnMensuelle = DSNPaieHelper.GetDSNMensuelleOrigineViaDSNAnnuleEtRemplace(DSNStockee, mainManager);

                    return dsnMensuelle != null && AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNPaieHelper.DSNEstTypeNeant(dsnMensuelle.TypeDeclaration);
                }
            }

            return false;
        }

        /// <summary>
        /// Indique si la DSNAncetre correspond à la Reprise Historique.
        /// </summary>
        public static bool DeclarationEstRepriseHistorique(IDSNAncetre dsnStockee)
        {
            // Évolution de la mensuelle type reprise d'historique
            if (dsnStockee != null)
            {
                // Phase 1 marked history recovery with a flag on a monthly declaration, while
                // later versions use a dedicated nature. The version therefore decides which test
                // applies.
                if (dsnStockee.Version == VersionDSN.PHASE1V1)
                {
                    // The cast relies on every DSNMensuelle-nature declaration implementing
                    // IDSNMensuelle.
                    if (dsnStockee.Nature == NatureDSN.DSNMensuelle && ((IDSNMensuelle)dsnStockee).RepriseHistorique)
                    {
                        return true;
                    }
                }
                else if (dsnStockee.Nature == NatureDSN.RepriseHistorique)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// A worker counts as present only through a group that has at least one employment
        /// contract. Groups without contracts are skipped even when the worker code matches.
        /// </summary>
        public static bool IsSalarieSurDSN(IDSNMensuelle dsn, string codeSalarie)
        {
            if (dsn != null)
            {
                foreach (IDSNGroupeSalarie groupe in dsn.DSNGroupesSalaries)
                {
                    if(groupe.DSNGroupesSalarieContratTravail.Count > 0 && groupe.SalarieDADSU.Salarie.Code == codeSalarie)
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Prefers the current value and falls back to ValeurInitiale when Valeur is null or empty.
        /// A missing rubric gives null, which becomes an empty piece when concatenated into the
        /// identifiers below.
        /// </summary>
        internal static string GetValeurDSNRubrique(IDSNRubrique dsnRubrique)
        {
            if (dsnRubrique != null)
            {
                if (string.IsNullOrEmpty(dsnRubrique.Valeur))
                {
                    return dsnRubrique.ValeurInitiale;
                }
                else
                {
                    return dsnRubrique.Valeur;
                }
            }
            return null;
        }

        /// <summary>
        /// Permet de générer l'identifiant propre à la dsn annulée remplacée.
        /// </summary>
        internal static string GetIdentifiantAnnuleeRemplacee(Guid? idDsn, VersionDSN version, IPaieMainManager mainManager)
        {
            // Phase 1 uses a long identifier built from many rubrics. Every later version uses the
            // send date plus one rubric.
            if (version == VersionDSN.PHASE1V1)
            {
                return _getIdentifiantAnnuleeRemplaceePhase1(idDsn, mainManager);
            }
            else
            {
                return _getIdentifiantAnnuleeRemplaceePhase2EtPlus(idDsn, mainManager);
            }
        }

        /// <summary>
        /// Méthode interne de GetIdentifiantAnnuleeRemplacee en cas de phase 1.
        /// </summary>
        /// <param name="idDsn">Identifiant de la DSN cencernée par l'identifiant.</param>
        /// <param name="mainManager">Gestionnaire du modèle de données</param>
        /// <returns>L'identifiant d'une annulée remplacée (type 40 / 20).</returns>
        static string _getIdentifiantAnnuleeRemplaceePhase1(Guid? idDsn, IPaieMainManager mainManager)
        {
            // Concatenates the nature code, S10.G00.01.001 and .002, S21.G00.06.001,
            // S21.G00.11.001, the month and two-digit year, then S20.G00.05.003 and .004. For
            // example, month 3 gives "03" and a year ending in 7 gives "07". A missing date gives
            // "0000". Only the first declaration group is read, so the declaration must have at
            // least one.
            if (idDsn != null)
            {
                IDSNAncetre dsn = PaieQueriesHelper.GetDSNAncetre(idDsn.Value, mainManager, false);
                if (dsn != null)
                {
                    IDSNGroupeEnvoi groupeEnvoi = PaieQueriesHelper.GetDSNGroupeEnvoi(dsn, mainManager, false);
                    IDSNGroupe s10 = PaieQueriesHelper.GetDSNGroupeUnique(groupeEnvoi.InstanceId, "S10.G00.01", mainManager, false);
                    UbiList<IDSNGroupeDeclaration> listeGroupeDeclaration = PaieQueriesHelper.GetDSNGroupesDeclarations(dsn, mainManager);
                    IDSNGroupeDeclaration groupeDeclaration = listeGroupeDeclaration[0];
                    IDSNGroupe s21 = PaieQueriesHelper.GetDSNGroupeUnique(groupeDeclaration.InstanceId, "S21.G00.06", mainManager, false);
                    IDSNGroupeEtablissement s21etablissement = PaieQueriesHelper.GetDSNGroupeEtablissement(groupeDeclaration, mainManager, false);
                    IDSNRubrique rubrique101 = PaieQueriesHelper.GetDSNRubrique(s10.InstanceId, "S10.G00.01.001",mainManager,false);
                    IDSNRubrique rubrique102 = PaieQueriesHelper.GetDSNRubrique(s10.InstanceId, "S10.G00.01.002", mainManager, false);
                    string rubrique101102 = GetValeurDSNRubrique(rubrique101) + GetValeurDSNRubrique(rubrique102);
                    IDSNRubrique rubrique2106 = PaieQueriesHelper.GetDSNRubrique(s21.InstanceId, "S21.G00.06.001", mainManager, false);
                    IDSNRubrique rubrique21111 = PaieQueriesHelper.GetDSNRubrique(s21etablissement.InstanceId, "S21.G00.11.001", mainManager, false);
                    string rubrique21106111 = GetValeurDSNRubrique(rubrique2106) + GetValeurDSNRubrique(rubrique21111);
                    IDSNRubrique rubrique2005003 = PaieQueriesHelper.GetDSNRubrique(groupeDeclaration.InstanceId, "S20.G00.05.003", mainManager, false);
                    IDSNRubrique rubrique2005004 = PaieQueriesHelper.GetDSNRubrique(groupeDeclaration.InstanceId, "S20.G00.05.004", mainManager, false);
                    // Monthly declarations are identified by their period date, and every other
                    // nature by the send date.
                    UbiDate dateDSN = dsn.Nature == NatureDSN.DSNMensuelle ? ((IDSNMensuelle)dsn).Date : dsn.DateEnvoi;
                    return NatureDeclarationDSNToString(dsn.Nature) + rubrique101102 + rubrique21106111 +
                            (dateDSN != null ? dateDSN.Month.ToString().PadLeft(2, '0') : "00") +
                            (dateDSN != null ? (dateDSN.Year % 100).ToString().PadLeft(2, '0') : "00") +
                            GetValeurDSNRubrique(rubrique2005003) + GetValeurDSNRubrique(rubrique2005004);
                }
            }
            return null;
        }

        /// <summary>
        /// Méthode interne de GetIdentifiantAnnuleeRemplacee en cas de phase 2 ou plus.
        /// </summary>
        /// <param name="idDsn">Identifiant de la DSN cencernée par l'identifiant.</param>
        /// <param name="mainManager">Gestionnaire du modèle de données</param>
        /// <returns>L'identifiant d'une annulée remplacée (type 34 / 20).</returns>
        static string _getIdentifiantAnnuleeRemplaceePhase2EtPlus(Guid? idDsn, IPaieMainManager mainManager)
        {
            // Builds the identifier as the send date formatted by DADSUDateHelper, or "00000000"
            // when there is none, followed by the value of S20.G00.05.004 from the first
            // declaration group. Returns null when the id is null or no declaration matches it.
            if (idDsn != null)
            {
                IDSNAncetre dsn = PaieQueriesHelper.GetDSNAncetre(idDsn.Value, mainManager, false);
                if (dsn == null)
                {
                    return null;
                }
                UbiList<IDSNGroupeDeclaration> listeGroupeDeclaration = PaieQueriesHelper.GetDSNGroupesDeclarations(dsn, mainManager);
                IDSNGroupeDeclaration groupeDeclaration = listeGroupeDeclaration[0];
                IDSNRubrique rubrique2005004 = PaieQueriesHelper.GetDSNRubrique(groupeDeclaration.InstanceId, "S20.G00.05.004", mainManager, false);
                return (dsn.DateEnvoi != null ? DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(dsn.DateEnvoi)) : "00000000") + GetValeurDSNRubrique(rubrique2005004);
            }

            return null;
        }

        /// <summary>
        /// Looks the declaration up by id. An unknown id gives false rather than an error.
        /// </summary>
        public static bool EstDSNMensuellePASRAU(Guid idDsn, IPaieMainManager mainManager)
        {
            IDSNMensuelle dsn = PaieQueriesHelper.GetDSNMensuelle(idDsn, mainManager, false);
            return dsn != null && dsn.EstPASRAU;
        }

        /// <summary>
        /// True only for a PASRAU declaration whose worker is due on the 15th with a shift
        /// (Echeance15_AvecDecalage). Every other combination, including non-PASRAU declarations
        /// with that deadline, returns false.
        /// </summary>
        public static bool DecalagePASRAU(bool pasrau, EcheanceExigibiliteDSNEnum exigibiliteSalarie)
        {
            if (pasrau && exigibiliteSalarie == EcheanceExigibiliteDSNEnum.Echeance15_AvecDecalage)
            {
                return true;
            }

            return false;
        }
        #endregion;
    }
}
