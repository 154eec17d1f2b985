/*
 * Supports the DSN, DADSU and MSA declarations: it decides which sent declarations are old enough
 * to archive, reloads their flux, encodes their identity as a semicolon-tagged info string and
 * turns that string into a file name suffix, and loads payslip rubrics, variables, caisses and
 * contracts for declaration calculations. Public AppelServeurUniquement methods forward to private
 * Direct ones, which read payslips through PaieQueriesHelper, optionally filter them for entered
 * regularisations, and pass them to GetDonneesBulletinFromListBulletinsDirect. That method files
 * rubric and variable lines under KeyBulletin instances in the nested list types. The tags written
 * by the GetInfosDeclaration builders are the ones GetNomFichierFluxDeclaration parses, so both
 * must change together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Proxy.Main;

namespace AlteTra.Model.Declarations
{
    public static class DeclarationsHelper
    {
        /// <summary>
        /// Shared literal for the CodeInsee filter key, so every place using this constant spells
        /// the key the same way; changing the value changes the key for all of them at once.
        /// </summary>
        public const string FiltreCodeInsee = "CodeInsee";

        /// <summary>
        /// True only when all three conditions hold: the declaration was sent, archiving is
        /// allowed, and its date is strictly earlier than the limit from
        /// GetDateLimiteDeclarationAArchiver. A declaration dated exactly on the limit is kept,
        /// while one dated a day earlier qualifies. Because &amp;&amp; short-circuits, the limit,
        /// and so the clock, is only read for sent declarations with archiving allowed.
        /// </summary>
        public static bool GetDeclarationAArchiver(bool envoyee, bool autoriserArchivage, UbiDate dateDeclaration)
        {
            return envoyee && (autoriserArchivage && (dateDeclaration < DeclarationsHelper.GetDateLimiteDeclarationAArchiver()));
        }

        /// <summary>
        /// The limit is the current local date and time minus five years, read from the machine
        /// clock on every call. Nothing caches it, so the same declaration can become archivable
        /// between two calls, and two calls made across midnight can disagree.
        /// </summary>
        public static UbiDate GetDateLimiteDeclarationAArchiver()
        {
            return new UbiDate(System.DateTime.Now).AddYears(-5);
        }

        /// <summary>
        /// Dispatches on the concrete view type because each kind keeps its status in its own enum
        /// and dates itself differently: VueDSN uses Date, while VueN4DS and VueMSA use DateDebut.
        /// Each is archivable only when its status is the Envoyee value of its own enum. Any other
        /// IDeclarationSuivi implementation, and a null reference, fails every type test and
        /// returns false.
        /// </summary>
        public static bool EstDeclarationAArchiver(AlteTra.Model.Declarations.IDeclarationSuivi decl, bool autoriserArchivage)
        {
            if (decl is DSNListeHelper.VueDSN)
            {
                if (DeclarationsHelper.GetDeclarationAArchiver(((DSNListeHelper.VueDSN)decl).StatutDsn == StatutDSN.Envoyee, autoriserArchivage,
                                                          ((DSNListeHelper.VueDSN)decl).Date))
                {
                    return true;
                }
            }
            else if (decl is DADSUListeHelper.VueN4DS)
            {
                if (DeclarationsHelper.GetDeclarationAArchiver(((DADSUListeHelper.VueN4DS)decl).StatutDadsu == StatutDADSU.Envoyee, autoriserArchivage,
                                                          ((DADSUListeHelper.VueN4DS)decl).DateDebut))
                {
                    return true;
                }
            }
            else if (decl is MSAListeHelper.VueMSA)
            {
                if (DeclarationsHelper.GetDeclarationAArchiver(((MSAListeHelper.VueMSA)decl).StatutMsa == StatutMSA.Envoyee, autoriserArchivage,
                                                          ((MSAListeHelper.VueMSA)decl).DateDebut))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Counts the entries that pass EstDeclarationAArchiver, one test per entry, without
        /// building a list; an empty list gives 0. It applies the same test as
        /// GetDeclarationsAArchiver, so for the same input and the same clock the count equals that
        /// list's length.
        /// </summary>
        public static int GetNbreDeclarationAArchiver(List<IDeclarationSuivi> declarations, bool autoriserArchivage)
        {
            var nbre = 0;
            foreach (var d in declarations)
            {
                if (EstDeclarationAArchiver(d, autoriserArchivage))
                {
                    nbre++;
                }
            }

            return nbre;
        }

        /// <summary>
        /// Builds a new list with the archivable entries in their input order; the input list is
        /// only read. An empty input gives an empty list, never null.
        /// </summary>
        public static List<IDeclarationSuivi> GetDeclarationsAArchiver(List<IDeclarationSuivi> declarations, bool autoriserArchivage)
        {
            var declarationsAArchiver = new List<IDeclarationSuivi>();
            foreach (var d in declarations)
            {
                if (EstDeclarationAArchiver(d, autoriserArchivage))
                {
                    declarationsAArchiver.Add(d);
                }
            }

            return declarationsAArchiver;
        }

        /// <summary>
        /// Retourne le flux d'une déclaration.
        /// Instancier un mainManager normal au lieu d'un specialisé. Cela permet d'avoir à la fois la logique WCF
        /// et d'avoir le lien sur les managers de paie metier. Dans le cas contraire la méthode manipule un manager
        /// isolé, il n'y a pas de conversion d'entité si besoin, et il n'y a pas de liaison entre les managers.
        /// </summary>
        public static string GetFluxDeclaration(IPaieMainManager mainManager, IDeclarationSuivi decl, PaieOutils.InfosLogicielPaie infoLogicielPaie)
        {
            // Each kind is reloaded from its manager by IdDeclarationSuivi and turned into a flux:
            // DSN through a DSNPaieManager built for the ancestor entity, DADSU through a
            // DADSUPaieManager that also receives the message type, MSA through the static
            // MSAPaieHelper. The checks are separate ifs rather than else-if, so when a lookup
            // returns null the remaining type tests still run and the method ends with null. Null
            // is also the result for any other declaration type.
            if (decl is DSNListeHelper.VueDSN)
            {
                var dsn = mainManager.DeclarationDSNManager.GetDSNAncetreByPK(decl.IdDeclarationSuivi);
                if (dsn != null)
                {
                    var dsnPaieManager = new DSNPaieManager(dsn, infoLogicielPaie);
                    return dsnPaieManager.GetFluxEnvoi(true, 0);
                }
            }
            if (decl is DADSUListeHelper.VueN4DS)
            {
                var dadsu = mainManager.DeclarationDADSUManager.GetDADSUByPK(decl.IdDeclarationSuivi);
                if (dadsu != null)
                {
                    var dadsuPaieManager = new DADSUPaieManager(dadsu, infoLogicielPaie);
                    return dadsuPaieManager.GetFluxEnvoi(dadsu.Message, true, 0);
                }
            }
            if (decl is MSAListeHelper.VueMSA)
            {
                var msa = mainManager.DeclarationMSAManager.GetMSAByPK(decl.IdDeclarationSuivi);
                if (msa != null)
                {
                    // The error container is created inline and not kept, so whatever the helper
                    // records there never reaches the caller of this method; only the returned
                    // string comes back.
                    return AlteTra.Model.DeclarationMSA.MSAPaieHelper.GetFluxEnvoi(msa, mainManager, null, true, new UbiErrorContainer(), 0);
                }
            }

            return null;
        }

        /// <summary>
        /// Retourne les infos de la déclaration sous forme d'une chaîne de caractères après appel du serveur via WCF.
        /// Instancier un mainManager normal au lieu d'un specialisé. Cela permet d'avoir à la fois la logique WCF
        /// et d'avoir le lien sur les managers de paie metier. Dans le cas contraire la méthode manipule un manager
        /// isolé, il n'y a pas de conversion d'entité si besoin, et il n'y a pas de liaison entre les managers.
        /// </summary>
        public static Tuple<string, string> GetInfosDeclaration(IPaieMainManager mainManager, IDeclarationSuivi decl)
        {
            // Reloads the entity behind the list view and forwards it to the matching
            // GetInfosDeclaration builder, whose tuple holds the string to save and the text to
            // log. Returns null, not an empty tuple, when the view type is not one of the three or
            // the entity is no longer found, so callers must test the result before reading Item1
            // or Item2.
            if (decl is DSNListeHelper.VueDSN)
            {
                var dsn = mainManager.DeclarationDSNManager.GetDSNAncetreByPK(decl.IdDeclarationSuivi);
                if (dsn != null)
                {
                    return GetInfosDeclarationDSN(mainManager, dsn);
                }
            }
            else if (decl is DADSUListeHelper.VueN4DS)
            {
                var dadsu = mainManager.DeclarationDADSUManager.GetDADSUByPK(decl.IdDeclarationSuivi);
                if (dadsu != null)
                {
                    return GetInfosDeclarationDADSU(mainManager, dadsu);
                }
            }
            else if (decl is MSAListeHelper.VueMSA)
            {
                var msa = mainManager.DeclarationMSAManager.GetMSAByPK(decl.IdDeclarationSuivi);
                if (msa != null)
                {
                    return GetInfosDeclarationMSA(mainManager, msa);
                }
            }

            return null;
        }

        /// <summary>
        /// Retourne les infos de la déclaration sous forme d'une chaîne de caractères.
        /// Cette chaîne du fonctionnement suivant :
        /// "DTSMSA;PERIODE:@dateDebut@-@dateFin@;ETAB:@siret@;
        /// </summary>
        /// <param name="mainManager">mainManager ordinaire</param>
        /// <param name="msa">Déclaration MSA à laquelle on peut extraire la date de debut, la date de fin et l'établissement
        /// Le siret de l'etablissement est renseigné si l'établissement est renseigné dans l'entête de la declaration (legacy) ou dans la liste.
        /// S'il est absent, il n'est pas reporté.
        /// </param>
        /// <returns>Tuple de string avec en premier item les infos à sauvegarder et en second ce qu'il faut afficher en log</returns>
        public static Tuple<string, string> GetInfosDeclarationMSA(IPaieMainManager mainManager, IMSA msa)
        {
            // Builds the MSA info string as DTSMSA; then PERIODE:start-end; then, when an
            // establishment is resolved, ETAB:value;. Each date is written as day, month and
            // four-digit year with zero padding, so day 7 of month 4 gives 0704 followed by the
            // year. The second tuple item stays empty unless the establishment is found.
            var result = string.Empty;
            var logResult = string.Empty;
            result = "DTSMSA;";
            result += "PERIODE:" + msa.DateDebut.Day.ToString().PadLeft(2, '0') + msa.DateDebut.Month.ToString().PadLeft(2, '0') + msa.DateDebut.Year.ToString().PadLeft(4, '0') +
                        "-" + msa.DateFin.Day.ToString().PadLeft(2, '0') + msa.DateFin.Month.ToString().PadLeft(2, '0') + msa.DateFin.Year.ToString().PadLeft(4, '0') + ";";
            // The header establishment id wins; only when it is absent is the InstanceId of the
            // first MSAEtablissements entry used. A null or empty list leaves the id empty, and
            // then no ETAB tag is written and the log text stays empty.
            var idEtablissement = msa.IdEtablissement as Guid?;
            if (!idEtablissement.HasValue)
            {
                if (msa.MSAEtablissements?.Count > 0)
                {
                    idEtablissement = msa.MSAEtablissements[0].InstanceId;
                }
            }

            if (idEtablissement.HasValue)
            {
                // A missing establishment is skipped silently: no ETAB tag and an empty log text
                // rather than an error.
                var objEtab = mainManager.DossierManager.GetEtablissementByPK(idEtablissement.Value);
                if (objEtab != null)
                {
                    // MSA writes the Siren under ETAB and logs code, company name and Siren,
                    // whereas the DSN builder writes the Siret; GetNomFichierFluxDeclaration
                    // copies whatever value the tag holds into the file name.
                    result += "ETAB:" + objEtab.Siren + ";";
                    logResult = objEtab.Code + " " + objEtab.RaisonSociale + " " + objEtab.Siren;
                }
            }

            return new Tuple<string, string>(result, logResult);
        }

        /// <summary>
        /// Retourne les infos de la déclaration sous forme d'une chaîne de caractères.
        /// Cette chaîne du fonctionnement suivant :
        /// "DADSU;[NATURE:[COMPLETE|HONORAIRES|CAISSESCONGESBTP|IP|IRC|TDS]];[MOTIF:[numero]];[FRAC:{numéro fraction}_{total fractions};];{[NORMALE|ANNULE|ANREMP|CORRECTIVE|COMPLEMENTAIRE|NEANT];PERIODE:@dateDebut@-@dateFin@;SAL:{code}_{nom}_{prenom};ETAB:[siren];"
        /// </summary>
        /// <returns>Tuple de string avec en premier item les infos à sauvegarder et en second ce qu'il faut afficher en log</returns>
        public static Tuple<string, string> GetInfosDeclarationDADSU(IPaieMainManager mainManager, IDADSU dadsu)
        {
            // Two layouts share this method. An AttestationEmployeur message produces AED; then
            // DATE: from DateFin, with no NATURE, MOTIF or FRAC, and later a SAL tag for the
            // employee. Any other message produces DADSU; with NATURE, MOTIF and FRAC, then
            // PERIODE and ETAB. The type tag is written for both layouts, right after this first
            // block.
            var result = string.Empty;
            var logResult = string.Empty;
            if (dadsu.Message == MessageDADSU.AttestationEmployeur)
            {
                result = "AED;";
                // Only the end date is encoded, in the same zero-padded day, month, four-digit
                // year form used by PERIODE.
                result += "DATE:" + dadsu.DateFin.Day.ToString().PadLeft(2, '0') + dadsu.DateFin.Month.ToString().PadLeft(2, '0') + dadsu.DateFin.Year.ToString().PadLeft(4, '0') + ";"; // Pas de période mmmmaaaa _ mmmmaaaa
            }
            else
            {
                result = "DADSU;";
                // Message values not listed here add no NATURE tag; GetNomFichierFluxDeclaration
                // reads NATURE only when the tag is present, so the file name then simply lacks
                // that part.
                switch (dadsu.Message)
                {
                    case MessageDADSU.Complete:
                        result += "NATURE:COMPLETE;";
                        break;
                    case MessageDADSU.HonorairesSeuls:
                        result += "NATURE:HONORAIRES;";
                        break;
                    case MessageDADSU.CaissesCongesIntemperiesBTP:
                        result += "NATURE:CAISSESCONGESBTP;";
                        break;
                    case MessageDADSU.IP:
                        result += "NATURE:IP;";
                        break;
                    case MessageDADSU.IRC:
                        result += "NATURE:IRC;";
                        break;
                    case MessageDADSU.TDS:
                        result += "NATURE:TDS;";
                        break;
                }

                // The motif is concatenated as is; a null motif yields MOTIF:; with an empty
                // value, which GetInfosTag later returns as an empty string.
                result += "MOTIF:" + dadsu.MotifDepot + ";";

                // A single-part declaration, including a fraction count of 0 or 1, is written as
                // FRAC:1_1;, so the tag is present on every non-AED DADSU string. For fraction 2
                // of 3 the tag reads FRAC:2_3;.
                if (dadsu.NombreFractions > 1)
                {
                    result += "FRAC:" + dadsu.NumeroFraction + "_" + dadsu.NombreFractions + ";";
                }
                else
                {
                    result += "FRAC:1_1;";
                }
            }

            // Complementaire and Corrective are appended without a trailing semicolon, and
            // GetNomFichierFluxDeclaration searches for those two tokens without one as well, so
            // any change to either side must be mirrored on the other. Type values not listed here
            // add nothing.
            switch (dadsu.TypeDeclaration)
            {
                case TypeDeclarationDADSU.Normale:
                    result += "NORMALE;";
                    break;
                case TypeDeclarationDADSU.AnnuleRemplace:
                    result += "ANREMP;";
                    break;
                case TypeDeclarationDADSU.Annule:
                    result += "ANNULE;";
                    break;
                case TypeDeclarationDADSU.Complementaire:
                    result += "COMPLEMENTAIRE";
                    break;
                case TypeDeclarationDADSU.Corrective:
                    result += "CORRECTIVE";
                    break;
                case TypeDeclarationDADSU.Neant:
                    result += "NEANT;";
                    break;
            }

            // PERIODE covers DateDebut to DateFin in the same zero-padded form; the AED layout
            // already carries DATE instead.
            if (dadsu.Message != MessageDADSU.AttestationEmployeur) // Pour les AED déjà traité avec "DATE" dans le cas normal
            {
                result += "PERIODE:" + dadsu.DateDebut.Day.ToString().PadLeft(2, '0') + dadsu.DateDebut.Month.ToString().PadLeft(2, '0') + dadsu.DateDebut.Year.ToString().PadLeft(4, '0') +
                    "-" + dadsu.DateFin.Day.ToString().PadLeft(2, '0') + dadsu.DateFin.Month.ToString().PadLeft(2, '0') + dadsu.DateFin.Year.ToString().PadLeft(4, '0') + ";";
            }

            // An employer attestation identifies the employee; when it has no IdSalarie it falls
            // through to the establishment branch like any other DADSU. The SAL value joins code,
            // last name and first name with underscores, and the log text joins them with spaces.
            if (dadsu.Message == MessageDADSU.AttestationEmployeur && dadsu.IdSalarie.HasValue)
            {
                var objSalarie = mainManager.SalariesManager.GetSalarieByPK(dadsu.IdSalarie.Value);
                if (objSalarie != null)
                {
                    result += "SAL:" + objSalarie.Code + "_" + objSalarie.Nom + "_" + objSalarie.Prenom + ";";
                    logResult = objSalarie.Code + " " + objSalarie.Nom + " " + objSalarie.Prenom;
                }
            }
            else
            {
                // The header establishment comes first; otherwise the IdEtablissement of the first
                // DADSUEtablissements entry is used, which is itself null when that entry has no
                // EtablissementDADSU.
                var idEtablissement = dadsu.IdEtablissement;
                if (!idEtablissement.HasValue && dadsu.DADSUEtablissements.Count > 0)
                {
                    idEtablissement = dadsu.DADSUEtablissements[0].EtablissementDADSU?.IdEtablissement;
                }

                if (idEtablissement.HasValue)
                {
                    var objEtab = mainManager.DossierManager.GetEtablissementByPK(idEtablissement.Value);
                    if (objEtab != null)
                    {
                        result += "ETAB:" + objEtab.Siren + ";";
                        // The DADSU log text carries code and company name only, without the Siren
                        // written in the tag.
                        logResult = objEtab.Code + " " + objEtab.RaisonSociale;
                    }
                }
            }

            return new Tuple<string, string>(result, logResult);
        }
        
        /// <summary>
        /// Retourne les infos de la déclaration sous forme d'une chaîne de caractères.
        /// Cette chaîne du fonctionnement suivant libre en fonction du type de nature de la DSN :
        /// DSNM; --> Pour une DSN mensuelle
        /// DSNP_11; --> Pour une DSN mensuelle de PASRAU 11
        /// DSNP_14; --> Pour une DSN mensuelle de PASRAU 14
        /// SIGFCT; --> Pour une DSN évènementielle d'un signalement de fin de contrat
        /// SIGFCTU; --> Pour une DSN évènementielle d'un signalement de fin de contrat unique
        /// SIGAT; --> Pour une DSN évènementielle d'un signalement d'un arrêt de travail
        /// SIGREPAT; --> Pour une DSN évènementielle d'un signalement de reprise d'un arrêt de travail
        /// Puis suivant la nature :
        /// FRAC:{code};PERIODE:@dateDebut@-@dateFin@;ETAB:{SIRET/SIREN};SAL:{code}_{nom}_{prenom};
        /// </summary>
        public static Tuple<string, string> GetInfosDeclarationDSN(IPaieMainManager mainManager, IDSNAncetre dsn)
        {
            // Builds the DSN info string: a nature prefix, FRAC for monthly declarations, the type
            // tag, DATE from dsn.Date, then SAL for signalements or ETAB with the Siret for
            // monthly ones. At most one of idSalarie and idEtablissement is filled by the branch
            // taken, so the log text describes either the employee or the establishment.
            var result = string.Empty;
            var logResult = string.Empty;
            Guid? idSalarie = null;
            Guid? idEtablissement = null;

            if (dsn.Nature == NatureDSN.DSNMensuelle)
            {
                // The nature decides the cast: a DSNMensuelle nature must be backed by an
                // IDSNMensuelle object, otherwise the cast throws InvalidCastException.
                idEtablissement = ((IDSNMensuelle)dsn).IdEtablissement;

                // A PASRAU declaration whose NaturePASRAU is PASRAUMensuelle gets DSNP_14; any
                // other NaturePASRAU value gets DSNP_11. Non-PASRAU monthly declarations get DSNM.
                if (((IDSNMensuelle)dsn).EstPASRAU)
                {
                    if (((IDSNMensuelle)dsn).NaturePASRAU == NaturePASRAU.PASRAUMensuelle)
                    {
                        result = "DSNP_14;";
                    }
                    // Si on a les 2 natures à false, c'est qu'on a le legacy. On met 11 par défaut
                    else
                    {
                        result = "DSNP_11;";
                    }
                }
                else
                {
                    result = "DSNM;";
                }

                // Same fraction rule as for DADSU: a count of 0 or 1 is written FRAC:1_1;,
                // otherwise number_count, such as FRAC:2_3; for the second of three.
                if (((IDSNMensuelle)dsn).NombreFractions > 1)
                {
                    result += "FRAC:" + ((IDSNMensuelle)dsn).NumeroFraction + "_" + ((IDSNMensuelle)dsn).NombreFractions + ";";
                }
                else
                {
                    result += "FRAC:1_1;";
                }
            }
            else
            {
                // Every non-monthly nature is read as a signalement carrying an employee id; such
                // declarations never set an establishment, so no ETAB tag follows. A nature
                // outside the five tested leaves the prefix empty, and the string then starts with
                // the type tag.
                idSalarie = ((IDSNSignalementAncetre)dsn).IdSalarie;
                if (dsn.Nature == NatureDSN.FinContrat)
                {
                    result = "SIGFCT;";
                }
                else if (dsn.Nature == NatureDSN.FinContratUnique)
                {
                    result = "SIGFCTU;";
                }
                else if (dsn.Nature == NatureDSN.ArretTravail)
                {
                    result = "SIGAT;";
                }
                else if (dsn.Nature == NatureDSN.RepriseArretTravail)
                {
                    result = "SIGREPAT;";
                }
                else if (dsn.Nature == NatureDSN.SignalAmorcage)
                {
                    result = "SIGADV;";
                }
            }

            // Every DSN type tag ends with a semicolon, unlike two of the DADSU ones; a type not
            // listed adds nothing.
            if (dsn.TypeDeclaration == TypeDeclarationDSN.Normale)
            {
                result += "NORMALE;";
            }
            else if (dsn.TypeDeclaration == TypeDeclarationDSN.Annule)
            {
                result += "ANNULE;";
            }
            else if (dsn.TypeDeclaration == TypeDeclarationDSN.AnnuleRemplace)
            {
                result += "ANREMP;";
            }
            else if (dsn.TypeDeclaration == TypeDeclarationDSN.AnnuleRemplaceNeant)
            {
                result += "ANREMPNEANT;";
            }
            else if (dsn.TypeDeclaration == TypeDeclarationDSN.Neant)
            {
                result += "NEANT;";
            }

            // DSN uses a single DATE tag instead of PERIODE, in the zero-padded day, month,
            // four-digit year form.
            result += "DATE:" + dsn.Date.Day.ToString().PadLeft(2, '0') + dsn.Date.Month.ToString().PadLeft(2, '0') + dsn.Date.Year.ToString().PadLeft(4, '0') + ";";

            if (idSalarie != null)
            {
                var objSalarie = mainManager.SalariesManager.GetSalarieByPK((Guid)idSalarie);
                if (objSalarie != null)
                {
                    result += "SAL:" + objSalarie.Code + "_" + objSalarie.Nom + "_" + objSalarie.Prenom + ";";
                    logResult = objSalarie.Code + " " + objSalarie.Nom + " " + objSalarie.Prenom;
                }
            }

            if (idEtablissement != null)
            {
                var objEtab = mainManager.DossierManager.GetEtablissementByPK((Guid)idEtablissement);
                if (objEtab != null)
                {
                    // The DSN establishment tag carries the Siret, and the log text is code plus
                    // company name.
                    result += "ETAB:" + objEtab.Siret + ";";
                    logResult = objEtab.Code + " " + objEtab.RaisonSociale;
                }
            }

            return new Tuple<string, string>(result, logResult);
        }
        
        /// <summary>
        /// Retourne le nom de fichier d'une déclaration en fonction de la chaine de caractères trouvée dans les métadonnées du fichier.
        /// Méthode qui permet de générer la pseudo-extension à coller au nom de fichier généré.
        /// </summary>
        public static string GetNomFichierFluxDeclaration(string infosDeclaration)
        {
            // Turns an info string produced by the GetInfosDeclaration builders into a file name
            // suffix. The family is chosen by the first marker found in the order DADSU;, AED;,
            // DTSMSA;, and any other string is treated as DSN. Within a family, tokens are tested
            // with Contains in a fixed order, so the suffix follows this code's order rather than
            // the order in the input. Null or empty input returns null; a DSN-like string with
            // none of the known tokens returns an empty string.
            var result = (string)null;

            if (string.IsNullOrEmpty(infosDeclaration))
            {
                return null;
            }

            // Trace for DADSU;NATURE:IP;MOTIF:7;FRAC:2_3;NORMALE;: GetNextTag gives DADSU_, NATURE
            // adds IP with no separator because the result already ends with an underscore, then
            // _7, then _2_3, then _NORMALE_. The absent type tokens add nothing, giving
            // DADSU_IP_7_2_3_NORMALE_, whose trailing underscore this branch keeps.
            if (infosDeclaration.Contains("DADSU;"))
            {
                result = GetNextTag(infosDeclaration, "DADSU;");
                if (infosDeclaration.Contains("NATURE:"))
                {
                    result += SeparatorIfNeeded(result) + GetInfosTag(infosDeclaration, "NATURE:");
                }
                if (infosDeclaration.Contains("MOTIF:"))
                {
                    result += SeparatorIfNeeded(result) + GetInfosTag(infosDeclaration, "MOTIF:");
                }
                if (infosDeclaration.Contains("FRAC:"))
                {
                    result += SeparatorIfNeeded(result) + GetInfosTag(infosDeclaration, "FRAC:");
                }

                result += SeparatorIfNeeded(result) + GetNextTag(infosDeclaration, "NORMALE;");
                result += SeparatorIfNeeded(result) + GetNextTag(infosDeclaration, "ANNULE;");
                result += SeparatorIfNeeded(result) + GetNextTag(infosDeclaration, "ANREMP;");
                result += SeparatorIfNeeded(result) + GetNextTag(infosDeclaration, "CORRECTIVE");
                result += SeparatorIfNeeded(result) + GetNextTag(infosDeclaration, "COMPLEMENTAIRE");
                result += SeparatorIfNeeded(result) + GetNextTag(infosDeclaration, "NEANT;");

                if (infosDeclaration.Contains("PERIODE:"))
                {
                    result += SeparatorIfNeeded(result) + GetInfosTag(infosDeclaration, "PERIODE:");
                }
            }
            else if (infosDeclaration.Contains("AED;"))
            {
                // The AED branch reads DATE and SAL before the type token, then strips one
                // trailing underscore, the only branch that does. The result cannot be empty here
                // because it starts with AED_, so reading its last character always finds one.
                result = GetNextTag(infosDeclaration, "AED;");
                if (infosDeclaration.Contains("DATE:"))
                {
                    result += SeparatorIfNeeded(result) + GetInfosTag(infosDeclaration, "DATE:");
                }
                if (infosDeclaration.Contains("SAL:"))
                {
                    result += SeparatorIfNeeded(result) + GetInfosTag(infosDeclaration, "SAL:");
                }

                result += SeparatorIfNeeded(result) + GetNextTag(infosDeclaration, "NORMALE;");
                result += SeparatorIfNeeded(result) + GetNextTag(infosDeclaration, "ANNULE;");
                result += SeparatorIfNeeded(result) + GetNextTag(infosDeclaration, "ANREMP;");
                result += SeparatorIfNeeded(result) + GetNextTag(infosDeclaration, "CORRECTIVE");
                result += SeparatorIfNeeded(result) + GetNextTag(infosDeclaration, "COMPLEMENTAIRE");
                result += SeparatorIfNeeded(result) + GetNextTag(infosDeclaration, "NEANT;");

                if (result[result.Length - 1] == '_') // Supprime le underscore en fin de chaine
                {
                    result = result.Substring(0, result.Length - 1);
                }
            }
            else if (infosDeclaration.Contains("DTSMSA;"))
            {
                // MSA gives DTSMSA_ followed by the period and the establishment value, each
                // joined with one underscore: DTSMSA;PERIODE:ddmmyyyy-ddmmyyyy;ETAB:123; becomes
                // DTSMSA_ddmmyyyy-ddmmyyyy_123.
                result = GetNextTag(infosDeclaration, "DTSMSA;");
                
                if (infosDeclaration.Contains("PERIODE:"))
                {
                    result += SeparatorIfNeeded(result) + GetInfosTag(infosDeclaration, "PERIODE:");
                }

                if (infosDeclaration.Contains("ETAB:"))
                {
                    result += SeparatorIfNeeded(result) + GetInfosTag(infosDeclaration, "ETAB:");
                }
            }
            else
            {
                // In the DSN branch the nature and type tokens are concatenated without
                // SeparatorIfNeeded because each GetNextTag result already ends with an
                // underscore, and absent tokens contribute empty strings.
                // DSNM;FRAC:1_1;NORMALE;DATE:ddmmyyyy;ETAB:123; becomes
                // DSNM_NORMALE_ddmmyyyy_1_1_123, with DATE placed before FRAC whatever the input
                // order.
                result = GetNextTag(infosDeclaration, "DSNM;");
                result += GetNextTag(infosDeclaration, "DSNP_11;");
                result += GetNextTag(infosDeclaration, "DSNP_14;");
                result += GetNextTag(infosDeclaration, "SIGFCT;");
                result += GetNextTag(infosDeclaration, "SIGFCTU;");
                result += GetNextTag(infosDeclaration, "SIGAT;");
                result += GetNextTag(infosDeclaration, "SIGADV;");
                result += GetNextTag(infosDeclaration, "SIGREPAT;");
                result += GetNextTag(infosDeclaration, "NORMALE;");
                result += GetNextTag(infosDeclaration, "ANNULE;");
                result += GetNextTag(infosDeclaration, "ANREMP;");
                result += GetNextTag(infosDeclaration, "ANREMPNEANT;");
                result += GetNextTag(infosDeclaration, "NEANT;");

                if (infosDeclaration.Contains("DATE:"))
                {
                    result += SeparatorIfNeeded(result) + GetInfosTag(infosDeclaration, "DATE:");
                }
                if (infosDeclaration.Contains("FRAC:"))
                {
                    result += SeparatorIfNeeded(result) + GetInfosTag(infosDeclaration, "FRAC:");
                }
                if (infosDeclaration.Contains("ETAB:"))
                {
                    result += SeparatorIfNeeded(result) + GetInfosTag(infosDeclaration, "ETAB:");
                }
                if (infosDeclaration.Contains("SAL:"))
                {
                    result += SeparatorIfNeeded(result) + GetInfosTag(infosDeclaration, "SAL:");
                }
            }

            return result;
        }

        /// <summary>
        /// Returns one underscore only when the suffix is non-empty and does not already end with
        /// one. This keeps tokens from GetNextTag, which end in an underscore, from being followed
        /// by a doubled separator, and keeps a leading underscore off an empty suffix.
        /// </summary>
        private static string SeparatorIfNeeded(string result)
        {
            if (!string.IsNullOrEmpty(result) && result[result.Length - 1] != '_')
            {
                return "_";
            }

            return string.Empty;
        }

        /// <summary>
        /// Presence is tested by substring anywhere in the string; when found, the token itself is
        /// returned with every semicolon turned into an underscore, so DSNP_11; becomes DSNP_11_
        /// and CORRECTIVE stays CORRECTIVE. Absent tokens give an empty string so callers can
        /// concatenate unconditionally.
        /// </summary>
        private static string GetNextTag(string infoDeclaration, string tag)
        {
            if (infoDeclaration.Contains(tag))
            {
                return tag.Replace(";", "_");
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the text between the first occurrence of the tag and the next semicolon, so
        /// FRAC:2_3; yields 2_3. Callers test Contains first, because for a missing tag the start
        /// index would be computed from -1 and point at unrelated text; a tag with no later
        /// semicolon makes the length negative and Substring throws ArgumentOutOfRangeException.
        /// </summary>
        private static string GetInfosTag(string infoDeclaration, string tag)
        {
            var index = infoDeclaration.IndexOf(tag);
            index += tag.Length;
            var result = infoDeclaration.Substring(index, infoDeclaration.IndexOf(";", index) - index);

            return result;
        }

        /// <summary>
        /// Two inclusion rules. When the bounds compare equal with == or bulletinsCouvrentPeriode
        /// is set, the payslip must cover the whole period: start on or before its start and end on
        /// or after its end. Otherwise only the payslip end date matters and it must fall inside
        /// the period, bounds included; with a three-month period, a payslip ending in its second
        /// month is kept and one ending after the last day is not.
        /// </summary>
        public static bool BulletinEstDansPeriode(KeyBulletin bulletin, UbiDate dateDebut, UbiDate dateFin, bool bulletinsCouvrentPeriode)
        {
            if (dateDebut == dateFin || bulletinsCouvrentPeriode)
            {
                return bulletin.DateDebut <= dateDebut && bulletin.DateFin >= dateFin;
            }
            else
            {
                return dateDebut <= bulletin.DateFin && dateFin >= bulletin.DateFin;
            }
        }

        /// <summary>
        /// Alimente les champs fournis en paramètres avec les infos du bulletin.
        /// </summary>
        private static void GetDonneesBulletin(IBulletin bulletin, IPaieMainManager mainManager, UbiList<IBulletinRubrique> bulletinRubriques, UbiList<IBulletinVariable> bulletinVariables, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
        {
            // Builds the rubric and variable lists for one payslip from lists the caller already
            // fetched, all under a single KeyBulletin. When regularisation periods are supplied
            // and the payslip belongs to one, the key first receives the regularisation calcul
            // codes, which makes RegularisationSaisie true for every line filed under it.
            listeBulletinsRubriques = new ListeBulletinsRubriques();
            listeBulletinsVariables = new ListeBulletinsVariables();
            var keyBulletin = new KeyBulletin(bulletin);

            // Charge détail rubrique
            if (rubriquesPeriodesRegularisation != null && FiltreBulletinPourRegularisationsSaisies(bulletin, null, mainManager, rubriquesPeriodesRegularisation))
            {
                // The filter call above is not read-only: through AddBulletin it registers the
                // payslip on each period that retains it, before the periods are queried again
                // here.
                var periodesRegularisationBulletin = rubriquesPeriodesRegularisation.BulletinDansRegularisations(bulletin);
                if(periodesRegularisationBulletin != null)
                {
                    keyBulletin.CodesCalculRegularisation = new List<string>(rubriquesPeriodesRegularisation.CodesCalculRegularisationsPourBulletins(bulletin.InstanceId));
                }
            }
            
            // A one-entry dictionary is built only to feed the DUCS suffix query with the payslip
            // id; each rubric then gets the suffix whose IdBulletinRubrique matches its
            // InstanceId, or null when none exists, found by a linear search per rubric.
            var bulletins = new Dictionary<Guid, KeyBulletin> { { bulletin.InstanceId, keyBulletin } };
            var suffixesBulletinRubriquesDUCS = new List<ISuffixeBulletinRubriqueDUCS>(PaieQueriesHelper.GetSalarieBulletinsRubriqueDUCS(bulletins.Keys, mainManager));
            foreach (var bulletinRubrique in bulletinRubriques)
            {
                var suffix = suffixesBulletinRubriquesDUCS.Find(delegate (ISuffixeBulletinRubriqueDUCS item) { return item.IdBulletinRubrique == bulletinRubrique.InstanceId; });
                listeBulletinsRubriques.Add(keyBulletin, bulletinRubrique, suffix);
            }

            // Variables are filed under the same key with no filtering.
            foreach (var bulletinVariable in bulletinVariables)
            {
                listeBulletinsVariables.Add(keyBulletin, bulletinVariable);
            }
        }

        /// <summary>
        /// Retourne true si le bulletin est retenu dans une période de régularisation
        /// </summary>
        public static bool FiltreBulletinPourRegularisationsSaisies(IBulletin bulletinLu, UbiList<IBulletin> bulletins, IPaieMainManager mainManager, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
        {
            // Returns true as soon as the payslip is linked to at least one regularisation period,
            // even if no period ends up retaining it; callers read true as handled by the
            // regularisation logic and skip their normal period filter. A null period set, or no
            // linked period, returns false.
            var periodesRegularisationBulletin = rubriquesPeriodesRegularisation?.BulletinDansRegularisations(bulletinLu);
            if(periodesRegularisationBulletin?.Count > 0)
            {
                var bulletinPresent = false;
                foreach(var periodeRegularisation in periodesRegularisationBulletin)
                {
                    // Si le bulletin appartient à la période de régularisation
                    if((bulletinLu.DateDebut >= periodeRegularisation.DebutPeriodeRegularisation && bulletinLu.DateDebut <= periodeRegularisation.FinPeriodeRegularisation)      // Date debut bulletin comprise dans la periode regul
                        || (bulletinLu.DateFin >= periodeRegularisation.DebutPeriodeRegularisation && bulletinLu.DateFin <= periodeRegularisation.FinPeriodeRegularisation))   // Date fin bulletin comprise dans la periode regul
                    {
                        // Si le bulletin a une rubrique ou une variable contribuant à la régularisation saisie, il est ajouté à l'élément de régularisation
                        // Sinon il n'est pas pris en compte pour les calculs de DSN
                            
                        var bulletinRubriques = PaieQueriesHelper.GetSalarieBulletinRubriques(bulletinLu, mainManager);
                        // Rubrics are read first and the variables only when no rubric code
                        // matches RubriqueConstantePaie, which saves one read per payslip; a null
                        // rubric or variable list counts as no match. These reads repeat for each
                        // linked period whose dates the payslip touches.
                        var bulletinRubriquesLu = bulletinRubriques != null
                                                  ? new List<IBulletinRubrique>(bulletinRubriques)
                                                  : null;
                        var rubriqueRegularisationPresente = bulletinRubriquesLu?.Find(rubrique =>
                                                                                           rubrique.CodeRubrique ==
                                                                                           periodeRegularisation
                                                                                               .RubriqueConstantePaie) !=
                                                             null;
                        if (!rubriqueRegularisationPresente)
                        {
                            // Puis on cherche la variable seulement si la rubrique n'est pas déjà présente
                            var bulletinVariables = PaieQueriesHelper.GetSalarieBulletinVariables(bulletinLu, mainManager);
                            var bulletinVariablesLues = bulletinVariables != null ? new List<IBulletinVariable>(bulletinVariables) : null;
                            var variableRegularisationPresente = bulletinVariablesLues?.Find(variable => variable.CodeVariable == periodeRegularisation.RubriqueConstantePaie) != null;
                            if (!variableRegularisationPresente)
                            {
                                continue;
                            }
                        }

                        // AddBulletin runs once per retaining period, so one payslip can be
                        // attached to several periods.
                        periodeRegularisation.AddBulletin(bulletinLu);
                        bulletinPresent = true;
                    }
                }
                // The shared list receives the payslip at most once, however many periods retained
                // it; a null list is allowed and simply skipped.
                if(bulletinPresent)
                {
                    bulletins?.Add(bulletinLu);  // Ajoute le bulletin portant la rubrique magique également aux bulletins à analyser
                }
                
                return true;
            }

            return false;
        }

        /// <summary>
        /// Trie les bulletins en fonction de saisie de régularisation
        /// </summary>
        /// <param name="bulletinsLus">Liste des bulletins lus depuis la période régularisée ou plus</param>
        /// <param name="rubriquesPeriodesRegularisation">Périodes de régularisation</param>
        private static UbiList<IBulletin> FiltreBulletinsPourRegularisationsSaisies(UbiList<IBulletin> bulletinsLus, IPaieMainManager mainManager, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation, UbiDate debutBulletinDemande, UbiDate finBulletinDemande)
        {
            // Splits payslips read over a widened window: those linked to a regularisation period
            // are handled by FiltreBulletinPourRegularisationsSaisies, which adds them to the
            // result only when a period retains them. The rest must either lie wholly within the
            // requested dates or have a DateDeclarationPaie in the same month and year as
            // finBulletinDemande. The output keeps the input order.
            var filtreBulletins = new UbiList<IBulletin>();
            foreach(var bulletinLu in bulletinsLus)
            {
                // Détection des bulletins nécessaires à la régularisation saisie
                if(!FiltreBulletinPourRegularisationsSaisies(bulletinLu, filtreBulletins, mainManager, rubriquesPeriodesRegularisation))
                {
                    // Filtre normal de périodes des bulletins permettant le calcul des montants de rubriques mensuelles
                    if((bulletinLu.DateDebut >= debutBulletinDemande && bulletinLu.DateFin <= finBulletinDemande)
                        || (bulletinLu.DateDeclarationPaie != null && bulletinLu.DateDeclarationPaie.Month == finBulletinDemande.Month && bulletinLu.DateDeclarationPaie.Year == finBulletinDemande.Year))
                    {
                        filtreBulletins.Add(bulletinLu);
                    }
                }
            }

            return filtreBulletins;
        }

        /// <summary>
        /// Appel direct.
        /// </summary>
        public static void GetDonneesBulletinAppelServeurUniquement(IBulletin bulletin, IPaieMainManager mainManager, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables)
        {
            // Fetches all rubrics and variables of the payslip and builds the lists without
            // regularisation periods, so the key never carries calcul codes.
            GetDonneesBulletin(bulletin, mainManager, PaieQueriesHelper.GetSalarieBulletinRubriques(bulletin, mainManager), PaieQueriesHelper.GetSalarieBulletinVariables(bulletin, mainManager), out listeBulletinsRubriques, out listeBulletinsVariables, null);
        }

        /// <summary>
        /// Same single-payslip build, but with the rubrics and variables from the
        /// SansRegularisation queries, and with the regularisation periods passed through so the
        /// key may receive calcul codes.
        /// </summary>
        public static void GetDonneesBulletinSansRegularisationAppelServeurUniquement(IBulletin bulletin, IPaieMainManager mainManager, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
        {
            GetDonneesBulletin(bulletin, mainManager, PaieQueriesHelper.GetSalarieBulletinRubriquesSansRegularisation(bulletin, mainManager), PaieQueriesHelper.GetSalarieBulletinVariablesSansRegularisation(bulletin, mainManager), out listeBulletinsRubriques, out listeBulletinsVariables, rubriquesPeriodesRegularisation);
        }

        /// <summary>
        /// Single-payslip build restricted by the AvecRegularisation queries to the rattachement
        /// window given, with the regularisation periods passed through.
        /// </summary>
        public static void GetDonneesBulletinAvecRegularisationAppelServeurUniquement(IBulletin bulletin, UbiDate dateDebutRattachement, UbiDate dateFinRattachement, IPaieMainManager mainManager, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
        {
            GetDonneesBulletin(bulletin, mainManager, PaieQueriesHelper.GetSalarieBulletinRubriquesAvecRegularisation(bulletin, dateDebutRattachement, dateFinRattachement, mainManager), PaieQueriesHelper.GetSalarieBulletinVariablesAvecRegularisation(bulletin, dateDebutRattachement, dateFinRattachement, mainManager), out listeBulletinsRubriques, out listeBulletinsVariables, rubriquesPeriodesRegularisation);
        }

        /// <summary>
        /// Appel direct.
        /// </summary>
        public static void GetDonneesBulletinPourDSNMensuelleAppelServeurUniquement(ISalariePoste salariePoste,
                                                                                    Guid? idEtablissement,
                                                                                    IPaieMainManager mainManager,
                                                                                    UbiDate debut,
                                                                                    UbiDate fin,
                                                                                    bool decalagePASRAU,
                                                                                    ListeElementsCalculDonnee
                                                                                        elementsCalculsDsnPourRegularisationSalarie,
                                                                                    out List<KeyBulletin>
                                                                                        listeBulletins,
                                                                                    out ListeBulletinsRubriques
                                                                                        listeBulletinsRubriques,
                                                                                    out ListeBulletinsVariables
                                                                                        listeBulletinsVariables,
                                                                                    out ListeBulletinsIdCaisses
                                                                                        listeCaisses,
                                                                                    out ListeBulletinsIdContrats
                                                                                        listeContrats,
                                                                                    bool isDSNPhaseTroisOuPlus)
        {
            // Monthly DSN entry point without regime or regularisation periods; it only forwards,
            // so all behaviour lives in the private Direct overload.
            GetDonneesBulletinPourDSNMensuelleDirect(salariePoste, idEtablissement, mainManager, debut, fin, decalagePASRAU, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, isDSNPhaseTroisOuPlus);
        }

        /// <summary>
        /// Appel direct.
        /// </summary>
        public static void GetDonneesBulletinPourDSNMensuelleAppelServeurUniquement(ISalariePoste salariePoste, Guid? idEtablissement, IPaieMainManager mainManager, UbiDate debut, UbiDate fin, bool decalagePASRAU,  ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out List<KeyBulletin> listeBulletins, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables, out ListeBulletinsIdCaisses listeCaisses, out ListeBulletinsIdContrats listeContrats, bool isDSNPhaseTroisOuPlus, out ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
        {
            // Monthly DSN entry point with regularisation periods; its Direct overload widens the
            // read window to the earliest regularisation payslip and filters through
            // FiltreBulletinsPourRegularisationsSaisies before building the lists.
            GetDonneesBulletinPourDSNMensuelleDirect(salariePoste, idEtablissement, mainManager, debut, fin, decalagePASRAU, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, isDSNPhaseTroisOuPlus, out listeBulletinsRubriquesSansFiltrageContratsSalaries, rubriquesPeriodesRegularisation);
        }

        /// <summary>
        /// Appel direct.
        /// </summary>
        public static void GetDonneesBulletinPourDSNMensuelleAppelServeurUniquement(ISalariePoste salariePoste, Guid? idEtablissement, RegimeDeclarationDSN? regime, IPaieMainManager mainManager, UbiDate debut, UbiDate fin, bool decalagePASRAU, ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out List<KeyBulletin> listeBulletins, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables, out ListeBulletinsIdCaisses listeCaisses, out ListeBulletinsIdContrats listeContrats, bool isDSNPhaseTroisOuPlus)
        {
            // Monthly DSN entry point that also keeps only payslips whose regime equals the one
            // requested.
            GetDonneesBulletinPourDSNMensuelleDirect(salariePoste, idEtablissement, regime, mainManager, debut, fin, decalagePASRAU, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, isDSNPhaseTroisOuPlus);
        }

        /// <summary>
        /// Appel direct.
        /// </summary>
        public static void GetDonneesBulletinPourDSNMensuelleAppelServeurUniquement(ISalariePoste salariePoste, Guid? idEtablissement, RegimeDeclarationDSN? regime, IPaieMainManager mainManager, UbiDate debut, UbiDate fin, bool decalagePASRAU, ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out List<KeyBulletin> listeBulletins, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables, out ListeBulletinsIdCaisses listeCaisses, out ListeBulletinsIdContrats listeContrats, bool isDSNPhaseTroisOuPlus, out ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
        {
            // Regime and regularisation variant; its Direct overload reads only debut to fin and
            // does not widen the window or pre-filter, unlike the variant without regime.
            GetDonneesBulletinPourDSNMensuelleDirect(salariePoste, idEtablissement, regime, mainManager, debut, fin, decalagePASRAU, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, isDSNPhaseTroisOuPlus, out listeBulletinsRubriquesSansFiltrageContratsSalaries, rubriquesPeriodesRegularisation);
        }

        /// <summary>
        /// Appel direct.
        /// </summary>
        public static void GetDonneesBulletinPourDSNSignalementAppelServeurUniquement(ISalariePoste salariePoste, Guid? idEtablissement, IPaieMainManager mainManager, UbiDate debut, UbiDate fin, ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out List<KeyBulletin> listeBulletins, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables, out ListeBulletinsIdCaisses listeCaisses, out ListeBulletinsIdContrats listeContrats)
        {
            // Signalement entry point; signalement reads never apply the PASRAU shift and never
            // attach DUCS suffixes.
            GetDonneesBulletinPourDSNSignalementDirect(salariePoste, idEtablissement, mainManager, debut, fin, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats);
        }

        /// <summary>
        /// Appel direct.
        /// </summary>
        public static void GetDonneesBulletinPourDSNSignalementAppelServeurUniquement(ISalariePoste salariePoste, Guid? idEtablissement, IPaieMainManager mainManager, UbiDate debut, UbiDate fin, ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out List<KeyBulletin> listeBulletins, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables, out ListeBulletinsIdCaisses listeCaisses, out ListeBulletinsIdContrats listeContrats, out ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
        {
            // Signalement entry point that passes regularisation periods through to the list
            // builder and returns the unfiltered rubric list.
            GetDonneesBulletinPourDSNSignalementDirect(salariePoste, idEtablissement, mainManager, debut, fin, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, out listeBulletinsRubriquesSansFiltrageContratsSalaries, rubriquesPeriodesRegularisation);
        }

        /// <summary>
        /// Méthode centrale pour la récupération des données des bulletins.
        /// </summary>
        public static void GetDonneesBulletinAppelServeurUniquement(ISalariePoste salariePoste, IPaieMainManager mainManager, UbiDate debut, UbiDate fin, bool? pourFiltreRegularisation, out List<KeyBulletin> listeBulletins, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables, out ListeBulletinsIdCaisses listeCaisses, out ListeBulletinsIdContrats listeContrats)
        {
            // General payslip read over debut to fin, where pourFiltreRegularisation selects the
            // regularisation lines, the other lines, or all of them when null.
            GetDonneesBulletinDirect(salariePoste, mainManager, debut, fin, pourFiltreRegularisation, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats);
        }

        /// <summary>
        /// Méthode centrale pour la récupération des données des bulletins.
        /// </summary>
        public static void GetDonneesBulletinAppelServeurUniquement(ISalariePoste salariePoste, IPaieMainManager mainManager, UbiDate debut, UbiDate fin, bool? pourFiltreRegularisation, out List<KeyBulletin> listeBulletins, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables)
        {
            // This overload exposes no caisse or contract lists; the two locals only receive the
            // out values and are then dropped.
            var listeCaisses = new ListeBulletinsIdCaisses();
            var listeContrats = new ListeBulletinsIdContrats();
            GetDonneesBulletinDirect(salariePoste, mainManager, debut, fin, pourFiltreRegularisation, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats);
        }

        /// <summary>
        /// Reads the payslips for the signalement window with no PASRAU shift, then builds the
        /// lists without regime, without DUCS suffixes and without regularisation periods; the
        /// unfiltered rubric list is produced and dropped.
        /// </summary>
        private static void GetDonneesBulletinPourDSNSignalementDirect(ISalariePoste salariePoste, Guid? idEtablissement, IPaieMainManager mainManager, UbiDate debut, UbiDate fin, ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out List<KeyBulletin> listeBulletins, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables, out ListeBulletinsIdCaisses listeCaisses, out ListeBulletinsIdContrats listeContrats)
        {
            ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries = null;
            var bulletinsLus = PaieQueriesHelper.GetSalarieBulletinsPourDSN(salariePoste, debut, fin, false, mainManager);
            GetDonneesBulletinFromListBulletinsDirect(idEtablissement, null, salariePoste, null, elementsCalculsDsnPourRegularisationSalarie, mainManager, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsRubriquesSansFiltrageContratsSalaries, out listeBulletinsVariables, out listeCaisses, out listeContrats, bulletinsLus, false, null);
        }
        
        /// <summary>
        /// As the overload above, but the regularisation periods reach the list builder and the
        /// unfiltered rubric list is returned to the caller.
        /// </summary>
        private static void GetDonneesBulletinPourDSNSignalementDirect(ISalariePoste salariePoste, Guid? idEtablissement, IPaieMainManager mainManager, UbiDate debut, UbiDate fin, ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out List<KeyBulletin> listeBulletins, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables, out ListeBulletinsIdCaisses listeCaisses, out ListeBulletinsIdContrats listeContrats, out ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
        {
            var bulletinsLus = PaieQueriesHelper.GetSalarieBulletinsPourDSN(salariePoste, debut, fin, false, mainManager);
            GetDonneesBulletinFromListBulletinsDirect(idEtablissement, null, salariePoste, null, elementsCalculsDsnPourRegularisationSalarie, mainManager, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsRubriquesSansFiltrageContratsSalaries, out listeBulletinsVariables, out listeCaisses, out listeContrats, bulletinsLus, false, rubriquesPeriodesRegularisation);
        }
        
        /// <summary>
        /// Monthly read with the optional PASRAU shift; lists are built with DUCS suffixes, without
        /// regime or regularisation periods, and the unfiltered rubric list is dropped.
        /// </summary>
        private static void GetDonneesBulletinPourDSNMensuelleDirect(ISalariePoste salariePoste, Guid? idEtablissement, IPaieMainManager mainManager, UbiDate debut, UbiDate fin, bool decalagePASRAU, ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out List<KeyBulletin> listeBulletins, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables, out ListeBulletinsIdCaisses listeCaisses, out ListeBulletinsIdContrats listeContrats, bool isDSNPhaseTroisOuPlus)
        {
            ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries = null;
            var bulletinsLus = PaieQueriesHelper.GetSalarieBulletinsPourDSN(salariePoste, debut, fin, decalagePASRAU, mainManager);
            GetDonneesBulletinFromListBulletinsDirect(idEtablissement, null, salariePoste, null, elementsCalculsDsnPourRegularisationSalarie, mainManager, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsRubriquesSansFiltrageContratsSalaries, out listeBulletinsVariables, out listeCaisses, out listeContrats, bulletinsLus, true, null, isDSNPhaseTroisOuPlus);
        }

        private static void GetDonneesBulletinPourDSNMensuelleDirect(ISalariePoste salariePoste, Guid? idEtablissement, IPaieMainManager mainManager, UbiDate debut, UbiDate fin, bool decalagePASRAU, ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out List<KeyBulletin> listeBulletins, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables, out ListeBulletinsIdCaisses listeCaisses, out ListeBulletinsIdContrats listeContrats, bool isDSNPhaseTroisOuPlus, out ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
        {
            UbiList<IBulletin> bulletinsLus;
            // Payslips carrying entered regularisations may predate the declared period, so the
            // read starts at the earliest payslip date the periods know, or at debut when they
            // give none, and the result is then filtered back down. Without periods the plain
            // debut-to-fin read is used.
            if (rubriquesPeriodesRegularisation?.Count > 0)
            {
                // Les bulletins portant les régularisations saisies peuvent être antérieurs à la période déclarée
                var dateDebutPremierBulletin = rubriquesPeriodesRegularisation.DateDebutPremierBulletin();
                bulletinsLus = FiltreBulletinsPourRegularisationsSaisies(PaieQueriesHelper.GetSalarieBulletinsPourDSN(salariePoste, dateDebutPremierBulletin == null ? debut : dateDebutPremierBulletin, fin, decalagePASRAU, mainManager), mainManager, rubriquesPeriodesRegularisation, debut, fin);
            }
            else
            {
                bulletinsLus = PaieQueriesHelper.GetSalarieBulletinsPourDSN(salariePoste, debut, fin, decalagePASRAU, mainManager);
            }

            GetDonneesBulletinFromListBulletinsDirect(idEtablissement, null, salariePoste, null, elementsCalculsDsnPourRegularisationSalarie, mainManager, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsRubriquesSansFiltrageContratsSalaries, out listeBulletinsVariables, out listeCaisses, out listeContrats, bulletinsLus, true, rubriquesPeriodesRegularisation, isDSNPhaseTroisOuPlus);
        }

        /// <summary>
        /// Méthode de calcul des bulletins appellée par le serveur ou la logique locale en configuration mono (factorisation)
        /// </summary>
        private static void GetDonneesBulletinPourDSNMensuelleDirect(ISalariePoste salariePoste, Guid? idEtablissement, RegimeDeclarationDSN? regime, IPaieMainManager mainManager, UbiDate debut, UbiDate fin, bool decalagePASRAU, ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out List<KeyBulletin> listeBulletins, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables, out ListeBulletinsIdCaisses listeCaisses, out ListeBulletinsIdContrats listeContrats, bool isDSNPhaseTroisOuPlus)
        {
            // Regime variant: the list builder loads the employee's DADSU data to decide each
            // payslip's regime and drops payslips of another regime.
            ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries = null;
            var bulletinsLus = PaieQueriesHelper.GetSalarieBulletinsPourDSN(salariePoste, debut, fin, decalagePASRAU, mainManager);
            GetDonneesBulletinFromListBulletinsDirect(idEtablissement, regime, salariePoste, null, elementsCalculsDsnPourRegularisationSalarie, mainManager, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsRubriquesSansFiltrageContratsSalaries, out listeBulletinsVariables, out listeCaisses, out listeContrats, bulletinsLus, true, null, isDSNPhaseTroisOuPlus);
        }
        
        private static void GetDonneesBulletinPourDSNMensuelleDirect(ISalariePoste salariePoste, Guid? idEtablissement, RegimeDeclarationDSN? regime, IPaieMainManager mainManager, UbiDate debut, UbiDate fin, bool decalagePASRAU, ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out List<KeyBulletin> listeBulletins, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables, out ListeBulletinsIdCaisses listeCaisses, out ListeBulletinsIdContrats listeContrats, bool isDSNPhaseTroisOuPlus, out ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
        {
            // Reads only debut to fin, then builds with regime, DUCS suffixes and regularisation
            // periods.
            var bulletinsLus = PaieQueriesHelper.GetSalarieBulletinsPourDSN(salariePoste, debut, fin, decalagePASRAU, mainManager);
            GetDonneesBulletinFromListBulletinsDirect(idEtablissement, regime, salariePoste, null, elementsCalculsDsnPourRegularisationSalarie, mainManager, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsRubriquesSansFiltrageContratsSalaries, out listeBulletinsVariables, out listeCaisses, out listeContrats, bulletinsLus, true, rubriquesPeriodesRegularisation, isDSNPhaseTroisOuPlus);
        }

        private static void GetDonneesBulletinDirect(ISalariePoste salariePoste, IPaieMainManager mainManager, UbiDate debut, UbiDate fin, bool? pourFiltreRegularisation, out List<KeyBulletin> listeBulletins, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables, out ListeBulletinsIdCaisses listeCaisses, out ListeBulletinsIdContrats listeContrats)
        {
            // Uses GetSalarieBulletins rather than the DSN read, and applies no establishment or
            // regime filter, no DUCS suffix and no regularisation periods; only
            // pourFiltreRegularisation narrows the lines. The unfiltered rubric list created here
            // is replaced by the out argument.
            var bulletinsLus = PaieQueriesHelper.GetSalarieBulletins(salariePoste, debut, fin, mainManager);
            ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries = new ListeBulletinsRubriques();
            GetDonneesBulletinFromListBulletinsDirect(null, null, salariePoste, pourFiltreRegularisation, null, mainManager, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsRubriquesSansFiltrageContratsSalaries, out listeBulletinsVariables, out listeCaisses, out listeContrats, bulletinsLus, false, null);
        }

        /// <summary>
        /// Alimente les listes en paramètre avec les infos lues sur les bulletins.
        /// </summary>
        /// <param name="idEtablissement">Permet d'ignorer les bulletins ne correspondant pas à l'établissement passé</param>
        /// <param name="regime">Permet d'ignorer les bulletins ne correspondant pas au régime passé</param>
        /// <param name="salariePoste">Salarié considéré</param>
        /// <param name="pourFiltreRegularisation">
        /// Indique si on sont renvoyés les bulletins concernées par les régularisations.
        /// Trois valeurs possibles:
        ///     - true : renvoie les bulletins concernées par les régularisations.
        /// - false: renvoie les bulletins non concernées par les régularisations.
        /// - null: renvoie tous les bulletins.</param>
        private static void GetDonneesBulletinFromListBulletinsDirect(Guid? idEtablissement, RegimeDeclarationDSN? regime, ISalariePoste salariePoste, bool? pourFiltreRegularisation, ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, IPaieMainManager mainManager, out List<KeyBulletin> listeBulletins, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsRubriques listeBulletinsRubriquesNonFiltreesContratExterne, out ListeBulletinsVariables listeBulletinsVariables, out ListeBulletinsIdCaisses listeCaisses, out ListeBulletinsIdContrats listeContrats, UbiList<IBulletin> listeBulletinsLus, bool avecSuffixeDucs, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation, bool isDSNPhaseTroisOuPlus = false, bool isDSNPhaseSupATrois = false)
        {
            // Every output is created before any work, so the early return when no payslip
            // survives still hands back empty lists, never null.
            listeBulletins = new List<KeyBulletin>();
            listeBulletinsRubriques = new ListeBulletinsRubriques();
            listeBulletinsVariables = new ListeBulletinsVariables();
            listeCaisses = new ListeBulletinsIdCaisses();
            listeContrats = new ListeBulletinsIdContrats();
            listeBulletinsRubriquesNonFiltreesContratExterne = new ListeBulletinsRubriques();

            ISalarieDADSU salarieDADSU = null;
            List<DADSUPaieHelper.ValeurDADSU> valeursDADSUSalarie = null;
            string codeRubriqueRegime = null;
            // The regime test needs the employee's DADSU record and the rubric code mapped to
            // ContratTravail_Regime; when either is missing the DADSU values stay null and every
            // payslip is later treated as General.
            if (regime != null)
            {
                salarieDADSU = PaieQueriesHelper.GetSalarieDADSU(PaieQueriesHelper.GetSalarie(salariePoste.IdSalarie, mainManager), mainManager);
                if (salarieDADSU != null && DSNRubriqueDonneeContratTravail.AssociationsRubriqueVariable.TryGetValue("ContratTravail_Regime", out codeRubriqueRegime))
                {
                    valeursDADSUSalarie = DADSUPaieHelper.InitValeursDADSUSalarie(salarieDADSU, mainManager);
                }
            }

            var bulletins = new Dictionary<Guid, KeyBulletin>();
            foreach (var bulletin in listeBulletinsLus)
            {
                // Linking a payslip to regularisation periods gives its key the calcul codes,
                // which is what makes RegularisationSaisie true in the rubric and variable loops
                // below.
                var keyBulletin = new KeyBulletin(bulletin);
                if (rubriquesPeriodesRegularisation?.BulletinDansRegularisations(bulletin.InstanceId) != null)
                {
                    keyBulletin.CodesCalculRegularisation = new List<string>(rubriquesPeriodesRegularisation.CodesCalculRegularisationsPourBulletins(bulletin.InstanceId));
                }

                // The establishment checked is the one the post holds on the payslip end date;
                // when none is found the payslip is kept rather than excluded.
                var filtreEtablissementOK = true;
                if (idEtablissement.HasValue)
                {
                    var etablissementTrouve = salariePoste.GetEtablissementAtDate(keyBulletin.DateFin);
                    if (etablissementTrouve != null)
                    {
                        filtreEtablissementOK = etablissementTrouve.InstanceId.CompareTo(idEtablissement.Value) == 0;
                    }
                }

                // General is the default regime; it becomes Agricole only when the regime rubric,
                // read at the end of the month of the payslip end date, holds the literal value
                // tested below. The payslip is kept only when that regime equals the requested
                // one.
                if (regime != null && filtreEtablissementOK)
                {
                    var codeRegimeContrat = RegimeDeclarationDSN.General;
                    var dateReference = keyBulletin.DateFin.EndOfMonth;
                    if (salarieDADSU != null && valeursDADSUSalarie != null && !string.IsNullOrEmpty(codeRubriqueRegime))
                    {
                        var regimeTrouve = mainManager.DeclarationDADSUManager.GetObjetPaieDADSURubrique(salarieDADSU, codeRubriqueRegime, dateReference, valeursDADSUSalarie);
                        if (regimeTrouve != null && regimeTrouve.Valeur == "300")
                        {
                            codeRegimeContrat = RegimeDeclarationDSN.Agricole;
                        }
                    }
                    filtreEtablissementOK = regime == codeRegimeContrat;
                }

                if (filtreEtablissementOK)
                {
                    // Dictionary.Add throws ArgumentException on a repeated InstanceId, so the
                    // input list must not contain the same payslip twice.
                    bulletins.Add(bulletin.InstanceId, keyBulletin);
                    listeBulletins.Add(keyBulletin);
                }
            }
            
            if (listeBulletins.Count == 0)
            {
                return; // si aucun bulletin on retourne les listes vides
            }
            // Suffixes are loaded in one query for all kept payslips, and only when asked for;
            // otherwise every suffix passed on is null.
            var suffixesBulletinRubriquesDUCS = avecSuffixeDucs ? new List<ISuffixeBulletinRubriqueDUCS>(PaieQueriesHelper.GetSalarieBulletinsRubriqueDUCS(bulletins.Keys, mainManager)) : null;

            // The key lookup is tested even though the query uses the kept ids; a rubric whose
            // payslip has no key ends up in no list at all.
            foreach (var bulletinRubrique in PaieQueriesHelper.GetSalarieBulletinsRubriques(bulletins.Keys, mainManager))
            {
                var idCaisse = bulletinRubrique.IdCaisseDADSU;
                var idContrat = bulletinRubrique.IDContratDADSU;
                var keyBulletinPresent = bulletins.TryGetValue(bulletinRubrique.IdBulletin, out var keyBulletin);
                var suffix = avecSuffixeDucs ? suffixesBulletinRubriquesDUCS.Find(delegate (ISuffixeBulletinRubriqueDUCS item) { return item.IdBulletinRubrique == bulletinRubrique.InstanceId; }) : null;
                // On a payslip with entered regularisations, a rubric that no regularisation
                // period knows is left out of every rubric list and only its caisse is kept.
                // RegularisationSaisie can only be true when the periods were non-null at key
                // creation, so rubriquesPeriodesRegularisation is never null when dereferenced
                // here.
                if (keyBulletinPresent && keyBulletin.RegularisationSaisie
                    && !rubriquesPeriodesRegularisation.RubriqueVariablePaieExiste(bulletinRubrique.CodeRubrique))
                {
                    if (idCaisse != null)
                    {
                        listeCaisses.Add(keyBulletin, (Guid)idCaisse);
                    }
                }
                else
                {
                    if (keyBulletinPresent)
                    {
                        // The unfiltered list takes the rubric before the external-contract check,
                        // so it still holds rubrics whose contract is not to be declared; from
                        // phase three on, rubrics flagged NePasDeclarer are left out of it.
                        if (!isDSNPhaseTroisOuPlus || (isDSNPhaseTroisOuPlus && !bulletinRubrique.NePasDeclarer))
                        {
                            listeBulletinsRubriquesNonFiltreesContratExterne.Add(keyBulletin, bulletinRubrique, suffix);
                        }
                        
                    }
                    // From phase three on, a rubric naming both a caisse and a contract is dropped
                    // from the main lists, caisses and contracts included, when no external
                    // contract exists for that employee, caisse and contract, or when that
                    // contract is flagged NePasDeclarerDSN.
                    if (isDSNPhaseTroisOuPlus && idCaisse.HasValue && !string.IsNullOrEmpty(idContrat))
                    {
                        var salarieContratExterneTrouve = mainManager.LienPaieExterneManager.GetSalarieContratExterneBySK(salariePoste.IdSalarie, idCaisse.Value, idContrat);
                        if (salarieContratExterneTrouve == null || salarieContratExterneTrouve.NePasDeclarerDSN)
                        {
                            continue; // Poursuite de la boucle foreach
                        }
                    }

                    if (keyBulletinPresent)
                    {
                        // With no filter value every rubric passes; with true only rubrics having
                        // both rattachement dates pass, and with false only those lacking one,
                        // since the helper returns true for the rubrics to exclude.
                        if (!pourFiltreRegularisation.HasValue || !FiltreElementBulletintPourRegularisation((bool)pourFiltreRegularisation, bulletinRubrique.DateDebutRattachement, bulletinRubrique.DateFinRattachement))
                        {
                            if (idCaisse != null)
                            {
                                listeCaisses.Add(keyBulletin, (Guid)idCaisse);
                            }
                            if (!string.IsNullOrEmpty(idContrat))
                            {
                                listeContrats.Add(keyBulletin, idContrat);
                            }
                            if (elementsCalculsDsnPourRegularisationSalarie != null)
                            {
                                // The caisse and contract are recorded under the payslip's own key
                                // before this switch; the rubric itself may then be filed under a
                                // derived key carrying its rattachement dates as regularisation
                                // dates, which keeps regularised amounts apart from the current
                                // period's.
                                keyBulletin = ChercheOuCreeKeyBulletinPourRegularisation(listeBulletins, keyBulletin, bulletinRubrique.IdRubrique, bulletinRubrique.DateDebutRattachement, bulletinRubrique.DateFinRattachement, elementsCalculsDsnPourRegularisationSalarie);
                            }

                            if (!isDSNPhaseTroisOuPlus || (isDSNPhaseTroisOuPlus && !bulletinRubrique.NePasDeclarer))
                            {
                                var ligne = listeBulletinsRubriques.Add(keyBulletin, bulletinRubrique, suffix);
                            }
                        }
                    }
                }
            }

            // Sorting compares the lines' KeyBulletins, end date first; listeBulletins and the
            // unfiltered rubric list are not sorted here.
            listeBulletinsRubriques.Sort();

            foreach (var bulletinVariable in PaieQueriesHelper.GetSalarieBulletinsVariables(bulletins.Keys, mainManager))
            {
                // A variable of a payslip dropped by the establishment or regime filter is
                // skipped.
                if (!bulletins.TryGetValue(bulletinVariable.IdBulletin, out var keyBulletin))
                {
                    continue; // uniquement les bulletins selectionnés plus haut
                }
                // Same three-way regularisation filter as for rubrics; variables get no
                // external-contract or NePasDeclarer filtering.
                if (pourFiltreRegularisation.HasValue && FiltreElementBulletintPourRegularisation((bool)pourFiltreRegularisation, bulletinVariable.DateDebutRattachement, bulletinVariable.DateFinRattachement))
                {
                    continue; // uniquement les bulletins sur la période attendue
                }
                // Suppression de la variable magique portant la valeur de l'élément de régularisation
                if (keyBulletin.RegularisationSaisie && !rubriquesPeriodesRegularisation.RubriqueVariablePaieExiste(bulletinVariable.CodeVariable))
                {
                    continue;
                }
                // Variables follow the rubric rule for derived regularisation keys, so a rubric
                // and a variable of one payslip with the same rattachement period share one key.
                if (elementsCalculsDsnPourRegularisationSalarie != null)
                {
                    keyBulletin = ChercheOuCreeKeyBulletinPourRegularisation(listeBulletins, keyBulletin, bulletinVariable.IdVariable, bulletinVariable.DateDebutRattachement, bulletinVariable.DateFinRattachement, elementsCalculsDsnPourRegularisationSalarie);
                }

                listeBulletinsVariables.Add(keyBulletin, bulletinVariable);
            }

            // Variable lines are sorted by key like the rubric lines.
            listeBulletinsVariables.Sort();
        }

        /// <summary>
        /// Cherche une KB égale avec la KB passée  ou la rajoute.
        /// C'est la même KB pour plusieurs bulletins similaires mais concernés par des régularisations multiples
        /// </summary>
        private static KeyBulletin ChercheOuCreeKeyBulletinPourRegularisation(List<KeyBulletin> listeBulletins, KeyBulletin keyBulletinOriginal, Guid idElement, UbiDate dateDebutRegularisation, UbiDate dateFinRegularisation, ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie)
        {
            // Si l'un des deux dates est nul on retourne le bulletin original
            if (dateDebutRegularisation == null || dateFinRegularisation == null)
            {
                return keyBulletinOriginal;
            }

            // Test d'appartenance de l'element regularisable
            var elementRegularisationTrouve = elementsCalculsDsnPourRegularisationSalarie.Find(delegate (ElementCalculDonnee element) { return element.IdElement == idElement; });
            // Only elements present in the regularisable list, matched by IdElement against the
            // rubric or variable id, get a separate key; any other element stays on the payslip's
            // key.
            if (elementRegularisationTrouve == null)
            {
                return keyBulletinOriginal;
            }

            // The derived key copies the payslip key and adds the rattachement dates as
            // regularisation dates. An equal key already in listeBulletins, found with CompareTo
            // rather than by instance, is reused, so two rubrics of one payslip rattached to the
            // same period land on one key and one line, while a third rattached to another period
            // gets its own key, appended to listeBulletins.
            var keyBulletinRegul = new KeyBulletin(keyBulletinOriginal, dateDebutRegularisation, dateFinRegularisation);
            var keyBulletinTrouve = listeBulletins.Find(delegate (KeyBulletin item) { return item.CompareTo(keyBulletinRegul) == 0; });
            if (keyBulletinTrouve == null)
            {
                keyBulletinTrouve = keyBulletinRegul;
                listeBulletins.Add(keyBulletinTrouve);
            }

            return keyBulletinTrouve;
        }

        /// <summary>
        /// Faux si le calcul à effectuer n'est pas sur le filtre de bulletins normaux ou de régularisation
        /// </summary>
        private static bool FiltreElementBulletintPourRegularisation(bool regularisation, UbiDate dateDebutRegularisation, UbiDate dateFinRegularisation)
        {
            // Returns true when the element must be excluded: asking for regularisation (true)
            // excludes elements missing either rattachement date, and asking for the rest (false)
            // excludes elements having both. An element with only one date counts as not
            // rattached.
            var rattachementOK = dateDebutRegularisation != null && dateFinRegularisation != null;
            return !(rattachementOK == regularisation);
        }

        /// <summary>
        /// Méthode non utilisée en regarde de GetDonneesBulletinRegularisation.
        /// </summary>
        private static void GetDonneesBulletinCache(ISalariePoste salariePoste, UbiDate debut, UbiDate fin, out List<KeyBulletin> listeBulletins, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables, out ListeBulletinsIdCaisses listeCaisses, out ListeBulletinsIdContrats listeContrats)
        {
            // Builds the same lists from the payslips held in memory by the post instead of
            // querying. The CstBulletin script depends on which bounds are given, and with neither
            // bound all payslips are taken; no regularisation, establishment, regime or
            // external-contract handling is applied and no DUCS suffix is attached.
            listeBulletins = new List<KeyBulletin>();
            listeBulletinsRubriques = new ListeBulletinsRubriques();
            listeBulletinsVariables = new ListeBulletinsVariables();
            listeCaisses = new ListeBulletinsIdCaisses();
            listeContrats = new ListeBulletinsIdContrats();

            string scriptBulletins;
            if (fin != null && debut != null)
            {
                scriptBulletins = CstBulletin.ScriptDansPeriode(RechercheDate.Embauche, debut, fin);
            }
            else if (fin == null && debut != null)
            {
                scriptBulletins = CstBulletin.ScriptBulletinPosterieur(debut);
            }
            else if (fin != null && debut == null)
            {
                scriptBulletins = CstBulletin.ScriptBulletinInferieur(fin);
            }
            else
            {
                scriptBulletins = null;
            }

            // Every payslip gets its own key and every rubric and variable is filed under it
            // without filtering; caisses and contracts are kept once per key by their list types.
            var bulletinsLus = scriptBulletins != null ? salariePoste.Bulletins.SuchThat(scriptBulletins) : salariePoste.Bulletins;
            foreach (var bulletin in bulletinsLus)
            {
                var keyBulletin = new KeyBulletin(bulletin);
                listeBulletins.Add(keyBulletin);
                // liste des bulletinrubriques avec info contrat et caisse
                foreach (var bulletinRubrique in bulletin.BulletinRubriques)
                {
                    var idCaisse = bulletinRubrique.IdCaisseDADSU;
                    if (idCaisse != null)
                    {
                        listeCaisses.Add(keyBulletin, (Guid)idCaisse);
                    }
                    var idContrat = bulletinRubrique.IDContratDADSU;
                    if (!string.IsNullOrEmpty(idContrat))
                    {
                        listeContrats.Add(keyBulletin, idContrat);
                    }
                    listeBulletinsRubriques.Add(keyBulletin, bulletinRubrique, null);
                }

                // liste des bulletinvariables
                foreach (var bulletinVariable in bulletin.BulletinVariables)
                {
                    listeBulletinsVariables.Add(keyBulletin, bulletinVariable);
                }
            }
        }
        
        public static List<KeyBulletin> GetBulletinsRegularisation(List<KeyBulletin> bulletins)
        {
            // Returns the keys carrying both regularisation dates, which only the derived keys
            // from ChercheOuCreeKeyBulletinPourRegularisation have, since the payslip constructor
            // leaves those dates null.
            return bulletins.FindAll(bulletin => bulletin.Regularisation);
        }

        /// <summary>
        /// Returns the edit-format value of the employee profile's variable that applies on the
        /// requested date, or null when the variable, its profile element, an applicable version or
        /// that version's value is missing.
        /// </summary>
        internal static string GetValeurVariableAtDate(string aliasUnique, UbiDate dateDemandee, ISalariePosteProfil salariePosteProfil, IPaieMainManager mainManager)
        {
            var variable = mainManager.PlanPaieManager.GetVariableByAliasUnique(PaieHelperObject.GetAliasUnique(aliasUnique));
            if (variable == null)
            {
                return null;
            }

            var ev = salariePosteProfil.GetElementProfilVariableByVariable(variable.InstanceId);
            if (ev == null)
            {
                return null;
            }

            IElementProfilVariableVersion elementProfilVariableVersion = null;
            // A version with neither date is taken only if nothing was chosen before it. A version
            // ending on or after the date, with no start or a start on or before it, replaces a
            // choice that has no end or ends earlier. A version with only a start on or before the
            // date replaces a choice with no start or an earlier start. With open versions
            // starting on days 1 and 10 of a month and a request on day 15, the day-10 version
            // wins.
            foreach (var version in ev.Versions)
            {
                if (version.DateFin == null && version.DateDebut == null && elementProfilVariableVersion == null)
                {
                    elementProfilVariableVersion = version;
                }
                else
                {
                    // Among versions with an end date, one covering the date (no start or a start
                    // on or before it, and an end on or after it) wins, the latest end first.
                    if (version.DateFin != null) // alimente les dates de fin qui sont >= à la date de référence
                    {
                        if (version.DateFin >= dateDemandee && (version.DateDebut == null || version.DateDebut <= dateDemandee))
                        {
                            if (elementProfilVariableVersion == null)
                            {
                                elementProfilVariableVersion = version;
                            }
                            else if (elementProfilVariableVersion.DateFin == null || version.DateFin > elementProfilVariableVersion.DateFin)
                            {
                                elementProfilVariableVersion = version;
                            }
                        }
                    }
                    else if (version.DateDebut != null && version.DateDebut <= dateDemandee) // Alimente les dates de débuts qui sont <= à la date de référence
                    {
                        if (elementProfilVariableVersion == null)
                        {
                            elementProfilVariableVersion = version;
                        }
                        else if (elementProfilVariableVersion.DateDebut == null || version.DateDebut > elementProfilVariableVersion.DateDebut)
                        {
                            // on retient la date de début la plus haute mais <= à la date demandée, en terme d'enregistrements cela reprend la derniere version de l'année de la date demandée
                            elementProfilVariableVersion = version;
                        }
                    }
                }
            }

            // A chosen version with a null Valeur gives null, the same as no version at all.
            if (elementProfilVariableVersion != null && elementProfilVariableVersion.Valeur != null)
            {
                return elementProfilVariableVersion.Valeur.AsEditFormat;
            }

            return null;
        }

        /// <summary>
        /// Proxy mode is read from the manager's layer; the cast requires the manager to be a
        /// UbiBaseObject and throws InvalidCastException otherwise.
        /// </summary>
        public static bool EstModeProxy(IPaieMainManager mainManager)
        {
            return ((UbiBaseObject)mainManager).Layer == UbiBaseObject.LayerEnum.Proxy;
        }

        /// <summary>
        /// Guid.Empty outside proxy mode tells Blocage to take no lock and report success, so only
        /// proxy clients actually lock declarations.
        /// </summary>
        public static Guid GetClientIDPourBlocage(IPaieMainManager mainManager)
        {
            return DeclarationsHelper.EstModeProxy(mainManager) ? SbfRelay.ClientId : Guid.Empty;
        }

        /// <summary>
        /// Moves an existing client lock to another declaration; Blocage.Echange decides the order
        /// of locking and releasing.
        /// </summary>
        public static bool EchangeBlocagePosteClient(TypeTraitementPourBlocageEnum typeTraitement, DeclarationsHelper.Blocage blocage, Guid idDeclarationSuivante, IPaieMainManager mainManager)
        {
            return blocage.Echange(typeTraitement, idDeclarationSuivante, mainManager);
        }

        /// <summary>
        /// Passes no declaration id, so the manager is asked to release by treatment type and
        /// client id only; outside proxy mode the client id passed is Guid.Empty.
        /// </summary>
        public static void DebloqueToutesDeclarationsPosteClient(TypeTraitementPourBlocageEnum? typeTraitement, IPaieMainManager mainManager)
        {
            mainManager.DeclarationsManager.DebloqueTraitement(typeTraitement, null, DeclarationsHelper.GetClientIDPourBlocage(mainManager));
        }

        /// <summary>
        /// Decides whether a calcul association survives a nature and unit filter. A deactivated
        /// association is always dropped and, with the filter off, any other is kept. With neither
        /// nature nor unit requested everything is kept; otherwise each must match, where null and
        /// empty count as equal. A requested nature A with no unit keeps an association of nature A
        /// only if its unit is empty too.
        /// </summary>
        public static bool KeepAsso(bool filtreNatureUnite, string natureDemandee, string uniteDemandee, string natureParentDemandee, string natureAsso, string uniteAsso, string natureParentAsso, bool assoDesactivee)
        {
            if (assoDesactivee)
            {
                return false;
            }

            if (!filtreNatureUnite)
            {
                return true;
            }

            bool conserver;
            if (string.IsNullOrEmpty(natureDemandee) && string.IsNullOrEmpty(uniteDemandee))
            {
                conserver = true;
            }
            else
            {
                conserver = ((string.IsNullOrEmpty(natureDemandee) && string.IsNullOrEmpty(natureAsso)) || natureAsso == natureDemandee)
                            && ((string.IsNullOrEmpty(uniteDemandee) && string.IsNullOrEmpty(uniteAsso)) || uniteAsso == uniteDemandee);
            }

            // The parent nature is checked only when the request passes one; an empty string then
            // demands an association with an empty or null parent nature, while null skips the
            // check.
            if (conserver && natureParentDemandee != null)
            {
                conserver = (string.IsNullOrEmpty(natureParentDemandee) && string.IsNullOrEmpty(natureParentAsso)) || natureParentAsso == natureParentDemandee;
            }

            return conserver;
        }

        /// <summary>
        /// Keeps every rubric when periodique is false. Otherwise keeps the rubric whose code
        /// equals codeRubriquePaie or, when no code is given, any rubric whose periodicity is
        /// Aucune.
        /// </summary>
        public static bool KeepRubrique(IRubrique rubrique, bool periodique, string codeRubriquePaie, string filtres)
        {
            if (!periodique
                || (string.IsNullOrEmpty(codeRubriquePaie) && rubrique.Periodicite == PeriodiciteEnum.Aucune)
                || rubrique.Code == codeRubriquePaie)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Identifies a group of payslip lines: a payslip's dates and number, optionally split by
        /// rattachement and regularisation periods. Equals and CompareTo use the same eight fields
        /// and ignore DateValidite, CotisationsPeriodeEnCours and the calcul codes. The class
        /// defines no == operator or GetHashCode, so the list types below, which test item.Key ==
        /// key, and dictionaries keyed on it match by instance.
        /// </summary>
        [Serializable]
        public class KeyBulletin : IEquatable<KeyBulletin>, IComparable<KeyBulletin>
        {
            public UbiDate DateDebut;
            public UbiDate DateFin;
            public UbiDate DatePaiement;
            public UbiDate DateValidite;
            public UbiDate DateDebutRattachement;
            public UbiDate DateFinRattachement;
            public UbiDate DateDebutRegularisation;
            public UbiDate DateFinRegularisation;
            public bool CotisationsPeriodeEnCours;

            public int Numero;

            /// <summary>
            /// True when both regularisation dates are filled, which the constructor taking a
            /// source key and two dates does; the payslip constructor leaves them null.
            /// </summary>
            public bool Regularisation
            {
                get
                {
                    return DateDebutRegularisation != null && DateFinRegularisation != null;
                }
            }

            /// <summary>
            /// Override de la propriété Regularisation pour prendre en compte les rappels de rubriques bulletin
            /// </summary>
            public bool Rattachement
            {
                // True when both rattachement dates copied from the payslip are filled.
                get
                {
                    return DateDebutRattachement != null && DateFinRattachement != null;
                }
            }

            /// <summary>
            /// True when the key carries at least one calcul code; a null or empty code list gives
            /// false.
            /// </summary>
            public bool RegularisationSaisie
            {
                get
                { 
                    return this.CodesCalculRegularisation?.Count > 0;
                }
            }

            /// <summary>
            /// Filled by the list builders when the payslip belongs to regularisation periods, and
            /// copied into derived keys; null otherwise.
            /// </summary>
            public List<string> CodesCalculRegularisation { get; set; }

            /// <summary>
            /// Retourne true si la keyBulletin est dans la période passée et que le calcul associé à la régularisation fait partie de la liste des codes calculs fournis
            /// </summary>
            /// <param name="codeCalcul">code calcul associé à la rubrique paie</param>
            /// <param name="debutPeriodeAReguler">début de la période à régularisée dans laquelle rentrer les montants de régularisations</param>
            /// <param name="finPeriodeAReguler">fin de la période à régularisée dans laquelle rentrer les montants de régularisations</param>
            public bool RegularisationSurCalcul(string codeCalcul, DateTime? debutPeriodeAReguler, DateTime? finPeriodeAReguler)
            {
                // Answers whether amounts on this key belong to a regularisation on the given
                // calcul over the given period: the key needs calcul codes, both period dates must
                // be given, codeCalcul must be among the codes, and the period must overlap the
                // payslip dates, bounds included. A one-month payslip overlaps a period running
                // from two months earlier to that month's end. A null payslip date makes the
                // lifted comparison false.
                if (!this.RegularisationSaisie || this.CodesCalculRegularisation == null || debutPeriodeAReguler == null || finPeriodeAReguler == null)
                {
                    return false;
                }

                if (this.CodesCalculRegularisation?.Find(codeRubriqueCalcul => codeRubriqueCalcul == codeCalcul) != null)
                {
                    if ((finPeriodeAReguler >= this.DateDebut?.ToDateTime())
                        && (debutPeriodeAReguler <= this.DateFin?.ToDateTime()))
                    {
                        return true;
                    }
                }
                
                return false;
            }

            public KeyBulletin()
            {
            }

            /// <summary>
            /// The payment date falls back to the end date, so keys for payslips without one still
            /// compare on a filled DatePaiement. Regularisation dates start null and no calcul
            /// codes are set.
            /// </summary>
            public KeyBulletin(IBulletin bulletin)
            {
                DateDebut = bulletin.DateDebut;
                DateFin = bulletin.DateFin;
                DatePaiement = bulletin.DatePaiement;

                if (DatePaiement == null)
                {
                    DatePaiement = DateFin;
                }

                DateValidite = bulletin.DS_DateValidite;
                DateDebutRattachement = bulletin.DateDebutRattachement;
                DateFinRattachement = bulletin.DateFinRattachement;
                DateDebutRegularisation = null;
                DateFinRegularisation = null;
                Numero = bulletin.Numero;
                CotisationsPeriodeEnCours = bulletin.CotisationPeriodeEnCours;
            }

            /// <summary>
            /// Copies the source key and sets the regularisation dates; the calcul codes are copied
            /// into a new list, so changing one key's codes leaves the other's untouched, and an
            /// empty source list leaves the copy's codes null.
            /// </summary>
            public KeyBulletin(KeyBulletin keyBulletinOriginal, UbiDate dateDebutRegularisation, UbiDate dateFinRegularisation)
            {
                DateDebut = keyBulletinOriginal.DateDebut;
                DateFin = keyBulletinOriginal.DateFin;
                DatePaiement = keyBulletinOriginal.DatePaiement;
                DateValidite = keyBulletinOriginal.DateValidite;
                Numero = keyBulletinOriginal.Numero;
                DateDebutRattachement = keyBulletinOriginal.DateDebutRattachement;
                DateFinRattachement = keyBulletinOriginal.DateFinRattachement;
                DateDebutRegularisation = dateDebutRegularisation;
                DateFinRegularisation = dateFinRegularisation;
                if(keyBulletinOriginal.CodesCalculRegularisation?.Count > 0)
                {
                    this.CodesCalculRegularisation = new List<string>(keyBulletinOriginal.CodesCalculRegularisation);
                }
                CotisationsPeriodeEnCours = keyBulletinOriginal.CotisationsPeriodeEnCours;
            }

            /// <summary>
            /// Compares the eight identifying fields with ==; a null argument throws
            /// NullReferenceException. List.Contains and IndexOf go through this method, whereas ==
            /// on two keys compares instances.
            /// </summary>
            public bool Equals(KeyBulletin other)
            {
                return this.DateDebut == other.DateDebut
                    && this.DateFin == other.DateFin
                    && this.Numero == other.Numero
                    && this.DatePaiement == other.DatePaiement
                    && this.DateDebutRattachement == other.DateDebutRattachement
                    && this.DateFinRattachement == other.DateFinRattachement
                    && this.DateDebutRegularisation == other.DateDebutRegularisation
                    && this.DateFinRegularisation == other.DateFinRegularisation;
            }

            /// <summary>
            /// Orders by end date, then start date, number, payment date, rattachement dates and
            /// regularisation dates, each step reached only when the previous fields are equal.
            /// Derived keys share the first six fields with their payslip key, so after sorting
            /// they sit next to the keys of the same payslip.
            /// </summary>
            public int CompareTo(KeyBulletin other)
            {
                // on le met en premier dans le sort car on a besoin de connaitre les bulletins de régularisation lors de la récup des regul
                if (this.DateFin != other.DateFin)
                {
                    return PaieOutils.CompareNullableProperty(this.DateFin, other.DateFin);
                }

                if (this.DateDebut != other.DateDebut)
                {
                    return PaieOutils.CompareNullableProperty(this.DateDebut, other.DateDebut);
                }

                if (this.Numero != other.Numero)
                {
                    return Numero.CompareTo(other.Numero);
                }

                if (this.DatePaiement != other.DatePaiement)
                {
                    return PaieOutils.CompareNullableProperty(this.DatePaiement, other.DatePaiement);
                }

                if (this.DateDebutRattachement != other.DateDebutRattachement)
                {
                    return PaieOutils.CompareNullableProperty(this.DateDebutRattachement, other.DateDebutRattachement);
                }

                if (this.DateFinRattachement != other.DateFinRattachement)
                {
                    return PaieOutils.CompareNullableProperty(this.DateFinRattachement, other.DateFinRattachement);
                }

                if (this.DateDebutRegularisation != other.DateDebutRegularisation)
                {
                    return PaieOutils.CompareNullableProperty(this.DateDebutRegularisation, other.DateDebutRegularisation);
                }

                if (this.DateFinRegularisation != other.DateFinRegularisation)
                {
                    return PaieOutils.CompareNullableProperty(this.DateFinRegularisation, other.DateFinRegularisation);
                }

                return 0;
            }
        }

        /// <summary>
        /// Payslips indexed by a key built from each payslip. Because KeyBulletin does not override
        /// GetHashCode, a lookup by key needs the same instance, so the members below search by
        /// InstanceId or by dates, scanning the values.
        /// </summary>
        [Serializable]
        public class ListeBulletins : Dictionary<KeyBulletin, IBulletin>
        {
            public ListeBulletins()
            {
            }

            /// <summary>
            /// Rebuilds the dictionary from the source's payslips, so the copy has fresh key
            /// instances and shares only the payslip objects.
            /// </summary>
            public ListeBulletins(ListeBulletins bulletins)
            {
                foreach (var bulletin in bulletins.Values)
                {
                    this.Add(bulletin);
                }
            }

            /// <summary>
            /// Creates a new key per call, so adding the same payslip twice gives two entries
            /// rather than an ArgumentException.
            /// </summary>
            public void Add(IBulletin bulletin)
            {
                this.Add(new KeyBulletin(bulletin), bulletin);
            }

            /// <summary>
            /// Scans every entry and removes the last one whose payslip has the id; an unknown id
            /// does nothing. Removal waits until after the loop because changing a Dictionary while
            /// enumerating its keys throws.
            /// </summary>
            public void Remove(Guid id)
            {
                KeyBulletin keyToRemove = null;
                foreach (var key in this.Keys)
                {
                    if (this[key].InstanceId == id)
                    {
                        keyToRemove = key;
                    }
                }
                if (keyToRemove != null)
                {
                    this.Remove(keyToRemove);
                }
            }

            public bool Exists(Guid id)
            {
                return this.Find(id) != null;
            }

            /// <summary>
            /// First payslip with the id in enumeration order, or null.
            /// </summary>
            public IBulletin Find(Guid id)
            {
                foreach (var val in Values)
                {
                    if (val.InstanceId == id)
                    {
                        return val;
                    }
                }
                return null;
            }

            /// <summary>
            /// First payslip whose start and end compare equal to the given dates, or null.
            /// </summary>
            public IBulletin Find(UbiDate debut, UbiDate fin)
            {
                foreach (var val in Values)
                {
                    if (val.DateDebut == debut && val.DateFin == fin)
                    {
                        return val;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Copy of one payslip rubric's amounts, rates and identifiers, detached from the entity so
        /// it can be serialised and grouped under a KeyBulletin.
        /// </summary>
        [Serializable]
        public class ValeursBulletinRubrique
        {
            public Guid IdRubrique;
            public decimal Base;
            public decimal ValeurSalariale;
            public decimal ValeurPatronale;
            public decimal TauxSalarial;
            public decimal TauxPatronal;
            public decimal? Nombre;
            public decimal? Assiette;
            public string IDContrat;
            public Guid? IdCaisse;
            public PeriodiciteEnum Periodicite;
            public short Indice;
            public UbiDate DateDebutRattachement;
            public UbiDate DateFinRattachement;
            public bool RegularisationTauxCotisation;
            public bool RegularisationTauxApplicable;
            public string CodeCtp;
            public string CodeInseeCommune;
            internal Guid? IdInfosDUCS;


            /// <summary>
            /// Nombre and Assiette start at zero rather than null.
            /// </summary>
            public ValeursBulletinRubrique()
            {
                IdRubrique = Guid.Empty;
                Nombre = default(decimal);
                Assiette = default(decimal);
            }
            
            /// <summary>
            /// The zero defaults are then overwritten by the source values, so Nombre and Assiette
            /// can end up null here. IdInfosDUCS is set only when a DUCS suffix is supplied.
            /// </summary>
            public ValeursBulletinRubrique(IBulletinRubrique bulletinRubrique, ISuffixeBulletinRubriqueDUCS suffixeBulletinRubriqueDUCS)
            {
                IdRubrique = Guid.Empty;
                Nombre = default(decimal);
                Assiette = default(decimal);

                IdRubrique = bulletinRubrique.IdRubrique;
                Base = bulletinRubrique.Base;
                ValeurSalariale = bulletinRubrique.ValeurSalariale;
                ValeurPatronale = bulletinRubrique.ValeurPatronale;
                TauxSalarial = bulletinRubrique.TauxSalarial;
                TauxPatronal = bulletinRubrique.TauxPatronal;
                Nombre = bulletinRubrique.Nombre;
                Assiette = bulletinRubrique.DS_Assiette;
                IDContrat = bulletinRubrique.IDContratDADSU;
                IdCaisse = bulletinRubrique.IdCaisseDADSU;
                Periodicite = bulletinRubrique.DS_Periodicite;
                Indice = bulletinRubrique.Indice;
                DateDebutRattachement = bulletinRubrique.DateDebutRattachement;
                DateFinRattachement = bulletinRubrique.DateFinRattachement;
                RegularisationTauxCotisation = bulletinRubrique.RegularisationTauxCotisation;
                RegularisationTauxApplicable = bulletinRubrique.RegularisationTauxApplicable;
                CodeCtp = bulletinRubrique.DS_CodeCtp;
                CodeInseeCommune = bulletinRubrique.DS_CodeInseeCommune;
                if(suffixeBulletinRubriqueDUCS != null)
                {
                    IdInfosDUCS = suffixeBulletinRubriqueDUCS.InstanceId;
                }
            }
        }

        /// <summary>
        /// Bit flags naming rubric amounts; values combine, so Base with TauxSalarial gives 3, and
        /// NonRenseigne (0) means none.
        /// </summary>
        [Flags]
        internal enum ElementInfoDucsRubrique
        {
            NonRenseigne = 0,
            Base = 1,
            TauxSalarial = 2,
            ValeurSalariale = 4,
            TauxPatronal = 8,
            ValeurPatronale = 16,
            Nombre = 32,
            Assiette = 64
        }

        /// <summary>
        /// Exposes two parallel sets of DUCS rubric settings, the second marked with the suffix 2,
        /// plus a further provider reached through InfoDucsRubriqueSwitchCodeCtp.
        /// </summary>
        internal interface IInfoDucsRubriqueProvider
        {
            ElementInfoDucsRubrique ElementsPlafonne { get; }
            ElementInfoDucsRubrique ElementsDeplafonne { get; }
            ElementInfoDucsRubrique ElementsTaux { get; }
            string CodeInsee { get; }
            SensEnum SensRubrique { get; }
            bool CumulAssiette1 { get; }
            bool ParametrageInterne { get; }
            bool ParametrageDoubleCodeCTP { get; }
            string CodeCTP2 { get; }
            ElementInfoDucsRubrique ElementsPlafonne2 { get; }
            ElementInfoDucsRubrique ElementsDeplafonne2 { get; }
            ElementInfoDucsRubrique ElementsTaux2 { get; }
            string CodeInsee2 { get; }
            SensEnum SensRubrique2 { get; }
            bool CumulAssiette2 { get; }
            IInfoDucsRubriqueProvider InfoDucsRubriqueSwitchCodeCtp { get; }
        }

        public enum FiltreEnum
        {
            Envoyees,
            Encours,
            Toutes,
            Aucune,
            Taches,
        }

        /// <summary>
        /// Fonctionnement restrictif de la classe pour respecter les rubriques, variables et keybulletins regroupées entre bulletins
        /// </summary>
        [Serializable]
        public class LigneBulletinRubrique : IComparable<LigneBulletinRubrique>
        {
            /// <summary>
            /// Pairs one key with the list of rubric values filed under it. The Valeurs list is
            /// handed out and replaced by reference, so additions through
            /// ListeBulletinsRubriques.Add land directly in this line.
            /// </summary>
            private List<ValeursBulletinRubrique> _valeurs;

            public KeyBulletin Key { get; }

            public List<ValeursBulletinRubrique> Valeurs
            {
                get { return this._valeurs; }
                set { this._valeurs = value; }
            }

            public List<ValeursBulletinRubrique> FindAll(Predicate<ValeursBulletinRubrique> match)
            {
                return this._valeurs.FindAll(match);
            }

            public bool Contains(ValeursBulletinRubrique item)
            {
                return this._valeurs.Contains(item);
            }

            public LigneBulletinRubrique(KeyBulletin key, List<ValeursBulletinRubrique> valeurs)
            {
                this.Key = key;
                this._valeurs = valeurs;
            }


            /// <summary>
            /// Line order is key order, which List.Sort uses on ListeBulletinsRubriques.
            /// </summary>
            public int CompareTo(LigneBulletinRubrique other)
            {
                return this.Key.CompareTo(other.Key);
            }
        }

        /// <summary>
        /// List of key lines used like a dictionary whose lookups match the key instance; each
        /// lookup scans all lines, so cost grows with the number of keys. Callers must reuse the
        /// same KeyBulletin object to reach an existing line.
        /// </summary>
        [Serializable]
        public class ListeBulletinsRubriques : List<LigneBulletinRubrique>
        {
            public ListeBulletinsRubriques()
            {
            }

            public List<KeyBulletin> Keys
            {
                get
                {
                    // Built anew on each call, in the current line order.
                    var result = new List<KeyBulletin>();
                    foreach (var ligne in this)
                    {
                        result.Add(ligne.Key);
                    }

                    return result;
                }
            }

            /// <summary>
            /// Recherche la sous liste associée à la keyBulletin
            /// </summary>
            public bool TryGetValue(KeyBulletin key, out List<ValeursBulletinRubrique> value)
            {
                // Matches the key by instance and returns the line's live list, so changes to it
                // change the line.
                var ligne = this.Find(delegate (LigneBulletinRubrique item) { return item.Key == key; });
                if (ligne != null)
                {
                    value = ligne.Valeurs;
                    return true;
                }
                value = null;
                return false;
            }

            /// <summary>
            /// Alimente la liste interne, attention bien vérifier avant ajout qu'une ligne avec la même keyBulletin n'existe pas
            /// </summary>
            public void Add(KeyBulletin key, List<ValeursBulletinRubrique> value)
            {
                // Replaces the values of an existing line for the same key instance, otherwise
                // appends a new line; it never merges two lists.
                var liste = this.Find(delegate (LigneBulletinRubrique item) { return item.Key == key; });
                if (liste != null)
                {
                    // actualise la valeur sur la ligne correspondant
                    liste.Valeurs = value;
                }
                else
                {
                    // ajoute une nouvelle ligne
                    this.Add(new LigneBulletinRubrique(key, value));
                }
            }

            public ValeursBulletinRubrique Add(KeyBulletin key, IBulletinRubrique bulletinRubrique, ISuffixeBulletinRubriqueDUCS suffixeBulletinRubriqueDUCS)
            {
                // cherche une liste existante correspondant à la KeyBulletin en cours
                List<ValeursBulletinRubrique> liste;
                // A missing line is created first, so the value always lands in exactly one line;
                // the new value is returned so the caller can hold on to it.
                if (!this.TryGetValue(key, out liste))
                {
                    // sinon ajoute une nouvelle ligne de type KeyBulletin
                    liste = new List<ValeursBulletinRubrique>();
                    this.Add(new LigneBulletinRubrique(key, liste));
                }

                // dans les 2 cas crée une nouvelle valeur et on l'ajoute à la liste associée à la KeyBulletin nouvelle ou existante
                var result = new ValeursBulletinRubrique(bulletinRubrique, suffixeBulletinRubriqueDUCS);
                liste.Add(result);

                return result;
            }

            /// <summary>
            /// Retourne la liste des valeurs de la décl comprises dans les périodes passées en paramètre 
            /// </summary>
            public List<ValeursBulletinRubrique> FindAllRubriqueBetween(Guid idRubrique, UbiDate dateDebut, UbiDate dateFin, bool bulletinsCouvrentPeriode)
            {
                // Gathers, line by line in current order, the values with the given rubric id
                // whose key passes BulletinEstDansPeriode with the same covering rule.
                var result = new List<ValeursBulletinRubrique>();
                foreach (var ligne in this)
                {
                    var key = ligne.Key;
                    // Si l'on trouve une ligne dans la période
                    if (DeclarationsHelper.BulletinEstDansPeriode(key, dateDebut, dateFin, bulletinsCouvrentPeriode))
                    {
                        result.AddRange(ligne.FindAll(delegate (ValeursBulletinRubrique item)
                        {
                            return item.IdRubrique == idRubrique;
                        }));
                    }
                }

                return result;
            }

            /// <summary>
            /// Retourne la KeyBulletin associée à une ValeursBulletinRubrique avec 1 seule liste interne par valeurKey
            /// </summary>
            public KeyBulletin GetKeyBulletin(ValeursBulletinRubrique bulletinRubrique)
            {
                // Finds a value by instance, since ValeursBulletinRubrique does not override
                // Equals, and returns the key of the first line holding it, or null.
                foreach (var ligne in this)
                {
                    if (ligne.Contains(bulletinRubrique))
                    {
                        return ligne.Key;
                    }
                }
                return null;
            }

            /// <summary>
            /// Filtre les bulletins portant une géomtrie donnée sur les KeyBulletins restantes
            /// </summary>
            public ListeBulletinsRubriques FindByKey(KeyBulletin key)
            {
                // Returns a new list holding the matching line object itself, not a copy, so edits
                // through the result reach this list; an unknown key gives an empty list.
                ListeBulletinsRubriques result = new ListeBulletinsRubriques();
                var ligneTrouve = this.Find(delegate(LigneBulletinRubrique item) {return item.Key == key;});
                if (ligneTrouve != null)
                {
                    result.Add(ligneTrouve);
                }

                return result;
            }
        }

        /// <summary>
        /// Copy of one payslip variable's numeric value and rattachement dates.
        /// </summary>
        [Serializable]
        public class ValeursBulletinVariable
        {
            public Guid IdVariable = Guid.Empty;
            public decimal Valeur;
            public UbiDate DateDebutRattachement;
            public UbiDate DateFinRattachement;

            public ValeursBulletinVariable()
            {
            }

            public ValeursBulletinVariable(IBulletinVariable bulletinVariable)
            {
                IdVariable = bulletinVariable.IdVariable;

                // Only a non-null value of decimal domain is read; anything else, including a null
                // decimal, becomes 0, so a missing value and a real zero look the same downstream.
                var val = bulletinVariable.Valeur != null && bulletinVariable.Valeur.Value != null &&
                          bulletinVariable.Valeur.DomainDescriptor.DomainType == UbiDomainDescriptorObject.DomainTypeEnum.Decimal
                    ? bulletinVariable.Valeur.AsNullableDecimal
                    : default(decimal);
                if (val != null)
                {
                    Valeur = (decimal)val;
                }
                else
                {
                    Valeur = default(decimal);
                }

                DateDebutRattachement = bulletinVariable.DateDebutRattachement;
                DateFinRattachement = bulletinVariable.DateFinRattachement;
            }
        }

        /// <summary>
        /// Same line shape as for rubrics, holding variable values.
        /// </summary>
        [Serializable]
        public class LigneBulletinVariable : IComparable<LigneBulletinVariable>
        {
            private List<ValeursBulletinVariable> _valeurs;

            public KeyBulletin Key { get; }

            public List<ValeursBulletinVariable> Valeurs
            {
                get { return this._valeurs; }
                set { this._valeurs = value; }
            }

            public List<ValeursBulletinVariable> FindAll(Predicate<ValeursBulletinVariable> match)
            {
                return this._valeurs.FindAll(match);
            }

            public bool Contains(ValeursBulletinVariable item)
            {
                return this._valeurs.Contains(item);
            }

            public LigneBulletinVariable(KeyBulletin key, List<ValeursBulletinVariable> valeurs)
            {
                this.Key = key;
                this._valeurs = valeurs;
            }

            public int CompareTo(LigneBulletinVariable other)
            {
                return this.Key.CompareTo(other.Key);
            }
        }

        /// <summary>
        /// Variable counterpart of ListeBulletinsRubriques, with the same lookups by key instance
        /// and linear scans.
        /// </summary>
        [Serializable]
        public class ListeBulletinsVariables : List<LigneBulletinVariable>
        {
            public ListeBulletinsVariables()
            {
            }


            public List<KeyBulletin> Keys
            {
                get
                {
                    var result = new List<KeyBulletin>();
                    foreach (var ligne in this)
                    {
                        result.Add(ligne.Key);
                    }

                    return result;
                }
            }

            /// <summary>
            /// Recherche la sous liste associée à la keyBulletin
            /// </summary>
            public bool TryGetValue(KeyBulletin key, out List<ValeursBulletinVariable> value)
            {
                // Instance match on the key; the list returned is the line's own.
                var ligne = this.Find(delegate (LigneBulletinVariable item) { return item.Key == key; });
                if (ligne != null)
                {
                    value = ligne.Valeurs;
                    return true;
                }
                value = null;
                return false;
            }

            /// <summary>
            /// Alimente la liste interne, attention bien vérifier avant ajout qu'une ligne avec la même keyBulletin n'existe pas
            /// </summary>
            public void Add(KeyBulletin key, List<ValeursBulletinVariable> value)
            {
                var liste = this.Find(delegate (LigneBulletinVariable item) { return item.Key == key; });
                if (liste != null)
                {
                    // actualise la valeur sur la ligne correspondant
                    liste.Valeurs = value;
                }
                else
                {
                    // ajoute une nouvelle ligne
                    this.Add(new LigneBulletinVariable(key, value));
                }
            }

            public void Add(KeyBulletin key, IBulletinVariable bulletinVariable)
            {
                // cherche une liste existante correspondant à la KeyBulletin en cours
                if (!this.TryGetValue(key, out List<ValeursBulletinVariable> liste))
                {
                    // sinon ajoute une nouvelle ligne de type KeyBulletin
                    liste = new List<ValeursBulletinVariable>();
                    // Goes through the replacing Add; no line exists for this key here, so a new
                    // line is appended and the fresh list is then filled.
                    this.Add(key, liste);
                }

                liste.Add(new ValeursBulletinVariable(bulletinVariable));
            }

            /// <summary>
            /// Retourne la liste des valeurs de la décl comprises dans les périodes passées en paramètre 
            /// </summary>
            public List<ValeursBulletinVariable> FindAllVariableBetween(Guid idVariable, UbiDate dateDebut, UbiDate dateFin, bool bulletinsCouvrentPeriode)
            {
                // Same period filter as FindAllRubriqueBetween, selecting by variable id.
                var result = new List<ValeursBulletinVariable>();
                foreach (var ligne in this)
                {
                    var key = ligne.Key;
                    // Si l'on trouve une ligne dans la période
                    if (DeclarationsHelper.BulletinEstDansPeriode(key, dateDebut, dateFin, bulletinsCouvrentPeriode))
                    {
                        result.AddRange(ligne.FindAll(delegate (ValeursBulletinVariable item)
                        {
                            return item.IdVariable == idVariable;
                        }));
                    }
                }
                return result;
            }

            /// <summary>
            /// Retourne la KeyBulletin associée à une ValeursBulletinVariable avec 1 seule liste interne par valeurKey
            /// </summary>
            public KeyBulletin GetKeyBulletin(ValeursBulletinVariable bulletinVariable)
            {
                // Instance search for the value; the first line holding it wins.
                foreach (var ligne in this)
                {
                    if (ligne.Contains(bulletinVariable))
                    {
                        return ligne.Key;
                    }
                }

                return null;
            }

            /// <summary>
            /// Filtre les bulletins portant une géomtrie donnée sur les KeyBulletins restantes
            /// </summary>
            public ListeBulletinsVariables FindByKey(KeyBulletin key)
            {
                // Shares the found line object with this list rather than copying it.
                var result = new ListeBulletinsVariables();
                var ligneTrouve = this.Find(delegate (LigneBulletinVariable item) { return item.Key == key; });
                if (ligneTrouve != null)
                {
                    result.Add(ligneTrouve);
                }
                return result;
            }
        }

        /// <summary>
        /// Contract ids of one key; the list is shared by reference with ListeBulletinsIdContrats.
        /// </summary>
        [Serializable]
        public class LigneBulletinIdContrat
        {
            private List<string> _valeurs;

            public KeyBulletin Key { get; }

            public List<string> Valeurs
            {
                get { return this._valeurs; }
                set { this._valeurs = value; }
            }

            public bool Contains(string item)
            {
                return this._valeurs.Contains(item);
            }


            public LigneBulletinIdContrat(KeyBulletin key, List<string> valeurs)
            {
                this.Key = key;
                this._valeurs = valeurs;
            }
        }

        /// <summary>
        /// Contract ids per key instance, each id kept once per key.
        /// </summary>
        [Serializable]
        public class ListeBulletinsIdContrats : List<LigneBulletinIdContrat>
        {
            public ListeBulletinsIdContrats()
            {
            }

            /// <summary>
            /// Recherche la sous liste associée à la keyBulletin
            /// </summary>
            public bool TryGetValue(KeyBulletin key, out List<string> value)
            {
                var ligne = this.Find(delegate (LigneBulletinIdContrat item) { return item.Key == key; });
                if (ligne != null)
                {
                    value = ligne.Valeurs;
                    return true;
                }
                value = null;
                return false;
            }

            /// <summary>
            /// Alimente la liste interne, attention bien vérifier avant ajout qu'une ligne avec la même keyBulletin n'existe pas
            /// </summary>
            public void Add(KeyBulletin key, string idContrat)
            {
                // cherche la liste des contrats associée à la KeyBulletin
                List<string> liste;
                // An unseen key instance gets a new line; within a line ids compare as strings, so
                // each id is stored once.
                if (!this.TryGetValue(key, out liste))
                {
                    // sinon ajoute une nouvelle ligne de type KeyBulletin
                    liste = new List<string>();
                    this.Add(new LigneBulletinIdContrat(key, liste));
                }
                // dans les 2 cas on retient le contrat s'il n'est pas déjà rajouté
                if (!liste.Contains(idContrat))
                {
                    liste.Add(idContrat);
                }
            }

            /// <summary>
            /// Retourne liste des clefs bulletin associées à un IdContrat par recherche des linebulletin contenant l'idContrat
            /// </summary>
            public List<KeyBulletin> FindAllBulletinByIdContrat(string idContrat)
            {
                // Keys of every line holding the id, in line order; an id found on several
                // payslips returns several keys.
                var result = new List<KeyBulletin>();

                foreach (var ligne in this)
                {
                    if (ligne.Contains(idContrat))
                    {
                        result.Add(ligne.Key);
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Caisse ids of one key; the list is shared by reference with ListeBulletinsIdCaisses.
        /// </summary>
        [Serializable]
        public class LigneBulletinIdCaisse
        {
            private List<Guid> _valeurs;

            public KeyBulletin Key { get; }

            public List<Guid> Valeurs
            {
                get { return this._valeurs; }
                set { this._valeurs = value; }
            }

            public bool Contains(Guid item)
            {
                return this._valeurs.Contains(item);
            }


            public LigneBulletinIdCaisse(KeyBulletin key, List<Guid> valeurs)
            {
                this.Key = key;
                this._valeurs = valeurs;
            }
        }

        /// <summary>
        /// Caisse ids per key instance, each stored once per key.
        /// </summary>
        [Serializable]
        public class ListeBulletinsIdCaisses : List<LigneBulletinIdCaisse>
        {
            public ListeBulletinsIdCaisses()
            {
            }

            /// <summary>
            /// Recherche la sous liste associée à la keyBulletin
            /// </summary>
            public bool TryGetValue(KeyBulletin key, out List<Guid> value)
            {
                var ligne = this.Find(delegate (LigneBulletinIdCaisse item) { return item.Key == key; });
                if (ligne != null)
                {
                    value = ligne.Valeurs;
                    return true;
                }
                value = null;
                return false;
            }

            /// <summary>
            /// Alimente la liste interne, attention bien vérifier avant ajout qu'une ligne idCaisse n'existe pas
            /// </summary>
            public void Add(KeyBulletin key, Guid idCaisse)
            {
                // cherche la liste des caisses associée à la KeyBulletin
                List<Guid> liste;
                // Adds a line for an unseen key instance, then appends the caisse if that line
                // does not already hold it.
                if (!this.TryGetValue(key, out liste))
                {
                    // sinon ajoute une nouvelle ligne de type KeyBulletin
                    liste = new List<Guid>();
                    this.Add(new LigneBulletinIdCaisse(key, liste));
                }
                // dans les 2 cas on retient la caisse si elle n'est pas déjà rajoutée
                if (!liste.Contains(idCaisse))
                {
                    liste.Add(idCaisse);
                }
            }

            internal bool Contains(Guid idCaisse, UbiDate dateDebut, UbiDate dateFin)
            {
                // True when any key holding the caisse passes BulletinEstDansPeriode in
                // non-covering mode, that is its end date lies inside the period, or it covers the
                // period when both bounds compare equal.
                foreach (var line in this)
                {
                    if (line.Contains(idCaisse))
                    {
                        var key = line.Key;
                        if (DeclarationsHelper.BulletinEstDansPeriode(key, dateDebut, dateFin, false))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Date range with a sort order on end date, then start date.
        /// </summary>
        [Serializable]
        public class Periode : IComparable<Periode>
        {
            private UbiDate _debutPeriode;

            private UbiDate _finPeriode;

            public UbiDate DebutPeriode
            {
                get { return this._debutPeriode; }
                set { this._debutPeriode = value; }
            }

            public UbiDate FinPeriode
            {
                get { return this._finPeriode; }
                set { this._finPeriode = value; }
            }

            public Periode()
            {
            }

            public Periode(UbiDate debutPeriode, UbiDate finPeriode)
            {
                this._debutPeriode = debutPeriode;
                this._finPeriode = finPeriode;
            }

            public int CompareTo(Periode other)
            {
                // The start date breaks ties only when the end dates compare equal.
                var result = PaieOutils.CompareNullableProperty(FinPeriode, other.FinPeriode);
                if (result == 0)
                {
                    result = PaieOutils.CompareNullableProperty(this.DebutPeriode, other.DebutPeriode);
                }

                return result;
            }
        }

        /// <summary>
        /// Disposable lock on a declaration for one treatment type and client, meant for a using
        /// block: the constructor tries to lock, OK reports the outcome, and Dispose releases only
        /// a lock this instance took. Without a declaration id or with an empty client id nothing
        /// is locked and OK is true.
        /// </summary>
        public class Blocage : IDisposable
        {
            private TypeTraitementPourBlocageEnum _typeTraitement;

            private Guid _idDeclaration;

            private readonly Guid _idClient;

            private readonly IPaieMainManager _mainManager;

            public bool OK { get; private set; }

            /// <summary>
            /// User message naming the blocked action from the treatment type, shown when OK is
            /// false.
            /// </summary>
            public string Message
            {
                get
                {
                    string action = null;
                    switch (_typeTraitement)
                    {
                        case TypeTraitementPourBlocageEnum.DADSU_ActualisationTotale:
                        case TypeTraitementPourBlocageEnum.DADSU_ActualisationSalaries:
                        case TypeTraitementPourBlocageEnum.DSN_ActualisationTotale:
                        case TypeTraitementPourBlocageEnum.DSN_ActualisationSalaries:
                        case TypeTraitementPourBlocageEnum.CICE_Actualisation:
                            action = "d'actualiser";
                            break;

                        case TypeTraitementPourBlocageEnum.DADSU_RecalculMontants:
                        case TypeTraitementPourBlocageEnum.DSN_RecalculMontants:
                            action = "de recalculer les montants de";
                            break;

                        case TypeTraitementPourBlocageEnum.DADSU_Generation:
                        case TypeTraitementPourBlocageEnum.DSN_Generation:
                        case TypeTraitementPourBlocageEnum.CICE_Generation:
                            action = "de régénérer";
                            break;

                        case TypeTraitementPourBlocageEnum.DADSU_Annule:
                        case TypeTraitementPourBlocageEnum.DSN_Annule:
                            action = "d'annuler";
                            break;

                        case TypeTraitementPourBlocageEnum.DADSU_AnnuleRemplace:
                        case TypeTraitementPourBlocageEnum.DSN_AnnuleRemplace:
                            action = "d'annuler et remplacer";
                            break;

                        case TypeTraitementPourBlocageEnum.DADSU_Modification:
                        case TypeTraitementPourBlocageEnum.DSN_Modification:
                            action = "de modifier";
                            break;

                        case TypeTraitementPourBlocageEnum.DADSU_Impression:
                        case TypeTraitementPourBlocageEnum.DSN_Impression:
                        case TypeTraitementPourBlocageEnum.CICE_Impression:
                            action = "d'imprimer";
                            break;

                        case TypeTraitementPourBlocageEnum.DADSU_Suppression:
                        case TypeTraitementPourBlocageEnum.DSN_Suppression:
                        case TypeTraitementPourBlocageEnum.CICE_Suppression:
                            action = "de supprimer";
                            break;

                        case TypeTraitementPourBlocageEnum.DADSU_Controle:
                        case TypeTraitementPourBlocageEnum.DSN_Controle:
                            action = "de contrôler";
                            break;

                        case TypeTraitementPourBlocageEnum.DADSU_Envoi:
                        case TypeTraitementPourBlocageEnum.DSN_Envoi:
                            action = "d'envoyer";
                            break;

                        case TypeTraitementPourBlocageEnum.CICE_Chargement:
                            action = "de charger";
                            break;

                        case TypeTraitementPourBlocageEnum.CICE_Sauvegarde:
                            action = "d'enregistrer";
                            break;

                        case TypeTraitementPourBlocageEnum.DSN_Exclure :
                            action = "d'exclure";
                            break;

                        case TypeTraitementPourBlocageEnum.DSN_Inclure :
                            action = "d'inclure";
                            break;
                    }

                    return "Impossible " + action + " la déclaration, elle est en cours d'utilisation.";
                }
            }

            /// <summary>
            /// Without a declaration id the constructor stops before storing the client id, so
            /// _idClient stays empty and Echange on such an instance returns true without locking.
            /// With an empty client id the declaration id is not stored, so Dispose has nothing to
            /// release.
            /// </summary>
            private Blocage(TypeTraitementPourBlocageEnum typeTraitement, Guid? idDeclaration, Guid idClient, IPaieMainManager mainManager)
            {
                if (!idDeclaration.HasValue)
                {
                    _idDeclaration = Guid.Empty;
                    this.OK = true;
                    return;
                }

                _idClient = idClient;
                if (idClient == Guid.Empty)
                {
                    this.OK = true;
                    return;
                }

                _typeTraitement = typeTraitement;
                _idDeclaration = idDeclaration.Value;
                _mainManager = mainManager;
                // OK carries the manager's answer; a refused lock leaves OK false and Dispose will
                // not release it.
                this.OK = _mainManager.DeclarationsManager.BloqueTraitement(_typeTraitement, _idDeclaration, _idClient);
            }

            public void Dispose()
            {
                // Releases through DebloqueCourant, so disposal and Echange share the same
                // conditions.
                DebloqueCourant();
            }

            private void DebloqueCourant()
            {
                // Nothing is released without a declaration, without a client, or when the lock
                // was refused.
                if (_idDeclaration == Guid.Empty)
                {
                    return;
                }

                if (_idClient == Guid.Empty)
                {
                    return;
                }

                if (this.OK)
                {
                    _mainManager.DeclarationsManager.DebloqueTraitement(_typeTraitement, _idDeclaration, _idClient);
                }
            }

            /// <summary>
            /// Moves the lock to another declaration. With no client there are no locks, so it
            /// succeeds at once; the same declaration is kept as is. Otherwise the new declaration
            /// is locked first and the old one released only after success, so the client is never
            /// left holding neither; on refusal it returns false and keeps the current declaration
            /// and OK.
            /// </summary>
            internal bool Echange(TypeTraitementPourBlocageEnum typeTraitement, Guid idDeclarationSuivante, IPaieMainManager mainManager)
            {
                if (_idClient == Guid.Empty)
                {
                    return true;
                }

                if (idDeclarationSuivante == _idDeclaration)
                {
                    return true;
                }

                _typeTraitement = typeTraitement;
                if (mainManager.DeclarationsManager.BloqueTraitement(typeTraitement, idDeclarationSuivante, _idClient))
                {
                    DebloqueCourant();
                    _idDeclaration = idDeclarationSuivante;
                    this.OK = true;
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Client-side lock: the client id comes from GetClientIDPourBlocage, so outside proxy
            /// mode this takes no lock and OK is true.
            /// </summary>
            public static Blocage NewBlocagePosteClient(TypeTraitementPourBlocageEnum typeTraitement, Guid? idDeclaration, IPaieMainManager mainManager)
            {
                return new Blocage(typeTraitement, idDeclaration, GetClientIDPourBlocage(mainManager), mainManager);
            }

            /// <summary>
            /// Server-side lock on behalf of an explicit client id.
            /// </summary>
            public static Blocage NewBlocagePosteServeur(TypeTraitementPourBlocageEnum typeTraitement, Guid? idDeclaration, Guid idClient, IPaieMainManager mainManager)
            {
                return new Blocage(typeTraitement, idDeclaration, idClient, mainManager);
            }
        }

        /// <summary>
        /// Wraps one line of a declaration calcul: the calcul itself or its regularisation
        /// counterpart, plus an association to a cumul, cumul variable, rubric, variable, their
        /// regularisation forms or a sub-calcul. Getters test the associations in a fixed order and
        /// answer from the first non-null one, while most setters write to every non-null one.
        /// DateDebut, DateFin, ValeurCalculee and the employee fields are plain values set by
        /// callers.
        /// </summary>
        [Serializable]
        public class ElementCalculDonnee
        {
            private readonly ICalculDonnee _calculDonnee;
            private readonly ICalculDonneeRegularisation _calculDonneeRegularisation;
            private IAssociationCalculDonneeCumul _associationCalculDonneeCumul;
            private IAssociationCalculDonneeRubrique _associationCalculDonneeRubrique;
            private IAssociationCalculDonneeRubriqueRegularisation _associationCalculDonneeRubriqueRegularisation;
            private IAssociationCalculDonneeVariable _associationCalculDonneeVariable;
            private IAssociationCalculDonneeVariableRegularisation _associationCalculDonneeVariableRegularisation;
            private IAssociationCalculDonneeCumulVariable _associationCalculDonneeCumulVariable;
            private IAssociationCalculDonneeSousCalculDonnee _associationCalculDonneeSousCalculDonnee;
            private ICumul _cumul;
            private ICumulVariable _cumulVariable;
            private IRubrique _rubrique;
            private IVariable _variable;
            private ICalculDonnee _sousCalculDonnee;
            private UbiDate _dateDebut;
            private UbiDate _dateFin;
            private decimal _valeurCalculee;
            private string _codeSalarie;
            private string _nomSalarie;
            private string _prenomSalarie;

            /// <summary>
            /// The manager comes from the regularisation calcul when no plain calcul was given; the
            /// Code setter needs it to resolve codes.
            /// </summary>
            private IPaieMainManager _paieMainManager
            {
                get 
                {
                    if (_calculDonnee == null)
                    {
                        return _calculDonneeRegularisation.MainManager;
                    }

                    return _calculDonnee.MainManager;
                }
            }

            /// <summary>
            /// Elements built this way have no regularisation calcul.
            /// </summary>
            public ElementCalculDonnee(ICalculDonnee calculDonnee)
            {
                _calculDonnee = calculDonnee;
            }

            /// <summary>
            /// Elements built this way have no plain calcul, so reading CodeCalcul or LibelleCalcul
            /// on them throws NullReferenceException.
            /// </summary>
            public ElementCalculDonnee(ICalculDonneeRegularisation calculDonneeRegularisation)
            {
                _calculDonneeRegularisation = calculDonneeRegularisation;
            }

            #region Association une seule peut être retournée
            /// <summary>
            /// Associations are plain settable references; nothing here stops several being set at
            /// once, in which case the getters below use the first in their order.
            /// </summary>
            public IAssociationCalculDonneeCumul AssociationCalculDonneeCumul
            {
                get { return _associationCalculDonneeCumul; }
                set { _associationCalculDonneeCumul = value; }
            }

            public IAssociationCalculDonneeRubrique AssociationCalculDonneeRubrique
            {
                get { return _associationCalculDonneeRubrique; }
                set { _associationCalculDonneeRubrique = value; }
            }

            public IAssociationCalculDonneeRubriqueRegularisation AssociationCalculDonneeRubriqueRegularisation
            {
                get { return _associationCalculDonneeRubriqueRegularisation; }
                set { _associationCalculDonneeRubriqueRegularisation = value; }
            }

            public IAssociationCalculDonneeVariable AssociationCalculDonneeVariable
            {
                get { return _associationCalculDonneeVariable; }
                set { _associationCalculDonneeVariable = value; }
            }

            public IAssociationCalculDonneeVariableRegularisation AssociationCalculDonneeVariableRegularisation
            {
                get { return _associationCalculDonneeVariableRegularisation; }
                set { _associationCalculDonneeVariableRegularisation = value; }
            }

            public IAssociationCalculDonneeCumulVariable AssociationCalculDonneeCumulVariable
            {
                get { return _associationCalculDonneeCumulVariable; }
                set { _associationCalculDonneeCumulVariable = value; }
            }

            public IAssociationCalculDonneeSousCalculDonnee AssociationCalculDonneeSousCalculDonnee
            {
                get { return _associationCalculDonneeSousCalculDonnee; }
                set { _associationCalculDonneeSousCalculDonnee = value; }
            }
            #endregion

            #region Propriétés privées
            internal ICumul Cumul
            {
                get
                {
                    // Loaded lazily from the cumul association and kept until the Code setter
                    // replaces it; reading it with no cumul association throws
                    // NullReferenceException.
                    if (_cumul == null)
                    {
                        _cumul = this.AssociationCalculDonneeCumul.Cumul;
                    }

                    return _cumul;
                }
            }

            internal ICumulVariable CumulVariable
            {
                get
                {
                    if (_cumulVariable == null)
                    {
                        // Same lazy load as Cumul, from the cumul-variable association.
                        _cumulVariable = this.AssociationCalculDonneeCumulVariable.CumulVariable;
                    }

                    return _cumulVariable;
                }
            }

            internal IRubrique Rubrique
            {
                get
                {
                    // The rubric association is preferred over the regularisation one; with
                    // neither, the field stays null and the lookup is retried on the next read.
                    if (_rubrique == null)
                    {
                        if (this.AssociationCalculDonneeRubrique != null)
                        {
                            _rubrique = this.AssociationCalculDonneeRubrique.Rubrique;
                        }
                        else if (this.AssociationCalculDonneeRubriqueRegularisation != null)
                        {
                            _rubrique = this.AssociationCalculDonneeRubriqueRegularisation.Rubrique;
                        }
                    }

                    return _rubrique;
                }
            }

            internal IVariable Variable
            {
                get
                {
                    // Same rule for variables: plain association first, then the regularisation
                    // one.
                    if (_variable == null)
                    {
                        if (this.AssociationCalculDonneeVariable != null)
                        {
                            _variable = this.AssociationCalculDonneeVariable.Variable;
                        }

                        else if (this.AssociationCalculDonneeVariableRegularisation != null)
                        {
                            _variable = this.AssociationCalculDonneeVariableRegularisation.Variable;
                        }
                    }

                    return _variable;
                }
            }

            internal ICalculDonnee SousCalculDonnee
            {
                get
                {
                    // Loaded from the sub-calcul association on first use, which must exist by
                    // then.
                    if (_sousCalculDonnee == null)
                    {
                        _sousCalculDonnee = this.AssociationCalculDonneeSousCalculDonnee.SousCalculDonnee;
                    }

                    return _sousCalculDonnee;
                }
            }
            #endregion

            #region Propriétés publiques
            public string CodeCalcul
            {
                get
                {
                    // Reads the plain calcul, so it is only available on elements built from an
                    // ICalculDonnee.
                    return _calculDonnee.Code;
                }
            }

            public string LibelleCalcul
            {
                get
                {
                    return _calculDonnee.Libelle;
                }
            }

            public string Libelle
            {
                get
                {
                    // Label of the linked object, tested in the order cumul, cumul variable,
                    // rubric forms, variable forms, sub-calcul; null when the association exists
                    // but its object cannot be loaded, or when there is no association.
                    if (AssociationCalculDonneeCumul != null)
                    {
                        if (this.Cumul == null)
                        {
                            return null;
                        }

                        return this.Cumul.Libelle;
                    }

                    if (AssociationCalculDonneeCumulVariable != null)
                    {
                        if (this.CumulVariable == null)
                        {
                            return null;
                        }

                        return this.CumulVariable.Libelle;
                    }

                    if (AssociationCalculDonneeRubrique != null || AssociationCalculDonneeRubriqueRegularisation != null)
                    {
                        if (this.Rubrique == null)
                        {
                            return null;
                        }

                        return this.Rubrique.Libelle;
                    }

                    if (AssociationCalculDonneeVariable != null || AssociationCalculDonneeVariableRegularisation != null)
                    {
                        if (this.Variable == null)
                        {
                            return null;
                        }

                        return this.Variable.Libelle;
                    }

                    if (AssociationCalculDonneeVariable != null)
                    {
                        if (this.Variable == null)
                        {
                            return null;
                        }

                        return this.Variable.Libelle;
                    }

                    if (AssociationCalculDonneeSousCalculDonnee != null)
                    {
                        if (this.SousCalculDonnee == null)
                        {
                            return null;
                        }

                        return this.SousCalculDonnee.Libelle;
                    }

                    return null;
                }
            }

            public string Periodicite
            {
                get
                {
                    // Only the plain rubric association yields a periodicity label; periodicity
                    // Aucune, a missing rubric and every other association give null. Rubrics paid
                    // at term end get the suffix échue.
                    if (AssociationCalculDonneeRubrique != null)
                    {
                        if (Rubrique != null && Rubrique.Periodicite != PeriodiciteEnum.Aucune)
                        {
                            if (Rubrique.Versement == VersementEnum.ATermeEchu)
                            {
                                return Rubrique.Periodicite.GetLabelFromEnum() + " échue";
                            }

                            return Rubrique.Periodicite.GetLabelFromEnum();
                        }

                        return null;
                    }

                    return null;
                }
            }

            /// <summary>
            /// Renvoie quel est le sens de l'élément
            /// </summary>
            public AjoutEnum Sens
            {
                // Defaults to Addition when no association is set.
                get
                {
                    if (AssociationCalculDonneeCumul != null)
                    {
                        return AssociationCalculDonneeCumul.Sens;
                    }

                    if (AssociationCalculDonneeCumulVariable != null)
                    {
                        return AssociationCalculDonneeCumulVariable.Sens;
                    }

                    if (AssociationCalculDonneeRubrique != null)
                    {
                        return AssociationCalculDonneeRubrique.Sens;
                    }

                    if (AssociationCalculDonneeRubriqueRegularisation != null)
                    {
                        return AssociationCalculDonneeRubriqueRegularisation.Sens;
                    }

                    if (AssociationCalculDonneeVariable != null)
                    {
                        return AssociationCalculDonneeVariable.Sens;
                    }

                    if (AssociationCalculDonneeVariableRegularisation != null)
                    {
                        return AssociationCalculDonneeVariableRegularisation.Sens;
                    }

                    if (AssociationCalculDonneeSousCalculDonnee != null)
                    {
                        return AssociationCalculDonneeSousCalculDonnee.Sens;
                    }

                    return AjoutEnum.Addition;
                }

                set
                {
                    // The setter writes to every association present, not just the first.
                    if (AssociationCalculDonneeCumul != null)
                    {
                        AssociationCalculDonneeCumul.Sens = value;
                    }

                    if (AssociationCalculDonneeCumulVariable != null)
                    {
                        AssociationCalculDonneeCumulVariable.Sens = value;
                    }

                    if (AssociationCalculDonneeRubrique != null)
                    {
                        AssociationCalculDonneeRubrique.Sens = value;
                    }

                    if (AssociationCalculDonneeRubriqueRegularisation != null)
                    {
                        AssociationCalculDonneeRubriqueRegularisation.Sens = value;
                    }

                    if (AssociationCalculDonneeVariable != null)
                    {
                        AssociationCalculDonneeVariable.Sens = value;
                    }

                    if (AssociationCalculDonneeVariableRegularisation != null)
                    {
                        AssociationCalculDonneeVariableRegularisation.Sens = value;
                    }

                    if (AssociationCalculDonneeSousCalculDonnee != null)
                    {
                        AssociationCalculDonneeSousCalculDonnee.Sens = value;
                    }
                }
            }

            public TypeElementCalculDonneeEnum? ElementRubrique
            {
                get
                {
                    // Only the two rubric associations carry an element type; others return null.
                    if (AssociationCalculDonneeRubrique != null)
                    {
                        return AssociationCalculDonneeRubrique.Element;
                    }

                    if (AssociationCalculDonneeRubriqueRegularisation != null)
                    {
                        return AssociationCalculDonneeRubriqueRegularisation.Element;
                    }

                    return null;
                }

                set
                {
                    // A null value is ignored rather than cleared.
                    if (AssociationCalculDonneeRubrique != null && value.HasValue)
                    {
                        AssociationCalculDonneeRubrique.Element = value.Value;
                    }

                    if (AssociationCalculDonneeRubriqueRegularisation != null && value.HasValue)
                    {
                        AssociationCalculDonneeRubriqueRegularisation.Element = value.Value;
                    }
                }
            }

            public string Label
            {
                get
                {
                    // Built from the association objects directly, not from the cached Cumul or
                    // Rubrique; only cumul and rubric associations give a label, others give null.
                    if (AssociationCalculDonneeCumul != null)
                    {
                        return Sens.GetLabelFromEnum() + " Montant cumul \" " + AssociationCalculDonneeCumul.Cumul.Code +
                               " - " + AssociationCalculDonneeCumul.Cumul.Libelle + "\"";
                    }

                    if (AssociationCalculDonneeRubrique != null)
                    {
                        return Sens.GetLabelFromEnum() + " " + ElementRubrique.Value.GetLabelFromEnum() + " rubrique \" " + AssociationCalculDonneeRubrique.Rubrique.Code + " - " + AssociationCalculDonneeRubrique.Rubrique.Libelle + "\"";
                    }

                    if (AssociationCalculDonneeRubriqueRegularisation != null)
                    {
                        return Sens.GetLabelFromEnum() + " " + ElementRubrique.Value.GetLabelFromEnum() + " rubrique \" " + AssociationCalculDonneeRubriqueRegularisation.Rubrique.Code + " - " + AssociationCalculDonneeRubriqueRegularisation.Rubrique.Libelle + "\"";
                    }

                    return null;
                }
            }

            public Guid IdElement
            {
                get
                {
                    // Id of the linked object, used to match elements against rubric and variable
                    // ids when splitting regularisation keys and by ExistsElement; Guid.Empty when
                    // no association is set.
                    if (AssociationCalculDonneeCumul != null)
                    {
                        return AssociationCalculDonneeCumul.IdCumul;
                    }

                    if (AssociationCalculDonneeCumulVariable != null)
                    {
                        return AssociationCalculDonneeCumulVariable.IdCumulVariable;
                    }

                    if (AssociationCalculDonneeRubrique != null)
                    {
                        return AssociationCalculDonneeRubrique.IdRubrique;
                    }

                    if (AssociationCalculDonneeRubriqueRegularisation != null)
                    {
                        return AssociationCalculDonneeRubriqueRegularisation.IdRubrique;
                    }

                    if (AssociationCalculDonneeVariable != null)
                    {
                        return AssociationCalculDonneeVariable.IdVariable;
                    }

                    if (AssociationCalculDonneeVariableRegularisation != null)
                    {
                        return AssociationCalculDonneeVariableRegularisation.IdVariable;
                    }

                    if (AssociationCalculDonneeSousCalculDonnee != null)
                    {
                        return AssociationCalculDonneeSousCalculDonnee.IdSousCalculDonnee;
                    }

                    return Guid.Empty;
                }
            }

            public string Code
            {
                get
                {
                    // Code of the linked object; for variables it returns the AliasUnique.
                    if (AssociationCalculDonneeCumul != null)
                    {
                        if (this.Cumul == null)
                        {
                            return null;
                        }

                        return this.Cumul.Code;
                    }

                    if (AssociationCalculDonneeCumulVariable != null)
                    {
                        if (this.CumulVariable == null)
                        {
                            return null;
                        }

                        return this.CumulVariable.Code;
                    }

                    if (AssociationCalculDonneeRubrique != null || AssociationCalculDonneeRubriqueRegularisation != null)
                    {
                        if (this.Rubrique == null)
                        {
                            return null;
                        }

                        return this.Rubrique.Code;
                    }

                    if (AssociationCalculDonneeVariable != null || AssociationCalculDonneeVariableRegularisation != null)
                    {
                        if (this.Variable == null)
                        {
                            return null;
                        }

                        return this.Variable.AliasUnique;
                    }

                    if (AssociationCalculDonneeSousCalculDonnee != null)
                    {
                        if (this.SousCalculDonnee == null)
                        {
                            return null;
                        }

                        return this.SousCalculDonnee.Code;
                    }

                    return null;
                }

                set
                {
                    // Resolves the code for each association present and repoints it; an unknown
                    // code leaves that association and its cache unchanged without error.
                    // Variables are looked up by alias, sub-calculs through the declarations
                    // manager.
                    if (AssociationCalculDonneeCumul != null)
                    {
                        var cumul = _paieMainManager.PlanPaieManager.GetCumulBySK(value);
                        if (cumul != null)
                        {
                            _cumul = cumul;
                            AssociationCalculDonneeCumul.IdCumul = _cumul.InstanceId;
                        }
                    }

                    if (AssociationCalculDonneeCumulVariable != null)
                    {
                        var cumulVariable = _paieMainManager.PlanPaieManager.GetCumulVariableBySK(value);
                        if (cumulVariable != null)
                        {
                            _cumulVariable = cumulVariable;
                            AssociationCalculDonneeCumulVariable.IdCumulVariable = _cumulVariable.InstanceId;
                        }
                    }

                    if (AssociationCalculDonneeRubrique != null)
                    {
                        var rubrique = _paieMainManager.PlanPaieManager.GetRubriqueBySK(value);
                        if (rubrique != null)
                        {
                            _rubrique = rubrique;
                            AssociationCalculDonneeRubrique.IdRubrique = _rubrique.InstanceId;
                        }
                    }

                    if (AssociationCalculDonneeRubriqueRegularisation != null)
                    {
                        var rubrique = _paieMainManager.PlanPaieManager.GetRubriqueBySK(value);
                        if (rubrique != null)
                        {
                            _rubrique = rubrique;
                            AssociationCalculDonneeRubriqueRegularisation.IdRubrique = _rubrique.InstanceId;
                        }
                    }

                    if (AssociationCalculDonneeVariable != null)
                    {
                        var variable = _paieMainManager.PlanPaieManager.GetVariableByAliasUnique(value);
                        if (variable != null)
                        {
                            _variable = variable;
                            AssociationCalculDonneeVariable.IdVariable = _variable.InstanceId;
                        }
                    }

                    if (AssociationCalculDonneeVariableRegularisation != null)
                    {
                        var variable = _paieMainManager.PlanPaieManager.GetVariableByAliasUnique(value);
                        if (variable != null)
                        {
                            _variable = variable;
                            AssociationCalculDonneeVariableRegularisation.IdVariable = _variable.InstanceId;
                        }
                    }

                    if (AssociationCalculDonneeSousCalculDonnee != null)
                    {
                        var sousCalcul = _paieMainManager.DeclarationsManager.GetCalculDonneeBySK(value);
                        if (sousCalcul != null)
                        {
                            _sousCalculDonnee = sousCalcul;
                            AssociationCalculDonneeSousCalculDonnee.IdSousCalculDonnee = _sousCalculDonnee.InstanceId;
                        }
                    }
                }
            }

            private string StringNullIfEmpty(string s)
            {
                // Turns only the empty string into null; whitespace is kept.
                if (s == string.Empty)
                {
                    return null;
                }

                return s;
            }

            public string Nature
            {
                get
                {
                    // Empty and null are treated alike both when reading and when storing, so an
                    // association never stores an empty nature.
                    if (AssociationCalculDonneeRubrique != null)
                    {
                        return StringNullIfEmpty(AssociationCalculDonneeRubrique.Nature);
                    }

                    if (AssociationCalculDonneeRubriqueRegularisation != null)
                    {
                        return StringNullIfEmpty(AssociationCalculDonneeRubriqueRegularisation.Nature);
                    }

                    if (AssociationCalculDonneeVariable != null)
                    {
                        return StringNullIfEmpty(AssociationCalculDonneeVariable.Nature);
                    }

                    if (AssociationCalculDonneeVariableRegularisation != null)
                    {
                        return StringNullIfEmpty(AssociationCalculDonneeVariableRegularisation.Nature);
                    }

                    if (AssociationCalculDonneeSousCalculDonnee != null)
                    {
                        return StringNullIfEmpty(AssociationCalculDonneeSousCalculDonnee.Nature);
                    }

                    return null;
                }

                set
                {
                    if (AssociationCalculDonneeRubrique != null)
                    {
                        AssociationCalculDonneeRubrique.Nature = StringNullIfEmpty(value);
                    }

                    if (AssociationCalculDonneeRubriqueRegularisation != null)
                    {
                        AssociationCalculDonneeRubriqueRegularisation.Nature = StringNullIfEmpty(value);
                    }

                    if (AssociationCalculDonneeVariable != null)
                    {
                        AssociationCalculDonneeVariable.Nature = StringNullIfEmpty(value);
                    }

                    if (AssociationCalculDonneeVariableRegularisation != null)
                    {
                        AssociationCalculDonneeVariableRegularisation.Nature = StringNullIfEmpty(value);
                    }

                    if (AssociationCalculDonneeSousCalculDonnee != null)
                    {
                        AssociationCalculDonneeSousCalculDonnee.Nature = StringNullIfEmpty(value);
                    }
                }
            }

            public string NatureParent
            {
                get
                {
                    if (AssociationCalculDonneeRubrique != null)
                    {
                        return StringNullIfEmpty(AssociationCalculDonneeRubrique.NatureParent);
                    }

                    if (AssociationCalculDonneeRubriqueRegularisation != null)
                    {
                        return StringNullIfEmpty(AssociationCalculDonneeRubriqueRegularisation.NatureParent);
                    }

                    if (AssociationCalculDonneeVariable != null)
                    {
                        return StringNullIfEmpty(AssociationCalculDonneeVariable.NatureParent);
                    }

                    if (AssociationCalculDonneeVariableRegularisation != null)
                    {
                        return StringNullIfEmpty(AssociationCalculDonneeVariableRegularisation.NatureParent);
                    }

                    if (AssociationCalculDonneeSousCalculDonnee != null)
                    {
                        return StringNullIfEmpty(AssociationCalculDonneeSousCalculDonnee.NatureParent);
                    }

                    return null;
                }

                set
                {
                    if (AssociationCalculDonneeRubrique != null)
                    {
                        AssociationCalculDonneeRubrique.NatureParent = StringNullIfEmpty(value);
                    }

                    if (AssociationCalculDonneeRubriqueRegularisation != null)
                    {
                        AssociationCalculDonneeRubriqueRegularisation.NatureParent = StringNullIfEmpty(value);
                    }

                    if (AssociationCalculDonneeVariable != null)
                    {
                        AssociationCalculDonneeVariable.NatureParent = StringNullIfEmpty(value);
                    }

                    if (AssociationCalculDonneeVariableRegularisation != null)
                    {
                        AssociationCalculDonneeVariableRegularisation.NatureParent = StringNullIfEmpty(value);
                    }

                    if (AssociationCalculDonneeSousCalculDonnee != null)
                    {
                        AssociationCalculDonneeSousCalculDonnee.NatureParent = StringNullIfEmpty(value);
                    }
                }
            }

            public bool ZeroSignificatif
            {
                get
                {
                    // Only the plain rubric association has this flag; others read false and
                    // ignore writes.
                    if (AssociationCalculDonneeRubrique != null)
                    {
                        return AssociationCalculDonneeRubrique.ZeroSignificatif;
                    }

                    return false;
                }

                set
                {
                    if (AssociationCalculDonneeRubrique != null)
                    {
                        AssociationCalculDonneeRubrique.ZeroSignificatif = value;
                    }
                }
            }

            public string Groupe
            {
                get
                {
                    // Group exists only on the rubric associations.
                    if (AssociationCalculDonneeRubrique != null)
                    {
                        return StringNullIfEmpty(AssociationCalculDonneeRubrique.Groupe);
                    }

                    if (AssociationCalculDonneeRubriqueRegularisation != null)
                    {
                        return StringNullIfEmpty(AssociationCalculDonneeRubriqueRegularisation.Groupe);
                    }

                    return null;
                }

                set
                {
                    if (AssociationCalculDonneeRubrique != null)
                    {
                        AssociationCalculDonneeRubrique.Groupe = StringNullIfEmpty(value);
                    }

                    if (AssociationCalculDonneeRubriqueRegularisation != null)
                    {
                        AssociationCalculDonneeRubriqueRegularisation.Groupe = StringNullIfEmpty(value);
                    }
                }
            }

            public OrigineGroupe GroupeOrigine
            {
                get
                {
                    // Defaults to Defaut when neither rubric association is set.
                    if (AssociationCalculDonneeRubrique != null)
                    {
                        return AssociationCalculDonneeRubrique.OrigineGroupeDonnee;
                    }

                    if (AssociationCalculDonneeRubriqueRegularisation != null)
                    {
                        return AssociationCalculDonneeRubriqueRegularisation.OrigineGroupeDonnee;
                    }

                    return OrigineGroupe.Defaut;
                }
            }

            public OrigineNatureParent NatureParentOrigine
            {
                get
                {
                    // Tested in the order rubric, regularisation rubric, variable, regularisation
                    // variable, sub-calcul; Defaut otherwise.
                    if (AssociationCalculDonneeRubrique != null)
                    {
                        return AssociationCalculDonneeRubrique.NatureParentOrigine;
                    }

                    if (AssociationCalculDonneeRubriqueRegularisation != null)
                    {
                        return AssociationCalculDonneeRubriqueRegularisation.NatureParentOrigine;
                    }

                    if (AssociationCalculDonneeVariable != null)
                    {
                        return AssociationCalculDonneeVariable.NatureParentOrigine;
                    }

                    if (AssociationCalculDonneeVariableRegularisation != null)
                    {
                        return AssociationCalculDonneeVariableRegularisation.NatureParentOrigine;
                    }

                    if (AssociationCalculDonneeSousCalculDonnee != null)
                    {
                        return AssociationCalculDonneeSousCalculDonnee.NatureParentOrigine;
                    }

                    return OrigineNatureParent.Defaut;
                }
            }

            public string Unite
            {
                get
                {
                    // The getter reads any association kind except cumuls; the setter writes only
                    // to the plain rubric, plain variable and sub-calcul associations.
                    if (AssociationCalculDonneeRubrique != null)
                    {
                        return StringNullIfEmpty(AssociationCalculDonneeRubrique.Unite);
                    }

                    if (AssociationCalculDonneeRubriqueRegularisation != null)
                    {
                        return StringNullIfEmpty(AssociationCalculDonneeRubriqueRegularisation.Unite);
                    }

                    if (AssociationCalculDonneeVariable != null)
                    {
                        return StringNullIfEmpty(AssociationCalculDonneeVariable.Unite);
                    }

                    if (AssociationCalculDonneeVariableRegularisation != null)
                    {
                        return StringNullIfEmpty(AssociationCalculDonneeVariableRegularisation.Unite);
                    }

                    if (AssociationCalculDonneeSousCalculDonnee != null)
                    {
                        return StringNullIfEmpty(AssociationCalculDonneeSousCalculDonnee.Unite);
                    }

                    return null;
                }

                set
                {
                    if (AssociationCalculDonneeRubrique != null)
                    {
                        AssociationCalculDonneeRubrique.Unite = StringNullIfEmpty(value);
                    }

                    if (AssociationCalculDonneeVariable != null)
                    {
                        AssociationCalculDonneeVariable.Unite = StringNullIfEmpty(value);
                    }

                    if (AssociationCalculDonneeSousCalculDonnee != null)
                    {
                        AssociationCalculDonneeSousCalculDonnee.Unite = StringNullIfEmpty(value);
                    }
                }
            }

            public DateTime? DateDebutValidite
            {
                get
                {
                    // Validity dates exist on the plain rubric and variable associations; the
                    // setter writes to the first of the two present and ignores null.
                    if (AssociationCalculDonneeRubrique != null)
                    {
                        return AssociationCalculDonneeRubrique.DateDebutValidite?.ToDateTime();
                    }

                    if (AssociationCalculDonneeVariable != null)
                    {
                        return AssociationCalculDonneeVariable.DateDebutValidite?.ToDateTime();
                    }

                    return null;
                }

                set
                {
                    if (AssociationCalculDonneeRubrique != null && value.HasValue)
                    {
                        AssociationCalculDonneeRubrique.DateDebutValidite = new UbiDate(value.Value);
                    }
                    else if (AssociationCalculDonneeVariable != null && value.HasValue)
                    {
                        AssociationCalculDonneeVariable.DateDebutValidite = new UbiDate(value.Value);
                    }
                }
            }

            public DateTime? DateFinValidite
            {
                get
                {
                    if (AssociationCalculDonneeRubrique != null)
                    {
                        return AssociationCalculDonneeRubrique.DateFinValidite?.ToDateTime();
                    }

                    if (AssociationCalculDonneeVariable != null)
                    {
                        return AssociationCalculDonneeVariable.DateFinValidite?.ToDateTime();
                    }

                    return null;
                }

                set
                {
                    if (AssociationCalculDonneeRubrique != null && value.HasValue)
                    {
                        AssociationCalculDonneeRubrique.DateFinValidite = new UbiDate(value.Value);
                    }
                    else if (AssociationCalculDonneeVariable != null && value.HasValue)
                    {
                        AssociationCalculDonneeVariable.DateFinValidite = new UbiDate(value.Value);
                    }
                }
            }

            public DateTime? DebutPeriode
            {
                get
                {
                    // Regularisation period bounds stored on the regularisation associations,
                    // rubric first, then variable.
                    if (AssociationCalculDonneeRubriqueRegularisation != null)
                    {
                        return AssociationCalculDonneeRubriqueRegularisation.DateDebutRegularisation?.ToDateTime();
                    }

                    if (AssociationCalculDonneeVariableRegularisation != null)
                    {
                        return AssociationCalculDonneeVariableRegularisation.DateDebutRegularisation?.ToDateTime();
                    }

                    return null;
                }

                set
                {
                    if (AssociationCalculDonneeRubriqueRegularisation != null && value.HasValue)
                    {
                        AssociationCalculDonneeRubriqueRegularisation.DateDebutRegularisation = new UbiDate(value.Value);
                    }
                    else if (AssociationCalculDonneeVariableRegularisation != null && value.HasValue)
                    {
                        AssociationCalculDonneeVariableRegularisation.DateDebutRegularisation = new UbiDate(value.Value);
                    }
                }
            }

            public DateTime? FinPeriode
            {
                get
                {
                    if (AssociationCalculDonneeRubriqueRegularisation != null)
                    {
                        return AssociationCalculDonneeRubriqueRegularisation.DateFinRegularisation?.ToDateTime();
                    }

                    if (AssociationCalculDonneeVariableRegularisation != null)
                    {
                        return AssociationCalculDonneeVariableRegularisation.DateFinRegularisation?.ToDateTime();
                    }

                    return null;
                }

                set
                {
                    if (AssociationCalculDonneeRubriqueRegularisation != null && value.HasValue)
                    {
                        AssociationCalculDonneeRubriqueRegularisation.DateFinRegularisation = new UbiDate(value.Value);
                    }
                    else if (AssociationCalculDonneeVariableRegularisation != null && value.HasValue)
                    {
                        AssociationCalculDonneeVariableRegularisation.DateFinRegularisation = new UbiDate(value.Value);
                    }
                }
            }

            public string LibelleNature
            {
                get
                {
                    // Always null.
                    return null;
                }
            }

            public string SensLabel
            {
                get
                {
                    // Label form of Sens; assigning converts the label back through
                    // GetEnumFromLabel and the setter of Sens, which writes to every association
                    // present.
                    return Sens.GetLabelFromEnum();
                }
                set
                {
                    Sens = (AjoutEnum)PaieUbiquisHelper.GetEnumFromLabel(typeof(AjoutEnum), value);
                }
            }

            public string ElementRubriqueLabel
            {
                get
                {
                    // Label form of ElementRubrique; the assigned label must map to a
                    // TypeElementCalculDonneeEnum value for the cast to succeed.
                    return ElementRubrique.GetLabelFromEnum();
                }
                set
                {
                    ElementRubrique = (TypeElementCalculDonneeEnum)PaieUbiquisHelper.GetEnumFromLabel(typeof(TypeElementCalculDonneeEnum), value);
                }
            }

            public UbiDate DateDebut
            {
                get { return _dateDebut; }
                set { _dateDebut = value; }
            }

            public UbiDate DateFin
            {
                get { return _dateFin; }
                set { _dateFin = value; }
            }

            public decimal ValeurCalculee
            {
                get { return _valeurCalculee; }
                set { _valeurCalculee = value; }
            }

            public string CodeSalarie
            {
                get { return _codeSalarie; }
                set { _codeSalarie = value; }
            }

            public string NomSalarie
            {
                get { return _nomSalarie; }
                set { _nomSalarie = value; }
            }

            public string PrenomSalarie
            {
                get { return _prenomSalarie; }
                set { _prenomSalarie = value; }
            }

            public bool Desactive
            {
                // Reads any rubric or variable association; writing reaches only the plain rubric
                // and variable ones.
                get
                {
                    if (AssociationCalculDonneeRubrique != null)
                    {
                        return AssociationCalculDonneeRubrique.Desactive;
                    }

                    if (AssociationCalculDonneeRubriqueRegularisation != null)
                    {
                        return AssociationCalculDonneeRubriqueRegularisation.Desactive;
                    }

                    if (AssociationCalculDonneeVariable != null)
                    {
                        return AssociationCalculDonneeVariable.Desactive;
                    }

                    if (AssociationCalculDonneeVariableRegularisation != null)
                    {
                        return AssociationCalculDonneeVariableRegularisation.Desactive;
                    }

                    return false;
                }

                set
                {
                    if (AssociationCalculDonneeRubrique != null)
                    {
                        AssociationCalculDonneeRubrique.Desactive = value;
                    }

                    if (AssociationCalculDonneeVariable != null)
                    {
                        AssociationCalculDonneeVariable.Desactive = value;
                    }
                }
            }

            public bool? Verrouille
            {
                get
                {
                    // Lock state exists only for associations from the PaieExterne origin: such an
                    // association reads locked while active. Any other origin, or no rubric or
                    // variable association, gives null.
                    if (AssociationCalculDonneeRubrique != null)
                    {
                        if (AssociationCalculDonneeRubrique.Origine != OrigineObjet.PaieExterne)
                        {
                            return null;
                        }

                        return !AssociationCalculDonneeRubrique.Desactive;
                    }

                    if (AssociationCalculDonneeVariable != null)
                    {
                        if (AssociationCalculDonneeVariable.Origine != OrigineObjet.PaieExterne)
                        {
                            return null;
                        }

                        return !AssociationCalculDonneeVariable.Desactive;
                    }

                    return null;
                }
            }

            public OrigineObjet Origine
            {
                get 
                {
                    // Origin of the first association present; Application when none is set.
                    if (AssociationCalculDonneeCumul != null)
                    {
                        return AssociationCalculDonneeCumul.Origine;
                    }
                    
                    if (AssociationCalculDonneeCumulVariable != null)
                    {
                        return AssociationCalculDonneeCumulVariable.Origine;
                    }

                    if (AssociationCalculDonneeRubrique != null)
                    {
                        return AssociationCalculDonneeRubrique.Origine;
                    }

                    if (AssociationCalculDonneeRubriqueRegularisation != null)
                    {
                        return AssociationCalculDonneeRubriqueRegularisation.Origine;
                    }

                    if (AssociationCalculDonneeVariable != null)
                    {
                        return AssociationCalculDonneeVariable.Origine;
                    }

                    if (AssociationCalculDonneeVariableRegularisation != null)
                    {
                        return AssociationCalculDonneeVariableRegularisation.Origine;
                    }

                    if (AssociationCalculDonneeSousCalculDonnee != null)
                    {
                        return AssociationCalculDonneeSousCalculDonnee.Origine;
                    }

                    return OrigineObjet.Application;
                }
            }
            #endregion
        }

        /// <summary>
        /// List of calcul elements with two notions of duplicate: AddIfNewFromCollection compares
        /// instances, since ElementCalculDonnee does not override Equals, while ExistsElement
        /// compares IdElement.
        /// </summary>
        [Serializable]
        public class ListeElementsCalculDonnee : List<ElementCalculDonnee>
        {
            public ListeElementsCalculDonnee()
            {
            }

            public ListeElementsCalculDonnee(IEnumerable<ElementCalculDonnee> elements) : base(elements)
            {
            }

            public void SortByCode()
            {
                this.Sort(delegate (ElementCalculDonnee item1, ElementCalculDonnee item2)
                {
                    // Sorts by Code, which each element looks up through its association.
                    return PaieOutils.CompareNullableProperty(item1.Code, item2.Code);
                });
            }

            public void SortByCodeSalarie()
            {
                this.Sort(delegate (ElementCalculDonnee item1, ElementCalculDonnee item2)
                {
                    // Sorts by the employee code set on each element.
                    return PaieOutils.CompareNullableProperty(item1.CodeSalarie, item2.CodeSalarie);
                });
            }

            public void AddIfNewFromCollection(ListeElementsCalculDonnee liste)
            {
                foreach (var calculDonnee in liste)
                {
                    // An element with the same IdElement but a different instance is still added.
                    if (!this.Contains(calculDonnee))
                    {
                        this.Add(calculDonnee);
                    }
                }
            }

            public bool ExistsElement(ElementCalculDonnee element)
            {
                return this.Exists(delegate(ElementCalculDonnee item) { return item.IdElement == element.IdElement; });
            }
        }

        /// <summary>
        /// Holds one DSN rubric code with its contract, enumerated code and whether a zero amount
        /// is to be declared.
        /// </summary>
        [Serializable]
        public class ParametreTranchesDSNContrat
        {
            public string CodeRubriqueDSN { get; set; }
            public string IDContrat { get; set; }
            public string CodeEnumere { get; set; }
            public bool ZeroADeclarer { get; set; }

            public ParametreTranchesDSNContrat(string codeRubriqueDSN, string idContrat, string codeEnumere, bool zeroADeclarer)
            {
                CodeRubriqueDSN = codeRubriqueDSN;
                IDContrat = idContrat;
                CodeEnumere = codeEnumere;
                ZeroADeclarer = zeroADeclarer;
            }
        }
        
        /// <summary>
        /// Parameters for building calculation lines; IdDsn is fixed at construction while the
        /// other properties are set afterwards.
        /// </summary>
        [Serializable]
        public class ParametresLignesCalcul
        {

            public string CodeRubriquePaie { get; set; }
            public UbiDate DateDebut { get; set; }
            public UbiDate DateFin { get; set; }
            public int NumeroOrdre { get; set; }
            public Guid? IdDsn { get; }
            public string Groupe { get; set; }
            public bool GroupeNonCumulPremierAppel { get; set; }
            public string NatureParent { get; set; }
            public List<ParametreTranchesDSNContrat> ParametresTranchesDSN { get; set; }

            public ParametresLignesCalcul(Guid? idDsn)
            {
                IdDsn = idDsn;
            }
        }
    }
}
