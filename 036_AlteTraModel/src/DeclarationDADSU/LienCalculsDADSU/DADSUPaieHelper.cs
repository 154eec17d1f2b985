/*
 * Builds the objects of a DADS-U declaration from payroll data. It chooses the cahier version and
 * message, finds or creates cached groups, and decides which employees are declared. For each
 * employee it computes activity periods from situation changes and inactivity periods from
 * absences, or copies the periods the user stored on the declaration. The activity periods then
 * feed per-period-end dictionaries of supplementary pension contracts, and these dictionaries
 * drive both period filtering and the mapping to institution codes. CreeSousObjetsDADSUSalarie
 * persists periods and organism contracts by matching them against stored objects;
 * GetPeriodesActivitesPaie must run before GetPeriodesInactivites, which takes its activity
 * periods as input.
 */
using Sage.Common.Tools.Configuration;
using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using System;
using System.Collections.Generic;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Diagnostics;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
    /// <summary>
    /// Classe utilisees dans le controller
    /// </summary>
    public static class DADSUPaieHelper
    {
        #region Internals
        /// <summary>
        /// Type de calcul de caisse retraite complementaire
        /// </summary>
        public const string CodeRetCompl_RETA = "RETA";

        /// <summary>
        /// Type de calcul de caisse retraite complementaire
        /// </summary>
        public const string CodeRetCompl_RETC = "RETC";

        /// <summary>
        /// Type de calcul de caisse retraite complementaire
        /// </summary>
        public const string CodeRetCompl_RUAA = "RUAA";
        /// <summary>
        /// Type de calcul de caisse retraite complementaire
        /// </summary>
        public const string CodeRetCompl_IRCANTEC = "IRCANTEC";
        /// <summary>
        /// Type de calcul de caisse retraite complementaire
        /// </summary>
        public const string CodeRetCompl_CRPCEN = "CRPCEN";
        /// <summary>
        /// Type de calcul de caisse retraite complementaire
        /// </summary>
        public const string CodeRetCompl_CRPNPAC = "CRPNPAC";
        /// <summary>
        /// Type de calcul de caisse retraite complementaire
        /// </summary>
        public const string CodeRetCompl_CNBF = "CNBF";
        /// <summary>
        /// Type de calcul de caisse retraite complementaire
        /// </summary>
        public const string CodeRetCompl_90000 = "90000";

        /// <summary>
        /// Code Alsace-Moselle
        /// </summary>
        public const string CodeAlsaceMoselle = "01";

        /// <summary>
        /// Code cadre
        /// </summary>
        public const string CodeCadre = "01";

        /// <summary>
        /// Code non cadre
        /// </summary>
        public const string CodeNonCadre = "04";

        /// <summary>
        /// Invariable code of the DADS-U calculation looked up by
        /// GetBaseBruteExonerationCalculable. When that calculation exists, a zero result from it
        /// is what makes the exempt gross base count as calculable.
        /// </summary>
        private const string _codeCalculDADSU_AF_COMPL = "S40.G30.06.002_AFCOMPL";

        /// <summary>
        /// Nb max des codes pénibilités
        /// </summary>
        public const int NbMaxCodesPenibilite = 4;

        /// <summary>
        /// Marker compared with a nature rubric's Valeur in _getValeurSomme_Salarie. When Valeur
        /// equals this marker, the rubric is treated as not yet chosen by the user, so the winning
        /// nature code is copied into Valeur as well as into ValeurInitiale.
        /// </summary>
        internal const string EnumereVide = "??";
        #endregion

        #region Choix normes

        /// <summary>
        /// Permet de forcer la norme AED à N-1 dans le cas où la société a des problèmes de compatibilité avec la Norme N.
        /// liste de blocage sur le contenu du message en argument en AED
        /// </summary>
        /// <param name="dadsu"></param>
        /// <param name="mainManager"></param>
        public static void PatchNormeAED(IDADSU dadsu, IPaieMainManager mainManager)
        {
            // Only a company-level setting triggers the downgrade. Without it, the declaration
            // keeps whatever version it already carries, so calling this twice is harmless.
            if (mainManager.DossierManager.Societe.DADSUForceAEDNormePrecedente)
            {
                // The cahier version for the year before DADSUVersion.AnneeDADSU is cast to
                // VersionDADSU. A C# enum cast converts by underlying number, so the member chosen
                // is the one whose numeric value matches the cahier enum value.
                dadsu.Version = (VersionDADSU)DADSUVersion.GetCahierVersionByAnneeDADSU(DADSUVersion.AnneeDADSU - 1);
            }
        }
        #endregion

        #region Creation DADSU

        /// <summary>
        /// Donne la version du cahier en fonction de la version coté IDADSU
        /// </summary>
        /// <param name="dadsu"></param>
        /// <returns></returns>
        public static VersionDADSU_Cahier GetVersionCahier(IDADSU dadsu)
        {
            // A null declaration gives the current cahier version, not Undefined. Callers with no
            // declaration in hand still get a usable version.
            if (dadsu == null) return DADSUVersion.CurrentCahierVersion;
            // Each known declaration version maps one to one to the cahier member of the same
            // name. Any value not listed falls through to the current cahier version returned at
            // the end, so a newer enum member silently maps to the current cahier.
            if (dadsu.Version == VersionDADSU.Undefined) return VersionDADSU_Cahier.Undefined;
            if (dadsu.Version == VersionDADSU.V01X06) return VersionDADSU_Cahier.V01X06;
            if (dadsu.Version == VersionDADSU.V01X07) return VersionDADSU_Cahier.V01X07;
            if (dadsu.Version == VersionDADSU.V01X08) return VersionDADSU_Cahier.V01X08;
            if (dadsu.Version == VersionDADSU.V01X09) return VersionDADSU_Cahier.V01X09;
            if (dadsu.Version == VersionDADSU.V01X10) return VersionDADSU_Cahier.V01X10;
            if (dadsu.Version == VersionDADSU.V01X11) return VersionDADSU_Cahier.V01X11;
            if (dadsu.Version == VersionDADSU.V01X12) return VersionDADSU_Cahier.V01X12;
            if (dadsu.Version == VersionDADSU.V01X13) return VersionDADSU_Cahier.V01X13;
            if (dadsu.Version == VersionDADSU.V01X14) return VersionDADSU_Cahier.V01X14;
            if (dadsu.Version == VersionDADSU.V01X15) return VersionDADSU_Cahier.V01X15;
            if (dadsu.Version == VersionDADSU.V01X16) return VersionDADSU_Cahier.V01X16;
            if (dadsu.Version == VersionDADSU.V01X17) return VersionDADSU_Cahier.V01X17;
            return DADSUVersion.CurrentCahierVersion;
        }

        /// <summary>
        /// Donne le Message du cahier en fonction de la version coté IDADSU
        /// </summary>
        /// <param name="dadsu"></param>
        /// <returns></returns>
        public static MessageDADSU_Cahier GetMessage(IDADSU dadsu)
        {
            // A null declaration gives Undefined; otherwise the message conversion is delegated to
            // DADSUPaieManager.
            if (dadsu == null) return MessageDADSU_Cahier.Undefined;
            return DADSUPaieManager.MessageDADSUToMessageDADSU_Cahier(dadsu.Message);
        }
        #endregion

        #region Cache DADSU

        /// <summary>
        /// Recupere les rubriques correspondants a des calculsDADSU pour un groupe donne
        /// </summary>
        public static List<SxxBase> GetListeRubriquesAvecCalculDadsu(IPaieMainManager mainManager, DADSUPaieManager dadsuPaieManager, DADSUCahierTechnique dadsuCahierTechnique, string numeroGroupeParent)
        {
            // Stays null when neither a payroll manager nor a cahier technique is supplied.
            // Callers then get null, not an empty list, and must test for it.
            List<SxxBase> result = null;
            ListeSxxBases list = null;
            if (dadsuPaieManager != null)
            {
                // The payroll manager's declaration wins; the cahier technique passed separately
                // is used only when no manager is given.
                list = dadsuPaieManager.Dadsu.ListeRubriquesCahierTechnique;
            }
            else if (dadsuCahierTechnique != null)
            {
                list = dadsuCahierTechnique.ListeRubriquesCahierTechnique;
            }
            if (list != null)
            {
                #region ListeRubriquesAvecCalculsDADSU
                SxxBase noeudGroupeParent = null;
                result = new List<SxxBase>();

                // A null or empty group number means no restriction, so every rubric tied to a
                // calculation is kept.
                if(!string.IsNullOrEmpty(numeroGroupeParent))
                {
                    // If the lookup yields null, the test below treats it the same as no group,
                    // and no filtering by parent happens.
                    noeudGroupeParent = list.FindGroupeByNumero(numeroGroupeParent);
                }
                
                // Each DADS-U calculation contributes the rubric it is associated with. The
                // Contains check keeps a rubric shared by several calculations from being listed
                // twice, and the result keeps the order in which calculations are returned.
                foreach (ICalculDADSU calculDADSU in mainManager.DeclarationDADSUManager.GetAllCalculDADSUs())
                {
                    // Recuperation de la donnee
                    if (noeudGroupeParent == null || noeudGroupeParent.EstParent(calculDADSU.NumeroRubriqueAssociee))
                    {
                        // Calculations whose rubric number is not in the cahier list give null
                        // here and are skipped.
                        SxxBase objDonnee = list.FindDonneeByNumero(calculDADSU.NumeroRubriqueAssociee);
                        if (objDonnee != null && !result.Contains(objDonnee))
                        {
                            result.Add(objDonnee);
                        }
                    }
                }
                #endregion
            }
            return result;
        }

        /// <summary>
        /// Retourne le valeur du numéroOrdre saisie dans la déclaration pour l'id dadsu rubrique
        /// </summary>
        /// <param name="idDadsu">Id de la DADSU</param>
        /// <param name="mainManager"></param>
        /// <returns></returns>
        public static string GetNumeroOrdreFromRubrique(Guid? idDadsu, IPaieMainManager mainManager)
        {
            if (idDadsu.HasValue)
            {
                IDADSURubrique rubrique = PaieQueriesHelper.GetDADSURubriqueUnique(idDadsu.Value, "S20.G01.00.013.002", mainManager, false);
                if (rubrique != null)
                {
                    // A user-entered Valeur beats the computed ValeurInitiale. When Valeur is
                    // empty the initial value is returned, which may itself be null or empty.
                    string result = !string.IsNullOrEmpty(rubrique.Valeur) ? rubrique.Valeur : rubrique.ValeurInitiale;
                    return result;
                }
            }
            return null;
        }        
        #endregion

        #region GroupesCached DADSU

        #region Cache Emetteur        
        /// <summary>
        /// Group number under which the single emitter entry is cached; together with the fixed key
        /// from GetCleGroupeCachedEmetteur it identifies that entry.
        /// </summary>
        public static string GetNumeroGroupeCachedEmetteur()
        {
            return "S10";
        }
        
        public static string GetCleGroupeCachedEmetteur()
        {
            return "Emetteur";
        }

        /// <summary>
        /// Finds the emitter entry by number and fixed key. With withCreate, a missing entry is
        /// replaced by a new object; a null list with withCreate false gives null.
        /// </summary>
        public static DADSUGroupeCached GetDADSUGroupeCachedEmetteur(ListDADSUGroupesCached groupesCached, bool withCreate)
        {
            DADSUGroupeCached cachedEmetteur = null;

            // recherche l'element 
            if (groupesCached != null)
            {
                cachedEmetteur = groupesCached.FindByNumeroEtCle(GetNumeroGroupeCachedEmetteur(), GetCleGroupeCachedEmetteur());
            }

            // pas trouvé et withCreate certaine
            if (withCreate && cachedEmetteur == null)
            {
                // The new group only receives its number and key. It is not added to groupesCached
                // here, so a caller that wants it cached must insert it.
                cachedEmetteur = new DADSUGroupeCached();
                cachedEmetteur.Numero = GetNumeroGroupeCachedEmetteur();
                cachedEmetteur.Cle = GetCleGroupeCachedEmetteur();
            }

            return cachedEmetteur;
        }
        #endregion

        #region Cache Declaration
        /// <summary>
        /// The declaration group uses number S20 with a fixed key, so each cache list holds at most
        /// one declaration entry found by this getter.
        /// </summary>
        public static string GetNumeroGroupeCachedDeclaration()
        {
            return "S20";
        }

        public static string GetCleGroupeCachedDeclaration()
        {
            return "Declaration";
        }

        /// <summary>
        /// Same find-or-create pattern as the emitter group: lookup by number and fixed key, then
        /// an unattached new object when withCreate is set and nothing was found.
        /// </summary>
        public static DADSUGroupeCached GetDADSUGroupeCachedDeclaration(ListDADSUGroupesCached groupesCached, bool withCreate)
        {
            DADSUGroupeCached cachedDeclaration = null;

            // recherche l'element 
            if (groupesCached != null)
            {
                cachedDeclaration = groupesCached.FindByNumeroEtCle(GetNumeroGroupeCachedDeclaration(), GetCleGroupeCachedDeclaration());
            }

            // pas trouvé et withCreate certaine
            if (withCreate && cachedDeclaration == null)
            {
                cachedDeclaration = new DADSUGroupeCached();
                cachedDeclaration.Numero = GetNumeroGroupeCachedDeclaration();
                cachedDeclaration.Cle = GetCleGroupeCachedDeclaration();
            }

            return cachedDeclaration;
        }

        #endregion

        #region Cache Salarie
        /// Modeles associes a S30.G00.30    Cache Salarie
        public static string GetNumeroGroupeCachedSalarie()
        {
            return "S30";
        }

        /// <summary>
        /// Employee entries all share number S30 and differ by key, which is the employee code
        /// passed in. The code is used as given, without trimming or checks.
        /// </summary>
        public static DADSUGroupeCached GetDADSUGroupeCachedSalarie(string codeSalarie, ListDADSUGroupesCached groupesCached, bool withCreate)
        {
            DADSUGroupeCached cachedSalarie = null;

            // recherche l'element 
            if (groupesCached != null)
            {
                cachedSalarie = groupesCached.FindByNumeroEtCle(GetNumeroGroupeCachedSalarie(), codeSalarie);
            }

            // pas trouvé et withCreate certaine
            if (withCreate && cachedSalarie == null)
            {
                // As for the other groups, the created entry is returned without being inserted
                // into groupesCached.
                cachedSalarie = new DADSUGroupeCached();
                cachedSalarie.Numero = GetNumeroGroupeCachedSalarie();
                cachedSalarie.Cle = codeSalarie;
            }

            return cachedSalarie;
        }

        #endregion

        #region Cache Honoraire

        /// Modele associes  Cache Honoraire
        public static string GetNumeroGroupeCachedHonoraire()
        {
            return "S70";
        }

        /// <summary>
        /// Unlike the other getters, withCreate defaults to false here, so a plain call never
        /// creates an entry.
        /// </summary>
        public static DADSUGroupeCached GetDADSUGroupeCachedEtablissementVersantHonoraire(string nic, string code, ListDADSUGroupesCached groupesCached, bool withCreate = false)
        {
            DADSUGroupeCached cachedHonoraire = null;

            // recherche l'element
            if (groupesCached != null)
            {
                // The code is tried first. When only an entry keyed by the NIC exists, that entry
                // is re-keyed to the code in place, so later lookups by code find it directly.
                cachedHonoraire = groupesCached.FindByNumeroEtCle(GetNumeroGroupeCachedHonoraire(), code);
                if (cachedHonoraire == null)
                {
                    cachedHonoraire = groupesCached.FindByNumeroEtCle(GetNumeroGroupeCachedHonoraire(), nic);
                    if (cachedHonoraire != null)
                    {
                        // This changes the cached object itself; after the first fallback the NIC
                        // key is gone and only the code finds the entry.
                        cachedHonoraire.Cle = code;
                    }
                }
            }

            // pas trouvé et withCreate certaine
            if (withCreate && cachedHonoraire == null)
            {
                // A created fee-group entry is keyed by the code, never by the NIC.
                cachedHonoraire = new DADSUGroupeCached();
                cachedHonoraire.Numero = GetNumeroGroupeCachedHonoraire();
                cachedHonoraire.Cle = code;
            }

            return cachedHonoraire;
        }

        #endregion

        #region Cache Etablissement

        /// Modele associes 
        public static string GetNumeroGroupeCachedEtablissement()
        {
            return "S80";
        }

        /// <summary>
        ///  Retourne le groupe S80 - cache correspondant a l'etablissementSalarie coté DADSU
        /// </summary>
        public static DADSUGroupeCached GetDADSUGroupeCachedEtablissement(string nic, string code, ListDADSUGroupesCached groupesCached, bool withCreate)
        {
            // Same code-then-NIC lookup as the fee group, for establishment entries numbered S80,
            // with in-place re-keying to the code.
            DADSUGroupeCached cachedEtablissement = null;

            // recherche l'element 
            if (groupesCached != null)
            {
                cachedEtablissement = groupesCached.FindByNumeroEtCle(GetNumeroGroupeCachedEtablissement(), code);
                if (cachedEtablissement == null)
                {
                    cachedEtablissement = groupesCached.FindByNumeroEtCle(GetNumeroGroupeCachedEtablissement(), nic);
                    if (cachedEtablissement != null)
                    {
                        // The NIC key is replaced by the code on the cached object, so every later
                        // lookup by code succeeds without the fallback.
                        cachedEtablissement.Cle = code;
                    }
                }
            }

            // pas trouvé et withCreate certaine
            if (withCreate && cachedEtablissement == null)
            {
                cachedEtablissement = new DADSUGroupeCached();
                cachedEtablissement.Numero = GetNumeroGroupeCachedEtablissement();
                cachedEtablissement.Cle = code;
            }
            return cachedEtablissement;
        }

        #endregion

        #region Cache TotalEnvoi

        /// Modele associes  Cache TotalEnvoi
        private static string _getNumeroGroupeCachedTotalEnvoi()
        {
            // Total-envoi group number; unlike the other getters, lookup below uses this number
            // alone.
            return "S90";
        }

        private static string _getCleGroupeCachedTotalEnvoi()
        {
            return "TotalEnvoi";
        }

        public static DADSUGroupeCached GetDADSUGroupeCachedTotalEnvoi(ListDADSUGroupesCached groupesCached, bool withCreate)
        {
            DADSUGroupeCached cachedTotalEnvoi = null;

            // recherche l'element 
            if (groupesCached != null)
            {
                // Found by number only, whatever key it was stored with; the key is then forced to
                // the fixed value so the entry looks like one created by this method.
                cachedTotalEnvoi = groupesCached.FindByNumero(_getNumeroGroupeCachedTotalEnvoi());
                if (cachedTotalEnvoi != null)
                {
                    cachedTotalEnvoi.Cle = _getCleGroupeCachedTotalEnvoi();
                }
            }

            // pas trouvé et withCreate certaine
            if (withCreate && cachedTotalEnvoi == null)
            {
                cachedTotalEnvoi = new DADSUGroupeCached();
                cachedTotalEnvoi.Numero = _getNumeroGroupeCachedTotalEnvoi();
                cachedTotalEnvoi.Cle = _getCleGroupeCachedTotalEnvoi();
            }

            return cachedTotalEnvoi;
        }

        #endregion       

        #endregion

        #region Sous méthodes générales pour la construction des objets

        /// <summary>
        /// Détermine si les salariés doivent être déclarés selon l'éventuelle provenance d'un logiciel existant
        /// </summary>
        /// <param name="dadsu">Objet DADSU</param>
        /// <returns>Si on doit déclarer des salariés ou non</returns>
        public static bool EstDeclarationAvecSalaries(DADSUPaie dadsu)
        {
            // Two declaration types and one initial message produce a declaration with no
            // employees; every other combination declares employees.
            if (dadsu.TypeDeclaration == TypeDeclarationDADSU_Cahier.AttestationAbsenceMaladieIJ)
            {
                return false;
            }

            if (dadsu.TypeDeclaration == TypeDeclarationDADSU_Cahier.AttestationSalaireSubrogation)
            {
                return false;
            }

            if (dadsu.MessageInitial == MessageDADSU_Cahier.AttestationAbsenceMaladieIJ)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tells whether an employee is left out of this declaration fraction. The stored
        /// employee's Declare flag is checked first, then the fraction number.
        /// </summary>
        public static bool SalarieEstExcluDeclaration(IDADSU dadsuStockee, IDADSUSalarie dadsuSalarie)
        {
            // si on a des informations particulières, on applique
            if (dadsuSalarie != null)
            {
                // An explicit No, or a mark for another fraction, excludes the employee whatever
                // fraction this is.
                if (dadsuSalarie.Declare == DeclareEnum.Non || dadsuSalarie.Declare == DeclareEnum.AutreFraction)
                {
                    return true;
                }
            }
            // sinon, on exclut toutes les autres fractions
            if (dadsuStockee.NumeroFraction > 1)
            {
                // From fraction 2 onward an employee is excluded unless explicitly marked Yes, so
                // only fraction 1 includes employees by default. Example: fraction 2 with no
                // stored employee gives true; fraction 1 with no stored employee gives false.
                if (dadsuSalarie == null || dadsuSalarie.Declare != DeclareEnum.Oui)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True only for annual or complementary salary attestations with a pay shift, when the
        /// entry date lies strictly after the employee's end date and no later than the declaration
        /// end. Example: entry one day after the employee end gives true; entry on that end date,
        /// or after the declaration end, gives false.
        /// </summary>
        private static bool _salarieEntreDecembre(DADSUPaie dadsuPaie, ISalariePoste salariePoste, UbiDate dateFinSalarie, UbiDate dateFinDeclaration, Boolean decalagePaieN)
        {
            // Cas de contexte non exhaustif:
            //    dossier en version 1.0X5 ou 1.0X4 (car pas de vendredi en décembre 2016)
            //    salarié sur paie de janvier donc embauché en décembre -> exemple de Persée en octobre 16 -> salarie entré en décembre -> doit être déclaré
            //    salarié sur paie de décembre mais embauché par exemple le 04/01/17 pour vérifier qu'on ne le prend pas

            if (dadsuPaie.MessageInitial != MessageDADSU_Cahier.AttestationSalairesAn &&
                dadsuPaie.MessageInitial != MessageDADSU_Cahier.AttestationSalairesComplementaire)
            {
                return false;
            }

            // Without a pay shift, an entry after the employee end date is not a December-entry
            // case.
            if (!decalagePaieN)
            {
                return false;
            }

            if (salariePoste.DateEntree <= dateFinSalarie || salariePoste.DateEntree > dateFinDeclaration)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Decides whether an employee appears in the declaration and, through actif, whether they
        /// had payroll activity. actif is only ever set to true here, never reset, so the caller's
        /// initial value stands when no activity is found.
        /// </summary>
        public static bool SalarieEstDeclarable(DADSUPaie dadsuPaie, ISalariePoste salariePoste, IDADSUSalarie dadsuSalarie, UbiDate dateDebutSalarie, UbiDate dateFinSalarie,
            List<KeyBulletin> bulletins, bool decalagePaieN, ref bool actif)
        {
            // Si le message est AED, la notion de décalage de paie et de bulletins ne doit pas rentrer en compte
            // (Un salarie embauché en Janvier doit être déclaré alors qu'il n'a pas de bulletin en décembre)
            if (dadsuPaie.MessageInitial == MessageDADSU_Cahier.AttestationEmployeur)
            {
                return true;
            }

            // A forced Yes makes the employee declarable but not active; the checks below can
            // still set actif and return earlier.
            bool result = false;
            // si on a mis le boolean a Oui, on force la declaration
            if (dadsuSalarie != null && dadsuSalarie.Declare == DeclareEnum.Oui)
            {
                result = true;
            }

            // bulletin de paie dans la periode associee au salarie            
            if (bulletins.Exists(item => DeclarationsHelper.BulletinEstDansPeriode(item, dateDebutSalarie, dateFinSalarie, false)))
            {
                // Any payslip inside the employee bounds makes the employee both declarable and
                // active; bulletins must be a non-null list since Exists is called on it.
                actif = true;
                return true;
            }
            
            // The declaration end is converted to UbiDate because _salarieEntreDecembre compares
            // UbiDate values.
            UbiDate dadsuPaieFinPeriodeUbiDate = UbiDate.FromNullableDateTime(dadsuPaie.FinPeriode);

            // Covers an employee hired after their computed end date but within the declaration,
            // who has no payslip in the shifted period yet.
            if (_salarieEntreDecembre(dadsuPaie, salariePoste, dateFinSalarie, dadsuPaieFinPeriodeUbiDate, decalagePaieN))
            {                
                actif = true;
                return true;
            }

            // Reached with no payslip and no December entry: true only if the employee was forced
            // to Yes above.
            return result;
        }

        /// <summary>
        /// Returns the oldest entry date. Among history records of the entry-date property, the one
        /// whose validity ended first holds the value in force before any change; with no such
        /// record the post's current entry date is returned.
        /// </summary>
        public static UbiDate GetDatePremiereEntree(ISalariePoste salariePoste, UbiList<ISalariePosteHistorique> historiquesSalariePoste)
        {
            UbiDate DateFinValidStocke = null;
            UbiDate DateEntreeStockee = null;

            foreach (ISalariePosteHistorique h in historiquesSalariePoste)
            {
                if (h.NomPropriete == CstSalariePoste.DateEntree)
                {
                    // pas d'histo ou DateFinValidite histo trouvée plus petite que celle stockée
                    //    => on a identifié une histo plus vieille
                    if (DateFinValidStocke == null || DateFinValidStocke > h.DateFinValidite)
                    {
                        // A record replaces the stored one only when its validity end is earlier,
                        // so the scan keeps the record with the smallest validity end seen.
                        DateFinValidStocke = h.DateFinValidite;
                        // The history value must hold a UbiDate for this cast to succeed.
                        DateEntreeStockee = (UbiDate)h.Valeur.Value;
                    }
                }
            }

            // s'il y a eu une modif de la DateEntree, on renvoi la plus ancienne
            if (DateEntreeStockee != null)
            {
                return DateEntreeStockee;
            }

            // pas d'histo trouvée
            return salariePoste.DateEntree;
        }

        public static IEtablissement GetEtablissementSalarie(DADSUPaie dadsuPaie, ISalariePoste salariePoste, UbiList<ISalariePosteHistorique> historiquesSalariePoste, UbiDate dateDemandee)
        {
            // The establishment id is read as of dateDemandee through the post histories, with the
            // post's current id as fallback, so an employee who changed establishment gets
            // different answers for different dates.
            Guid? idEtablissement = (Guid?)RubriqueDonneePaie.GetFromPaieAtDateAvecHistoriques(salariePoste, historiquesSalariePoste, CstSalariePoste.IdEtablissement, dateDemandee, salariePoste.IdEtablissement);

            // Aucun etablissement associé au salarie - cela ne devrait pas arriver - pas bloquant pour le traitement
            if (!idEtablissement.HasValue)
            {
                return null;
            }

            // The establishment is resolved through the declaration rather than by a direct query.
            return dadsuPaie.GetEtablissement(idEtablissement.Value);
        }

        public static IEtablissementTauxAT GetEtablissementTauxATSalarie(ISalariePoste salariePoste, UbiList<ISalariePosteHistorique> historiquesSalariePoste, UbiDate dateDemandee, IPaieMainManager mainManager)
        {
            // Same date-aware lookup as GetEtablissementSalarie, but for the accident-rate
            // establishment, which is then fetched through a query. No id gives null.
            Guid? idEtablissementTauxAT = (Guid?)RubriqueDonneePaie.GetFromPaieAtDateAvecHistoriques(salariePoste, historiquesSalariePoste, CstSalariePoste.IdEtablissementTauxAT, dateDemandee, salariePoste.IdEtablissementTauxAT);

            if (!idEtablissementTauxAT.HasValue)
            {
                return null;
            }

            return PaieQueriesHelper.GetEtablissementTauxAT(idEtablissementTauxAT.Value, mainManager);
        }

        /// <summary>
        /// A NIC entered on the activity-period group overrides the establishment's NIC. Without an
        /// override, etablissement must be non-null, since its InstanceId is read.
        /// </summary>
        public static string GetNicEtablissementDansDeclarationSalarie(DADSUPaie dadsuPaie, Guid? idGroupePeriodeActivite, IEtablissement etablissement, IPaieMainManager mainManager)
        {
            if (idGroupePeriodeActivite != null)
            {
                IDADSURubrique rubGroupePeriodeActiviteNic = PaieQueriesHelper.GetDADSURubriqueSalariePeriodeNicEtablissement(idGroupePeriodeActivite.Value, mainManager);
                // A rubric with an empty value is ignored, so an empty entry does not blank out
                // the establishment NIC.
                if (rubGroupePeriodeActiviteNic != null && !string.IsNullOrEmpty(rubGroupePeriodeActiviteNic.Valeur))
                {
                    // RemoveChaineVide is applied to the stored value before it is returned.
                    return DADSURubriqueCached.RemoveChaineVide(rubGroupePeriodeActiviteNic.Valeur);
                }
            }

            return dadsuPaie.GetEtablissementNICDansDeclaration(etablissement.InstanceId);
        }

        public static bool GetMaintienDecalageSocial(DADSUPaie dadsuPaie, ISalarie salarie, ISalarieDADSU salarieDADSU, IPaieMainManager mainManager, List<ValeurDADSU> salarieDADSURubriques, UbiDate dateFin)
        {
            // Reads rubric MAINTIEN_DECALAGE_SOCIAL as of dateFin from the values already loaded
            // on the declaration.
            ValeurDADSU valeurMaintienDecalSocial = mainManager.DeclarationDADSUManager.GetObjetPaieDADSURubrique(salarieDADSU,
                                                                                                                   "MAINTIEN_DECALAGE_SOCIAL",
                                                                                                                   dateFin,
                                                                                                                   dadsuPaie.ValeursDADSUEnCours);

            // Only the exact string 1 counts; a missing rubric or any other value gives false.
            return (valeurMaintienDecalSocial != null && valeurMaintienDecalSocial.Valeur == "1");
        }

        public static void GetDatesDeclaration(IDADSU dadsuStockee, ISalarie salarie, ISalarieDADSU salarieDADSU, IPaieMainManager mainManager, List<ValeurDADSU> salarieDADSURubriques, out UbiDate dateDebut, out UbiDate dateFin, out bool decalagePaieN)
        {
            // Starts from the stored declaration bounds with no pay shift. Employer attestations
            // compute their own end date below and return; every other message hands both bounds
            // and the shift flag to DADSUPaie_Old.GereDecalagePaie.
            dateDebut = dadsuStockee.DateDebut;
            dateFin = dadsuStockee.DateFin;
            decalagePaieN = false;

            // Cas particulier du message AED
            if (dadsuStockee.Message == MessageDADSU.AttestationEmployeur)
            {
                UbiDate finPeriode = dateFin;
                UbiDate dateFinContrat = dadsuStockee.AEDDateFinContrat;
                // When the contract end equals the period end, or either is missing, the end is
                // the contract end if present, otherwise the period end.
                if (dateFinContrat == finPeriode || dateFinContrat == null || finPeriode == null)
                {
                    dateFin = dateFinContrat != null ? dateFinContrat : finPeriode;
                }
                else
                {
                    try
                    {
                        // A period already ending on a month's last day is pushed to the end of
                        // the next month; any other end is rounded up to its own month end.
                        // Example: a period ending on the last day of a month moves to the next
                        // month's end; a mid-month end moves to that month's end.
                        if (finPeriode.EndOfMonth == finPeriode)
                        {
                            dateFin = finPeriode.BegOfMonth.AddMonths(1).EndOfMonth;
                        }
                        else
                        {
                            dateFin = finPeriode.EndOfMonth;
                        }
                    }
                    catch
                    {
                        // Any failure in the month arithmetic keeps the raw period end.
                        dateFin = finPeriode;
                    }

                    // Si la date de fin = Date Fin Contrat, on prend Date Fin Contrat
                    // Sinon, le maximum entre date fin période arrondie a la fin du mois (si fin de mois) et date fin contrat
                    UbiDate dateFinLimite = dateFinContrat != null ? dateFinContrat : finPeriode;
                    // In this branch both dates are set, so the limit is the contract end and the
                    // rounded date is capped by it. Example: period end mid-month, contract end
                    // three days later: rounding gives the month end, which is capped back to the
                    // contract end.
                    if (dateFinLimite != null && dateFin > dateFinLimite)
                    {
                        dateFin = dateFinLimite;
                    }
                }
                // Employer attestations skip pay-shift handling entirely, so decalagePaieN stays
                // false for them.
                return;
            }

            // Gestion des decalages de 1 mois
            DADSUPaie_Old.GereDecalagePaie(dadsuStockee, salarie, salarieDADSU, mainManager, ref dateDebut, ref dateFin, ref decalagePaieN, salarieDADSURubriques);
        }

        /// <summary>
        /// A change counts as non-DADS-U when it carries only an MSA reason and no DADS-U reason; a
        /// change carrying both is kept.
        /// </summary>
        public static bool EstChangementsNonDADSU(ISalarieChangementSituationDADSU changement)
        {
            // De tels changements correspondent à des changements de situation de type entrée/sortie d'un régime de retraite complémentaire
            return string.IsNullOrEmpty(changement.Motif) && !string.IsNullOrEmpty(changement.MotifMSA);
        }

        /// <summary>
        /// Walks from the end so each removal leaves the indices still to be visited unchanged; the
        /// list is modified in place.
        /// </summary>
        public static void FiltreChangementsNonDADSU(ref List<ISalarieChangementSituationDADSU> listeTousChangements)
        {
            for (int i = listeTousChangements.Count - 1; i >= 0; i--)
            {
                if (EstChangementsNonDADSU(listeTousChangements[i]))
                {
                    listeTousChangements.Remove(listeTousChangements[i]);
                }
            }
        }

        /// <summary>
        /// Same backward filter for the payroll list type, so either list type can be cleaned
        /// before use.
        /// </summary>
        public static void FiltreChangementsNonDADSU(ref UbiList<ISalarieChangementSituationDADSU> listeTousChangements)
        {
            for (int i = listeTousChangements.Count - 1; i >= 0; i--)
            {
                if (EstChangementsNonDADSU(listeTousChangements[i]))
                {
                    listeTousChangements.Remove(listeTousChangements[i]);
                }
            }
        }

        /// <summary>
        /// Same rule for absences, with the DSN reason standing where changes have the MSA reason:
        /// no DADS-U reason but a DSN one means the absence is dropped.
        /// </summary>
        public static bool EstAbsenceNonDADSU(ISalarieAbsenceDADSU absence)
        {
            // De telles absences correspondent à des changements de situation de type entrée/sortie d'un régime de retraite complémentaire
            return string.IsNullOrEmpty(absence.Motif) && !string.IsNullOrEmpty(absence.MotifDSN);
        }

        /// <summary>
        /// RemoveAt by index while walking backwards keeps the remaining indices valid.
        /// </summary>
        public static void FiltreAbsencesNonDADSU(ref UbiList<ISalarieAbsenceDADSU> absences)
        {
            for (int i = absences.Count - 1; i >= 0; i--)
            {
                if (EstAbsenceNonDADSU(absences[i]))
                {
                    absences.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Calcule les périodes d'activité du salarié à partir de ses changements de situation
        /// </summary>
        private static List<ISalariePeriodeActivite> _calculePeriodesActivites_DADSU(DADSUPaie dadsuPaie, ISalariePoste salariePoste, ISalarieDADSU salarieDADSU, IPaieMainManager mainManager,
            UbiDate dateDebutSalarie, UbiDate dateFinSalarie, List<Guid> etablissementsExclus, UbiList<ISalariePosteHistorique> historiquesSalariePoste,
            out List<UbiDate> datesDebutPeriodesDADSUAvantFiltre)
        {
            // Builds ordinary periods by walking situation changes in sorted order and collects
            // isolated-reason periods separately, merging them at the end. The result is then
            // clipped to the employee bounds, filtered on excluded establishments and given fiscal
            // dates. datesDebutPeriodesDADSUAvantFiltre stays null unless a bound or an exclusion
            // applies.
            List<ISalariePeriodeActivite> periodes = new List<ISalariePeriodeActivite>();
            List<ISalariePeriodeActivite> periodesIsolees = new List<ISalariePeriodeActivite>();
            datesDebutPeriodesDADSUAvantFiltre = null;

            // Changes are copied into a local list so the filtering and sorting below work on that
            // list rather than on what the query returned.
            List<ISalarieChangementSituationDADSU> changements = new List<ISalarieChangementSituationDADSU>(PaieQueriesHelper.GetSalarieChangementsSituationsDADSU(salarieDADSU, mainManager));
            FiltreChangementsNonDADSU(ref changements);
            // Sorting by date, then start before end, then interruption, then reason code is what
            // lets the deduplication and the walk below pair starts and ends correctly.
            changements.Sort(new TrieChangements(dadsuPaie));

            // On ne garde qu'un changement de même sens (début ou fin) à une même date
            List<ISalarieChangementSituationDADSU> changementsRetenus = new List<ISalarieChangementSituationDADSU>();
            // Remembers the last change kept, which is what same-day duplicates are compared
            // against.
            ISalarieChangementSituationDADSU dernierChangement = null;
            foreach (ISalarieChangementSituationDADSU changement in changements)
            {
                // Excluded changes are dropped here and again in the walk, so they never open or
                // close a period.
                if (changement.Exclu)
                {
                    continue;
                }

                SxxMotif motif = dadsuPaie.FindMotifByCode(changement.Motif);
                // For a non-isolated reason on the same date as the last kept change, a second
                // change in the same direction is dropped; reasons unknown to the cahier count as
                // starts. Example: two starts on the same day keep only the first, while a start
                // and an end on that day both stay.
                if ((motif == null || !motif.PeriodeIsolee) && dernierChangement != null && changement.DateChangement == dernierChangement.DateChangement)
                {
                    SxxMotif motifDernierChangement = dadsuPaie.FindMotifByCode(dernierChangement.Motif);
                    bool estMotifDebut = (motif == null || motif.CodeDebut == changement.Motif);
                    bool dernierEstMotifDebut = (motifDernierChangement == null || motifDernierChangement.CodeDebut == dernierChangement.Motif);
                    if (estMotifDebut == dernierEstMotifDebut)
                    {
                        continue;
                    }
                }

                changementsRetenus.Add(changement);
                dernierChangement = changement;
            }

            // Holds the period currently open during the walk; null means none is open.
            // codeMotifPrecedent keeps the previous change's reason so an isolated end reason can
            // see whether its start was just handled.
            ISalariePeriodeActivite periodeEnCours = null;
            string codeMotifPrecedent = null;
            foreach (ISalarieChangementSituationDADSU changement in changementsRetenus)
            {
                // With no period open, a change after the employee end cannot add anything, and
                // the sorted order guarantees later changes are later still, so the walk stops. A
                // change after the end still closes a period that is open.
                if (periodeEnCours == null && dateFinSalarie != null && changement.DateChangement > dateFinSalarie)
                {
                    break;
                }

                if (changement.Exclu)
                {
                    continue;
                }

                SxxMotif motif = dadsuPaie.FindMotifByCode(changement.Motif);
                bool avecInterruption = false;
                // An explicit interruption flag on the change beats the reason's default; with
                // neither, the change has no interruption.
                if (changement.AvecInterruption.HasValue)
                {
                    avecInterruption = changement.AvecInterruption.Value;
                }
                else if (motif != null && motif.AvecInterruptionDefaut.HasValue)
                {
                    avecInterruption = motif.AvecInterruptionDefaut.Value;
                }

                // Isolated periods take a fixed length from the reason and never touch the open
                // period. An end reason only creates one when the previous change was not that
                // reason's start, so a start followed by its end yields a single isolated period.
                if (motif != null && motif.PeriodeIsolee)
                {
                    // Période isolée : sa durée est donnée par le motif
                    if (changement.Motif == motif.CodeDebut || codeMotifPrecedent != motif.CodeDebut)
                    {
                        ISalariePeriodeActivite periodeIsolee = PaieDtos.DeclarationDADSU.NewSalariePeriodeActivite(salarieDADSU, mainManager);
                        periodeIsolee.MotifDebut = motif.CodeDebut;
                        periodeIsolee.MotifFin = motif.CodeFin;

                        // The day count is made inclusive by subtracting one. Example: a 3-day
                        // reason starting on day D ends on D+2; a count of 0 or none is left as
                        // is.
                        int? nombreJours = motif.NombreJoursPeriode;
                        if (nombreJours.HasValue && nombreJours.Value != 0)
                        {
                            nombreJours = nombreJours.Value - 1;
                        }

                        // A start reason anchors the start and derives the end; an end reason
                        // anchors the end and derives the start. Without a day count the derived
                        // side stays unset until clipping fills it.
                        if (changement.Motif == motif.CodeDebut)
                        {
                            periodeIsolee.DateDebut = changement.DateChangement;
                            if (nombreJours.HasValue)
                            {
                                periodeIsolee.DateFin = changement.DateChangement.AddDays(nombreJours.Value);
                            }
                        }
                        else
                        {
                            if (nombreJours.HasValue)
                            {
                                periodeIsolee.DateDebut = changement.DateChangement.AddDays(-nombreJours.Value);
                            }
                            periodeIsolee.DateFin = changement.DateChangement;
                        }
                        periodesIsolees.Add(periodeIsolee);
                    }
                }
                else
                {
                    // Reasons missing from the cahier are treated as starts.
                    bool estMotifDebut = (motif == null || motif.CodeDebut == changement.Motif);
                    if (estMotifDebut)
                    {
                        // Premier motif de début : on reconstitue une période antérieure si nécessaire
                        if (periodeEnCours == null && periodes.Count == 0)
                        {
                            // When the first start comes after the post's entry date, a period
                            // from the entry date up to the day before the change is reconstructed
                            // so that earlier time is not lost.
                            if (salariePoste != null && salariePoste.DateEntree != null && changement.DateChangement > salariePoste.DateEntree)
                            {
                                periodeEnCours = PaieDtos.DeclarationDADSU.NewSalariePeriodeActivite(salarieDADSU, mainManager);
                                periodeEnCours.DateDebut = salariePoste.DateEntree;
                            }
                            else if (changement.DateChangement > dateDebutSalarie)
                            {
                                // Otherwise, for a first start after the employee start but before
                                // entry or with no entry date, and only for reasons with an end
                                // code, a period opens the day before the employee start; clipping
                                // later moves it to the employee start with the default start
                                // reason.
                                if (salariePoste.DateEntree == null || changement.DateChangement < salariePoste.DateEntree)
                                {
                                    if (motif != null && !string.IsNullOrEmpty(motif.CodeFin))
                                    {
                                        periodeEnCours = PaieDtos.DeclarationDADSU.NewSalariePeriodeActivite(salarieDADSU, mainManager);
                                        periodeEnCours.DateDebut = dateDebutSalarie.AddDays(-1);
                                    }
                                }
                            }
                        }

                        // On clôture la période en cours la veille du changement
                        if (periodeEnCours != null)
                        {
                            // The closing period's end reason is the pair of its own start reason
                            // when that start is an Encadrement reason; if still empty, it becomes
                            // the pair of the new reason when that one is a Changement.
                            if (!string.IsNullOrEmpty(periodeEnCours.MotifDebut))
                            {
                                SxxMotif motifDebutEnCours = dadsuPaie.FindMotifByCode(periodeEnCours.MotifDebut);
                                if (motifDebutEnCours != null && motifDebutEnCours.Type == SxxMotif.TypeMotif.Encadrement)
                                {
                                    periodeEnCours.MotifFin = motifDebutEnCours.CodeFin;
                                }
                            }
                            if (string.IsNullOrEmpty(periodeEnCours.MotifFin) && motif != null && motif.Type == SxxMotif.TypeMotif.Changement)
                            {
                                periodeEnCours.MotifFin = motif.CodeFin;
                            }
                            // The closed period ends the day before the new start, so consecutive
                            // periods never overlap. Example: a change on day D closes the open
                            // period at D-1 and opens a new one at D.
                            periodeEnCours.DateFin = changement.DateChangement.AddDays(-1);
                            periodes.Add(periodeEnCours);
                        }

                        // The new open period starts on the change date and carries the change's
                        // own reason as its start reason.
                        periodeEnCours = PaieDtos.DeclarationDADSU.NewSalariePeriodeActivite(salarieDADSU, mainManager);
                        periodeEnCours.DateDebut = changement.DateChangement;
                        periodeEnCours.MotifDebut = changement.Motif;
                    }
                    else
                    {
                        // An end reason with no open period rebuilds the start: the day after the
                        // previous period's end, or the post entry date when there is no previous
                        // period and the change is not before entry; otherwise the start stays
                        // unset.
                        if (periodeEnCours == null)
                        {
                            periodeEnCours = PaieDtos.DeclarationDADSU.NewSalariePeriodeActivite(salarieDADSU, mainManager);
                            ISalariePeriodeActivite periodePrecedente = periodes.Count > 0 ? periodes[periodes.Count - 1] : null;
                            if (periodePrecedente != null)
                            {
                                periodeEnCours.DateDebut = periodePrecedente.DateFin.AddDays(1);
                                // The start reason is the end reason's own start code for
                                // Encadrement reasons; otherwise it is the counterpart of the
                                // previous period's end reason when that was a Changement.
                                if (motif != null && motif.Type == SxxMotif.TypeMotif.Encadrement)
                                {
                                    periodeEnCours.MotifDebut = motif.CodeDebut;
                                }
                                else
                                {
                                    SxxMotif motifFinPrecedent = dadsuPaie.FindMotifByCode(periodePrecedente.MotifFin);
                                    if (motifFinPrecedent != null && motifFinPrecedent.Type == SxxMotif.TypeMotif.Changement)
                                    {
                                        periodeEnCours.MotifDebut = motifFinPrecedent.CodeFin;
                                    }
                                }
                            }
                            else if (salariePoste != null && changement.DateChangement >= salariePoste.DateEntree)
                            {
                                periodeEnCours.DateDebut = salariePoste.DateEntree;
                            }
                        }

                        // An end reason closes on the change date itself, whereas a start reason
                        // closes the open period on the day before.
                        periodeEnCours.MotifFin = changement.Motif;
                        periodeEnCours.DateFin = changement.DateChangement;
                        periodes.Add(periodeEnCours);
                        periodeEnCours = null;

                        // Sans interruption, une nouvelle période démarre le lendemain
                        if (!avecInterruption && motif != null && motif.Type != SxxMotif.TypeMotif.Sortie)
                        {
                            // A non-exit reason without interruption reopens a period the next
                            // day, labelled with its start code only for Changement reasons. Exit
                            // reasons and interruptions leave nothing open.
                            periodeEnCours = PaieDtos.DeclarationDADSU.NewSalariePeriodeActivite(salarieDADSU, mainManager);
                            periodeEnCours.DateDebut = changement.DateChangement.AddDays(1);
                            if (motif.Type == SxxMotif.TypeMotif.Changement)
                            {
                                periodeEnCours.MotifDebut = motif.CodeDebut;
                            }
                        }
                    }
                }

                // Recorded for every change not excluded, ordinary ones included, so an isolated
                // end reason only pairs with a start that immediately precedes it.
                codeMotifPrecedent = changement.Motif;
            }

            if (periodeEnCours != null)
            {
                // A period still open after the walk ends on the post's exit date when that date
                // is after its start; otherwise its end stays unset and clipping may set it.
                // salariePoste must be non-null to reach this point with an open period.
                if (salariePoste.DateSortie != null && periodeEnCours.DateDebut < salariePoste.DateSortie)
                {
                    periodeEnCours.DateFin = salariePoste.DateSortie;
                }
                periodes.Add(periodeEnCours);
            }

            // Aucun changement : une seule période sur la durée du poste
            if (periodes.Count == 0)
            {
                // With no change at all the single period spans the post. A null post leaves both
                // dates null, and the clipping below then fills them with the employee bounds.
                periodeEnCours = PaieDtos.DeclarationDADSU.NewSalariePeriodeActivite(salarieDADSU, mainManager);
                periodeEnCours.DateDebut = salariePoste != null ? salariePoste.DateEntree : null;
                periodeEnCours.DateFin = salariePoste != null ? salariePoste.DateSortie : null;
                periodes.Add(periodeEnCours);
            }

            // Isolated periods are appended only now so they never acted as the previous period
            // during the walk; they still go through clipping and the establishment filter.
            periodes.AddRange(periodesIsolees);

            // Filtre sur les bornes de la déclaration et sur les établissements exclus
            if (dateDebutSalarie != null || dateFinSalarie != null || etablissementsExclus.Count > 0)
            {
                // Entered when a bound exists or establishments are excluded, and only then is the
                // start-date list created; etablissementsExclus must be non-null since its Count
                // is read.
                datesDebutPeriodesDADSUAvantFiltre = new List<UbiDate>();
                List<ISalariePeriodeActivite> periodesFiltrees = new List<ISalariePeriodeActivite>();
                foreach (ISalariePeriodeActivite periode in periodes)
                {
                    // Periods wholly outside the bounds are dropped; a missing end or start counts
                    // as overlapping on that side.
                    if (dateDebutSalarie != null && periode.DateFin != null && periode.DateFin < dateDebutSalarie)
                    {
                        continue;
                    }
                    if (dateFinSalarie != null && periode.DateDebut != null && periode.DateDebut > dateFinSalarie)
                    {
                        continue;
                    }

                    // Periods crossing a bound are cut to it and receive the default start or end
                    // reason in place of the computed one. Example: a period starting before the
                    // employee start begins on that start with the default start reason.
                    if (dateDebutSalarie != null && (periode.DateDebut == null || periode.DateDebut < dateDebutSalarie))
                    {
                        periode.MotifDebut = dadsuPaie.GetMotifDebutDefaut();
                        periode.DateDebut = dateDebutSalarie;
                    }
                    if (dateFinSalarie != null && (periode.DateFin == null || periode.DateFin > dateFinSalarie))
                    {
                        periode.MotifFin = dadsuPaie.GetMotifFinDefaut();
                        periode.DateFin = dateFinSalarie;
                    }

                    // Start dates are recorded after clipping but before the establishment filter,
                    // once each, so the caller also sees starts of periods later removed by
                    // exclusion.
                    if (!datesDebutPeriodesDADSUAvantFiltre.Contains(periode.DateDebut))
                    {
                        datesDebutPeriodesDADSUAvantFiltre.Add(periode.DateDebut);
                    }

                    if (etablissementsExclus.Count > 0)
                    {
                        // The establishment in force on the period end is read through histories;
                        // the direct cast to Guid needs a value to be found.
                        Guid idEtablissement = (Guid)RubriqueDonneePaie.GetFromPaieAtDateAvecHistoriques(salariePoste, historiquesSalariePoste, CstSalariePoste.IdEtablissement, periode.DateFin, salariePoste.IdEtablissement);
                        if (!etablissementsExclus.Contains(idEtablissement))
                        {
                            periodesFiltrees.Add(periode);
                        }
                    }
                    else
                    {
                        periodesFiltrees.Add(periode);
                    }
                }
                periodes = periodesFiltrees;
            }

            // Dates fiscales : la première et la dernière période prennent les bornes fiscales du salarié
            ISalariePeriodeActivite premierePeriode = null;
            ISalariePeriodeActivite dernierePeriode = null;
            foreach (ISalariePeriodeActivite periode in periodes)
            {
                // Fiscal dates default to each period's own dates. Only the earliest and latest
                // non-isolated periods then take the employee's fiscal bounds from the
                // declaration.
                periode.DateDebutFiscal = periode.DateDebut;
                periode.DateFinFiscal = periode.DateFin;
                // Earliest by start and latest by end, using strict comparisons, so on ties the
                // first period met wins.
                if (premierePeriode == null || periode.DateDebut < premierePeriode.DateDebut)
                {
                    premierePeriode = periode;
                }
                if (dernierePeriode == null || periode.DateFin > dernierePeriode.DateFin)
                {
                    dernierePeriode = periode;
                }
            }
            // If the earliest or latest period is an isolated one, it keeps its own dates as
            // fiscal dates and no other period receives the fiscal bound instead.
            if (premierePeriode != null && !periodesIsolees.Contains(premierePeriode))
            {
                premierePeriode.DateDebutFiscal = dadsuPaie.DateDebutSalarieFiscal;
            }
            if (dernierePeriode != null && !periodesIsolees.Contains(dernierePeriode))
            {
                dernierePeriode.DateFinFiscal = dadsuPaie.DateFinSalarieFiscal;
            }

            // A new list is returned, though it holds the same period objects that were adjusted
            // above.
            return new List<ISalariePeriodeActivite>(periodes);
        }

        /// <summary>
        /// Calcule les périodes d'activité mois par mois pour le message AED
        /// </summary>
        private static List<ISalariePeriodeActivite> _calculePeriodesActivites_AED(DADSUPaie dadsuPaie, ISalarieDADSU salarieDADSU, IPaieMainManager mainManager, UbiDate dateDebutSalarie, UbiDate dateFinSalarie)
        {
            // Builds one period per calendar month between the employee bounds: the first starts
            // on the employee start, later ones on the first of each month, and the last is cut at
            // the employee end. Example: bounds from mid-January to mid-March give three periods,
            // the last ending mid-March.
            UbiDate finPeriode = dateFinSalarie;
            UbiDate dateFinContrat = dadsuPaie.DADSUStockee.AEDDateFinContrat;

            List<ISalarieChangementSituationDADSU> changements = new List<ISalarieChangementSituationDADSU>(PaieQueriesHelper.GetSalarieChangementsSituationsDADSU(salarieDADSU, mainManager));
            FiltreChangementsNonDADSU(ref changements);

            List<ISalariePeriodeActivite> periodes = new List<ISalariePeriodeActivite>();
            // The next start comes from the current one, so a first period starting mid-month
            // still steps to the first of the following month.
            for (UbiDate debutMois = dateDebutSalarie; debutMois <= dateFinSalarie; debutMois = debutMois.AddMonths(1).BegOfMonth)
            {
                ISalariePeriodeActivite periode = PaieDtos.DeclarationDADSU.NewSalariePeriodeActivite(salarieDADSU, mainManager);
                periode.DateDebut = debutMois;
                periode.DateFin = debutMois.EndOfMonth;

                // Motif de début sur le premier mois
                if (periode.DateDebut == dateDebutSalarie)
                {
                    // Only the first month looks for an entry reason; the first non-isolated
                    // Entree change dated within that month becomes its start reason.
                    foreach (ISalarieChangementSituationDADSU changement in changements)
                    {
                        if (changement.DateChangement != null && changement.DateChangement >= periode.DateDebut && changement.DateChangement <= periode.DateFin)
                        {
                            SxxMotif motif = dadsuPaie.FindMotifByCode(changement.Motif);
                            if (motif != null && !motif.PeriodeIsolee && motif.Type == SxxMotif.TypeMotif.Entree)
                            {
                                periode.MotifDebut = changement.Motif;
                                break;
                            }
                        }
                    }
                }
                // Every month without a found reason, which includes all months after the first,
                // gets the default start reason.
                if (periode.MotifDebut == null)
                {
                    periode.MotifDebut = dadsuPaie.GetMotifDebutDefaut();
                }

                // Motif de fin sur le dernier mois
                if (periode.DateFin >= dateFinSalarie)
                {
                    // The last month is cut at the employee end, and its end reason is sought
                    // among changes dated exactly on the contract end, or on the period end when
                    // no contract end is set.
                    periode.DateFin = dateFinSalarie;
                    UbiDate dateFinRecherchee = dateFinContrat != null ? dateFinContrat : finPeriode;
                    foreach (ISalarieChangementSituationDADSU changement in changements)
                    {
                        if (changement.DateChangement != null && changement.DateChangement == dateFinRecherchee)
                        {
                            SxxMotif motif = dadsuPaie.FindMotifByCode(changement.Motif);
                            if (motif != null && !motif.PeriodeIsolee)
                            {
                                bool avecInterruption = false;
                                if (changement.AvecInterruption.HasValue)
                                {
                                    avecInterruption = changement.AvecInterruption.Value;
                                }
                                else if (motif.AvecInterruptionDefaut.HasValue)
                                {
                                    avecInterruption = motif.AvecInterruptionDefaut.Value;
                                }

                                // Only an exit reason, or a reason with interruption, ends the
                                // attestation; with no such change the last month keeps a null end
                                // reason rather than the default.
                                if (motif.Type == SxxMotif.TypeMotif.Sortie || avecInterruption)
                                {
                                    periode.MotifFin = changement.Motif;
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Months before the last always close with the default end reason.
                    periode.MotifFin = dadsuPaie.GetMotifFinDefaut();
                }

                // AED periods use their own dates as fiscal dates; no fiscal bounds from the
                // declaration are applied here.
                periode.DateDebutFiscal = periode.DateDebut;
                periode.DateFinFiscal = periode.DateFin;
                periodes.Add(periode);
            }

            return new List<ISalariePeriodeActivite>(periodes);
        }

        /// <summary>
        /// Ajoute la période du salarié entré en décembre quand la paie est décalée
        /// </summary>
        private static void _ajouteSalarieEntreDecembreSiDecalagePaie_DADSU(List<ISalariePeriodeActivite> periodes, DADSUPaie dadsuPaie, ISalariePoste salariePoste, ISalarieDADSU salarieDADSU, IPaieMainManager mainManager,
            UbiDate dateDebutSalarie, UbiDate dateFinSalarie, bool decalagePaieN, List<Guid> etablissementsExclus, UbiList<ISalariePosteHistorique> historiquesSalariePoste)
        {
            // Runs only in the December-entry case tested by _salarieEntreDecembre; otherwise the
            // caller's list is left untouched.
            UbiDate dateFinDeclaration = UbiDate.FromNullableDateTime(dadsuPaie.FinPeriode);
            if (!_salarieEntreDecembre(dadsuPaie, salariePoste, dateFinSalarie, dateFinDeclaration, decalagePaieN))
            {
                return;
            }

            // The last Friday of the declaration year is the day a period must cover to be added
            // below.
            UbiDate dernierVendredi = UbiDate.FromNullableDateTime(DADSUDateHelper.DernierVendrediAnnee(dadsuPaie.FinPeriode.Year));
            // The search begins the day after the employee's computed end, so it covers only the
            // part of the year pushed out by the pay shift, up to the declaration end.
            UbiDate dateDebutRecherche = dateFinSalarie.AddDays(1);
            List<UbiDate> datesDebutPeriodes;
            List<ISalariePeriodeActivite> periodesDecembre = _calculePeriodesActivites_DADSU(dadsuPaie, salariePoste, salarieDADSU, mainManager, dateDebutRecherche, dateFinDeclaration, etablissementsExclus, historiquesSalariePoste, out datesDebutPeriodes);

            // On ne garde que les périodes couvrant le dernier vendredi de l'année
            foreach (ISalariePeriodeActivite periode in periodesDecembre)
            {
                // Only periods containing the last Friday, both ends inclusive, are added to the
                // caller's list.
                if (periode.DateDebut <= dernierVendredi && periode.DateFin >= dernierVendredi)
                {
                    periodes.Add(periode);
                }
            }
        }

        private static void _ajoutePeriodesCasParticuliers_DADSU(List<ISalariePeriodeActivite> periodes, DADSUPaie dadsuPaie, ISalariePoste salariePoste, ISalarieDADSU salarieDADSU, IPaieMainManager mainManager,
            UbiDate dateDebutSalarie, UbiDate dateFinSalarie, bool decalagePaieN, List<Guid> etablissementsExclus, UbiList<ISalariePosteHistorique> historiquesSalariePoste)
        {
            // The December case is only tried when the normal computation produced no period, so
            // an employee who already has periods never gets extra ones here.
            if (periodes.Count == 0)
            {
                _ajouteSalarieEntreDecembreSiDecalagePaie_DADSU(periodes, dadsuPaie, salariePoste, salarieDADSU, mainManager, dateDebutSalarie, dateFinSalarie, decalagePaieN, etablissementsExclus, historiquesSalariePoste);
            }
        }

        /// <summary>
        /// Ne garde que les périodes couvertes par un contrat de prévoyance déclaré
        /// </summary>
        private static void _filtrePeriodesActivite_IP(List<ISalariePeriodeActivite> periodes, IDADSUSalarie dadsuSalarie, List<Contrat> contratsIP)
        {
            // A period is kept when at least one declared IP contract overlaps it. Contracts
            // marked No or without a start date never qualify, and a contract with no end counts
            // as running.
            List<ISalariePeriodeActivite> periodesRetenues = new List<ISalariePeriodeActivite>();
            foreach (ISalariePeriodeActivite periode in periodes)
            {
                foreach (Contrat contrat in contratsIP)
                {
                    if (contrat.Declare != DeclareEnum.Non && contrat.DateDebut != null && contrat.DateDebut <= periode.DateFin)
                    {
                        if (contrat.DateFin == null || contrat.DateFin >= periode.DateDebut)
                        {
                            // Contains keeps a period from being added once per matching contract.
                            if (!periodesRetenues.Contains(periode))
                            {
                                periodesRetenues.Add(periode);
                            }
                        }
                    }
                }
            }

            // salarié forcé : on garde les périodes
            if (periodesRetenues.Count == 0 && dadsuSalarie != null && dadsuSalarie.Declare == DeclareEnum.Oui)
            {
                // If no period overlaps and the employee is forced to Yes, the periods are left as
                // computed instead of being emptied.
                return;
            }

            // The caller's list is rewritten in place, keeping the original order of the retained
            // periods.
            periodes.Clear();
            periodes.AddRange(periodesRetenues);
        }

        /// <summary>
        /// Ne garde que les périodes ayant au moins un contrat de retraite complémentaire
        /// </summary>
        private static void _filtrePeriodesActivite_IRC(List<ISalariePeriodeActivite> periodes, IDADSUSalarie dadsuSalarie, Dictionary<UbiDate, List<IContratExterne>> contratsIRCParDate)
        {
            List<ISalariePeriodeActivite> periodesRetenues = new List<ISalariePeriodeActivite>();
            foreach (ISalariePeriodeActivite periode in periodes)
            {
                // A period is kept when its end date maps to at least one supplementary pension
                // contract; the dictionary is keyed by period end, so periods sharing an end date
                // share the decision.
                List<IContratExterne> contrats = GetContrats(contratsIRCParDate, periode.DateFin);
                if (contrats.Count > 0)
                {
                    periodesRetenues.Add(periode);
                }
            }

            // salarié forcé : on garde les périodes
            if (periodesRetenues.Count == 0 && dadsuSalarie != null && dadsuSalarie.Declare == DeclareEnum.Oui)
            {
                // A forced employee keeps all periods even when none has a contract.
                return;
            }

            periodes.Clear();
            periodes.AddRange(periodesRetenues);
        }

        private static void _filtrePeriodesSelonDeclarations_DADSU(List<ISalariePeriodeActivite> periodes, DADSUPaie dadsuPaie, IDADSUSalarie dadsuSalarie, List<Contrat> contratsIP, Dictionary<UbiDate, List<IContratExterne>> contratsIRCParDate)
        {
            // Only IP and IRC declarations filter periods; any other message keeps them all.
            if (periodes.Count == 0)
            {
                return;
            }

            if (dadsuPaie.MessageInitial == MessageDADSU_Cahier.DeclarationIP)
            {
                _filtrePeriodesActivite_IP(periodes, dadsuSalarie, contratsIP);
                return;
            }

            if (dadsuPaie.MessageInitial == MessageDADSU_Cahier.DeclarationIRC)
            {
                _filtrePeriodesActivite_IRC(periodes, dadsuSalarie, contratsIRCParDate);
            }
        }

        private static void _ajoutePeriodeSalarieForce_DADSU(List<ISalariePeriodeActivite> periodes, IDADSUSalarie dadsuSalarie, ISalarieDADSU salarieDADSU, IPaieMainManager mainManager, UbiDate dateDebut, UbiDate dateFin)
        {
            if (periodes.Count > 0)
            {
                return;
            }

            // Adds one period over the given bounds only when no period is left and the employee
            // is forced to Yes; its reasons and fiscal dates stay unset.
            if (dadsuSalarie != null && dadsuSalarie.Declare == DeclareEnum.Oui)
            {
                ISalariePeriodeActivite periode = PaieDtos.DeclarationDADSU.NewSalariePeriodeActivite(salarieDADSU, mainManager);
                periode.DateDebut = dateDebut;
                periode.DateFin = dateFin;
                periodes.Add(periode);
            }
        }

        /// <summary>
        /// Chooses between computing periods and reusing periods stored on the declaration
        /// employee. Computed periods pass through special cases, contract dictionaries,
        /// declaration filters and forced inclusion in that order; the dictionaries are built
        /// before filtering because the IRC filter reads them. The three dictionaries are always
        /// assigned, whichever branch runs.
        /// </summary>
        public static List<ISalariePeriodeActivite> GetPeriodesActivitesPaie(DADSUPaie dadsuPaie, ISalariePoste salariePoste, ISalarieDADSU salarieDADSU, IPaieMainManager mainManager,
            ref UbiDate dateDebutSalarie, ref UbiDate dateFinSalarie, bool decalagePaieN, List<Guid> etablissementsExclus, UbiList<ISalariePosteHistorique> historiquesSalariePoste,
            List<Contrat> contratsIP, List<ISalarieContratExterne> tousContratsSalarie, List<ISalarieContratExterne> tousContratsExclus,
            out Dictionary<UbiDate, List<IContratExterne>> contratsIRCParDate,
            out Dictionary<UbiDate, List<IContratExterne>> contratsIrcantecParDate,
            out Dictionary<UbiDate, List<IContratExterne>> contratsCnraclParDate,
            out List<UbiDate> datesDebutPeriodesDADSUAvantFiltre)
        {
            datesDebutPeriodesDADSUAvantFiltre = null;
            // Stored periods are used only when the declaration employee exists and either has
            // customised periods or the declaration came from the V08R10 import.
            IDADSUSalarie dadsuSalarieEnCours = dadsuPaie.DADSUStockee.GetFromDADSUSalaries(salarieDADSU.InstanceId);
            // si la donnee dadsuSalarie existe dans DADSUStockee et qu'elle correspond au fichier en cours
            //        => on prend les periodes stockees qui peuvent avoir etee changees par l'utilisateur
            if (dadsuSalarieEnCours == null || (!dadsuSalarieEnCours.PeriodesActivitesPersonnalisees && !dadsuPaie.DADSUStockee.ImportV08R10))
            {
                // Gestion De cas particulier AED
                if (dadsuPaie.MessageInitial == MessageDADSU_Cahier.AttestationEmployeur)
                {
                    // AED periods skip the special cases, filters and forced inclusion; only the
                    // contract dictionaries are built for them.
                    List<ISalariePeriodeActivite> aedResult = _calculePeriodesActivites_AED(dadsuPaie, salarieDADSU, mainManager, dateDebutSalarie, dateFinSalarie);
                    _remplitListeContratsParPeriodes(aedResult, dadsuPaie, salariePoste, salarieDADSU, mainManager, historiquesSalariePoste,
                        tousContratsSalarie, tousContratsExclus,
                        out contratsIRCParDate,
                        out contratsIrcantecParDate,
                        out contratsCnraclParDate
                    );

                    return aedResult;
                }

                // This call assigns datesDebutPeriodesDADSUAvantFiltre; the AED and stored
                // branches leave it null.
                List<ISalariePeriodeActivite> periodes = _calculePeriodesActivites_DADSU(dadsuPaie, salariePoste, salarieDADSU, mainManager, dateDebutSalarie, dateFinSalarie, etablissementsExclus, historiquesSalariePoste, out datesDebutPeriodesDADSUAvantFiltre);

                _ajoutePeriodesCasParticuliers_DADSU(periodes, dadsuPaie, salariePoste, salarieDADSU, mainManager, dateDebutSalarie, dateFinSalarie, decalagePaieN, etablissementsExclus, historiquesSalariePoste);

                // Une fois les périodes récupérées (éventuellement en les calculant), on crée une forme dérivée contenant des forme dérivées : liste des forme dérivées Contrats
                // et on remplit les 3 listes contratsIRCParDate, contratsIrcantecParDate, contratsCnraclParDate
                _remplitListeContratsParPeriodes(periodes, dadsuPaie, salariePoste, salarieDADSU, mainManager, historiquesSalariePoste, tousContratsSalarie, tousContratsExclus,
                    out contratsIRCParDate,
                    out contratsIrcantecParDate,
                    out contratsCnraclParDate);

                // Filtre en fonction de l'InstitutionDestinataire des périodes calculées (en effet, on élimine les périodes pour lesquelles
                // on n'aura rien à déclarer car le salarié a rompu ses liens avec l'institution depuis longtemps
                _filtrePeriodesSelonDeclarations_DADSU(periodes, dadsuPaie, dadsuSalarieEnCours, contratsIP, contratsIRCParDate);
                
                // Ultime action avant retour du résultat
                // Si aucune période sélectionnée après les filtrages ci-dessus,
                // on force néanmoins la période [dateDebut-DateFin] si le salarié a été déclaré via le clic sur pictogramme cynthia correspondant dans la fenêtre des salariés
                _ajoutePeriodeSalarieForce_DADSU(periodes, dadsuSalarieEnCours, salarieDADSU, mainManager, dateDebutSalarie, dateFinSalarie);

                return periodes;
            }
            // sinon on cumule les dates calculees avec les passages a vide salaries, 
            //        => ATTENTION :: on ne prend pas les index stockes car on peut en avoir ajoute ou supprime manuellement
            else
            {
                List<ISalariePeriodeActivite> result = new List<ISalariePeriodeActivite>();
                // Stored periods are copied field by field into new period objects, so changes
                // made to the result do not alter the stored data.
                foreach (IDADSUSalariePeriodeActivite periode in dadsuSalarieEnCours.DADSUSalariePeriodesActivite)
                {
                    ISalariePeriodeActivite periodeResult = PaieDtos.DeclarationDADSU.NewSalariePeriodeActivite(salarieDADSU, mainManager);
                    periodeResult.DateDebut = periode.DateDebut;
                    periodeResult.DateFin = periode.DateFin;
                    periodeResult.MotifDebut = periode.MotifDebut;
                    periodeResult.MotifFin = periode.MotifFin;
                    periodeResult.DateDebutFiscal = periode.DateDebutFiscal;
                    periodeResult.DateFinFiscal = periode.DateFinFiscal;

                    // Gestion De cas particulier AED
                    if (dadsuPaie.MessageInitial == MessageDADSU_Cahier.AttestationEmployeur)
                    {
                        // For AED the ref bounds are widened to cover all stored periods: the
                        // first sets them and later ones extend them. Example: stored February and
                        // April periods give bounds from the start of February to the end of
                        // April.
                        if (result.Count == 0)
                        {
                            dateDebutSalarie = periodeResult.DateDebut;
                            dateFinSalarie = periodeResult.DateFin;
                        }
                        else
                        {
                            if (dateDebutSalarie > periodeResult.DateDebut) dateDebutSalarie = periodeResult.DateDebut;
                            if (dateFinSalarie < periodeResult.DateFin) dateFinSalarie = periodeResult.DateFin;
                        }
                    }

                    result.Add(periodeResult);
                }

                // Une fois les périodes récupérées (éventuellement en les calculant), on crée une forme dérivée contenant des forme dérivées : liste des forme dérivées Contrats
                // et on remplit les 3 listes contratsIRCParDate, contratsIrcantecParDate, contratsCnraclParDate
                _remplitListeContratsParPeriodes(result, dadsuPaie, salariePoste, salarieDADSU, mainManager, historiquesSalariePoste, tousContratsSalarie, tousContratsExclus,
                    out contratsIRCParDate,
                    out contratsIrcantecParDate,
                    out contratsCnraclParDate);

                return result;
            }
        }

        /// <summary>
        /// Evaluates the AF complement calculation over the shifted period; true when it gives zero
        /// or when that calculation is absent.
        /// </summary>
        public static bool GetBaseBruteExonerationCalculable(DADSUPaie dadsuPaie,
            UbiDate debutPeriode, UbiDate finPeriode,
            ISalarie salarie, ISalariePoste salariePoste, ListeBulletinsRubriques listeRubriques, ListeBulletinsVariables listeVariables)
        {
            UbiDate debutPeriodeTemp = debutPeriode;
            UbiDate finPeriodeTemp = finPeriode;
            Boolean decalagePaieN = false;
            // The shifted bounds are local copies, so the caller's dates are not changed by the
            // pay-shift handling.
            DADSUPaie_Old.GereDecalagePaie(dadsuPaie.DADSUStockee, salarie, salarie.SalarieDADSU, dadsuPaie.MainManager,
                ref debutPeriodeTemp, ref finPeriodeTemp, ref decalagePaieN, dadsuPaie.ValeursDADSUEnCours);

            ICalculDADSU calcul = dadsuPaie.GetCalculDADSUByCodeInvariable(_codeCalculDADSU_AF_COMPL);
            if (calcul != null)
            {
                decimal value = calcul.CalculeValeur(salarie, salariePoste, debutPeriodeTemp, finPeriodeTemp, null, null, false, listeRubriques, listeVariables);
                return (value == decimal.Zero);
            }
            return true;
        }

        /// <summary>
        /// Adds an inactivity only when none with the same start, end and reason is present; the
        /// validity date is not compared, so the first of two such entries wins.
        /// </summary>
        private static void _ajoutePeriodeInactivite(List<ISalariePeriodeInactivite> inactivites, ISalariePeriodeInactivite newInactivite)
        {
            foreach (ISalariePeriodeInactivite inactivite in inactivites)
            {
                if (inactivite.DateDebut == newInactivite.DateDebut && inactivite.DateFin == newInactivite.DateFin && inactivite.Motif == newInactivite.Motif)
                {
                    return;
                }
            }

            inactivites.Add(newInactivite);
        }

        /// <summary>
        /// Fills absences with the employee's retained DADS-U absences, then builds inactivity
        /// periods either from them or from stored customised periods. The absences list is filled
        /// in both cases, even when stored periods are used.
        /// </summary>
        public static List<ISalariePeriodeInactivite> GetPeriodesInactivites(DADSUPaie dadsuPaie, MessageDADSU_Cahier message, ISalarieDADSU salarieDADSU, IDADSUSalarie dadsuSalarie, IPaieMainManager mainManager, List<ISalariePeriodeActivite> periodesActivites, UbiDate dateDebutSalarie, UbiDate dateFinSalarie, out List<ISalarieAbsenceDADSU> absences)
        {
            absences = new List<ISalarieAbsenceDADSU>();

            List<ISalariePeriodeInactivite> inactivites = new List<ISalariePeriodeInactivite>();

            // message declaratif qui n'a pas besoin des absences - on sort.
            if (message != MessageDADSU_Cahier.AttestationSalairesAn &&
                message != MessageDADSU_Cahier.AttestationSalairesComplementaire &&
                message != MessageDADSU_Cahier.AttestationSalaireSubrogation &&
                message != MessageDADSU_Cahier.DeclarationIRC &&
                message != MessageDADSU_Cahier.DeclarationIP &&
                message != MessageDADSU_Cahier.ArretTravail &&
                message != MessageDADSU_Cahier.AttestationEmployeur)
            {
                // Other messages give no inactivity and leave absences empty.
                return inactivites;
            }

            // Récupération des absences hors micro-absences et exclusions
            List<ISalarieAbsenceDADSU> tousAbsences = PaieQueriesHelper.GetSalarieAbsencesDADSU(salarieDADSU, mainManager);
            foreach (ISalarieAbsenceDADSU absence in tousAbsences)
            {
                if (absence.Exclu)
                {
                    continue;
                }
                // An absence is kept when it has a DADS-U reason or was created by the
                // application, even without a reason.
                if (!string.IsNullOrEmpty(absence.Motif) || absence.Origine == Outils.OrigineObjet.Application)
                {
                    // On ne garde que les absences dont la date d'effet est dans une période d'activité
                    if (message != MessageDADSU_Cahier.AttestationEmployeur)
                    {
                        // For messages other than AED, the effective date is the validity date or,
                        // when unset, the end date; the absence is kept once if that date falls in
                        // any activity period.
                        UbiDate dateDEffet = absence.DateValidite;
                        if (dateDEffet == null)
                        {
                            dateDEffet = absence.DateFin;
                        }

                        foreach (ISalariePeriodeActivite periode in periodesActivites)
                        {
                            if (dateDEffet.IsBetween(periode.DateDebut, periode.DateFin))
                            {
                                absences.Add(absence);
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Gestion AED
                        // On veut pas les absences en dehors de la période de déclaration
                        if (absence.DateDebut <= dateFinSalarie && absence.DateFin >= dateDebutSalarie)
                        {
                            // AED keeps any absence overlapping the employee bounds, without
                            // reference to activity periods.
                            absences.Add(absence);
                        }
                    }

                }
            }

            // Si pas de DADSU modifiée par l'utilisateur, retour
            if (dadsuSalarie == null || (!dadsuSalarie.PeriodesInactivitesPersonnalisees && !dadsuPaie.DADSUStockee.ImportV08R10))
            {
                // Generated inactivities copy the absence dates and reason; for AED they are then
                // cut to the employee bounds. Example: an absence starting before the employee
                // start becomes an inactivity starting on that start.
                foreach (ISalarieAbsenceDADSU absence in absences)
                {
                    ISalariePeriodeInactivite periodeInactivite = PaieDtos.DeclarationDADSU.NewSalariePeriodeInactivite(salarieDADSU, mainManager);
                    periodeInactivite.DateDebut = absence.DateDebut;
                    periodeInactivite.DateFin = absence.DateFin;
                    periodeInactivite.DateValidite = absence.DateValidite;
                    periodeInactivite.Motif = absence.Motif;
                    if (message == MessageDADSU_Cahier.AttestationEmployeur)
                    {
                        // Cas spécial AED qui doit être tronqué aux bornes de la période de déclaration
                        if (periodeInactivite.DateDebut < dateDebutSalarie) periodeInactivite.DateDebut = dateDebutSalarie;
                        if (periodeInactivite.DateFin > dateFinSalarie) periodeInactivite.DateFin = dateFinSalarie;
                    }

                    _ajoutePeriodeInactivite(inactivites, periodeInactivite);
                }
            }
            // sinon, on cree a partir des donnees stockees
            else
            {
                // Stored inactivities are copied as entered, without cutting to the bounds, even
                // for AED.
                foreach (IDADSUSalariePeriodeInactivite periodeInactivite in dadsuSalarie.DADSUSalariePeriodesInactivite)
                {
                    ISalariePeriodeInactivite periodeInactiviteResult = PaieDtos.DeclarationDADSU.NewSalariePeriodeInactivite(salarieDADSU, mainManager);
                    periodeInactiviteResult.DateDebut = periodeInactivite.DateDebut;
                    periodeInactiviteResult.DateFin = periodeInactivite.DateFin;
                    periodeInactiviteResult.DateValidite = periodeInactivite.DateValidite;
                    periodeInactiviteResult.Motif = periodeInactivite.Motif;

                    _ajoutePeriodeInactivite(inactivites, periodeInactiviteResult);
                }
            }

            return inactivites;
        }

        /// <summary>
        /// Mutual, provident and insurance bodies count as IP funds; every other organism type does
        /// not.
        /// </summary>
        public static bool EstCaisseIP(TypeOrganismeEnum typeOrganisme)
        {
            return (typeOrganisme == TypeOrganismeEnum.Mutuelle
                || typeOrganisme == TypeOrganismeEnum.Prevoyance
                || typeOrganisme == TypeOrganismeEnum.Assurance);
        }

        /// <summary>
        /// Calcule les listes des contrats externes
        /// </summary>
        public static void GetContrats(bool importV08R10, MessageDADSU_Cahier message, ISalarie salarie, IDADSUSalarie dadsuSalarie, IPaieMainManager mainManager,
            ListeBulletinsIdContrats idContrats, out List<Contrat> contratsIP, out List<ISalarieContratExterne> tousContratsSalarie, out List<ISalarieContratExterne> tousContratsExclus)
        {
            // Splits the employee's external contracts into disabled and active lists. For annual
            // salary attestations and IP declarations only, it also builds IP contracts for active
            // contracts whose fund is an IP body; other messages return an empty contratsIP.
            contratsIP = new List<Contrat>();
            tousContratsSalarie = new List<ISalarieContratExterne>();
            tousContratsExclus = new List<ISalarieContratExterne>();

            bool isIP = (message == MessageDADSU_Cahier.AttestationSalairesAn ||
                         message == MessageDADSU_Cahier.DeclarationIP);

            // on recupere les donnees des DADSUSalarieContratOrganisme
            UbiList<IDADSUSalarieContratOrganisme> salarieContratsOrganismes = null;
            // Stored organism links are read only for IP messages with a stored employee; the
            // searches below repeat the same guard before using them.
            if ((dadsuSalarie != null) && isIP)
            {
                salarieContratsOrganismes = dadsuSalarie.DADSUSalarieContratsOrganismes;
            }

            // on recupere tous les element du salarie  
            List<ISalarieContratExterne> allSalarieContratsExternes = PaieQueriesHelper.GetSalarieContratExternes(salarie, TypeDeclarationEnum.DSN, null, mainManager);
            foreach (ISalarieContratExterne salarieContrat in allSalarieContratsExternes)
            {
                if (salarieContrat.Desactive)
                {
                    tousContratsExclus.Add(salarieContrat);
                }
                else
                {
                    tousContratsSalarie.Add(salarieContrat);

                    if (!isIP)
                    {
                        continue;
                    }

                    // uniquement pour AttestationSalairesAn et DeclarationIP
                    ICaisseExterne caisse = PaieQueriesHelper.GetSalarieCaisseExterne(salarieContrat, mainManager);
                    if (caisse == null || !EstCaisseIP(caisse.TypeOrganisme))
                    {
                        continue;
                    }

                    Contrat newContratIP = null;
                    // Outside the V08R10 import, an IP contract exists only if some payslip refers
                    // to its contract id; its dates span all those payslips. No such payslip means
                    // no contract is added.
                    if (!importV08R10)
                    {
                        foreach (KeyBulletin keyBulletin in idContrats.FindAllBulletinByIdContrat(salarieContrat.IDContrat))
                        {
                            if (newContratIP == null)
                            {
                                // The stored organism link for this contract, if any, supplies its
                                // Declare flag; the search stops at the first match.
                                IDADSUSalarieContratOrganisme contratTrouve = null;
                                if ((dadsuSalarie != null) && isIP)
                                {
                                    foreach (IDADSUSalarieContratOrganisme salarieContratOrganisme in salarieContratsOrganismes)
                                    {
                                        if (salarieContratOrganisme.IdSalarieContratExterne == salarieContrat.InstanceId)
                                        {
                                            contratTrouve = salarieContratOrganisme;
                                            break;
                                        }
                                    }
                                }
                                newContratIP = new Contrat(salarieContrat, contratTrouve);
                            }
                            newContratIP.UpdateFromBulletin(keyBulletin);
                        }
                    }
                    else
                    {
                        // In the V08R10 import the contract is built from the link alone, without
                        // payslip dates, so its DateDebut and DateFin stay null.
                        IDADSUSalarieContratOrganisme contratTrouve = null;

                        if ((dadsuSalarie != null) && isIP)
                        {
                            foreach (IDADSUSalarieContratOrganisme salarieContratOrganisme in salarieContratsOrganismes)
                            {
                                if (salarieContratOrganisme.IdSalarieContratExterne == salarieContrat.InstanceId)
                                {
                                    contratTrouve = salarieContratOrganisme;
                                    break;
                                }
                            }
                        }
                        newContratIP = new Contrat(salarieContrat, contratTrouve);
                    }
                    if (newContratIP != null)
                    {
                        contratsIP.Add(newContratIP);
                    }
                }
            }
        }

        /// <summary>
        /// GetCodesPenibilitéV01X09
        /// 
        /// retourne un tableau de code pénibilité en fonction des valeurs saisies dans le cadre de la période
        /// </summary>
        /// <param name="valeursDADSUEnCours">La liste des valeurs DADSU du salarié</param>
        /// <param name="dateDebutSalarie">La date de début de la période</param>
        /// <returns>La liste des codes pénibilité</returns>
        public static List<string> GetCodesPenibiliteV01X09(List<ValeurDADSU> valeursDADSUEnCours, UbiDate dateDebutSalarie, UbiDate dateFinSalarie)
        {
            // For each of up to NbMaxCodesPenibilite slots, gathers values whose number starts
            // with CODE_PENIBILITE_ plus the slot number and whose validity has not ended before
            // the employee start; open-ended values count.
            List<string> codesPenibilite = new List<string>();

            // Pour tous les codes de la période on va chercher la dernière rubrique de pénibilité correspondante
            for (int i = 0; i < NbMaxCodesPenibilite; i++)
            {
                List<ValeurDADSU> requetesPenibilite = valeursDADSUEnCours.FindAll(
                    delegate(ValeurDADSU item)
                    {
                        return (
                                item.Numero.StartsWith("CODE_PENIBILITE_" + (i + 1).ToString()) &&
                                (item.DateFinValidite == null || AlteTra.Model.Main.PaieOutils.CompareNullableProperty(item.DateFinValidite, dateDebutSalarie) >= 0)
                               );
                    }
                );

                // Values are sorted by validity end ascending, with open-ended ones last, so
                // earlier-ending values are read first.
                requetesPenibilite.Sort(delegate(ValeurDADSU item1, ValeurDADSU item2)
                {
                    return item1.DateFinValidite == null ? (item2.DateFinValidite == null ? 0 : 1) : item2.DateFinValidite == null ? -1 : AlteTra.Model.Main.PaieOutils.CompareNullableProperty(item1.DateFinValidite, item2.DateFinValidite);
                }
                );

                // Non-empty codes are added once across all slots. Reading stops at the first
                // value whose validity reaches the employee end. Example: values ending mid-year
                // and at the employee end both contribute, and an open-ended one sorted after them
                // is not read.
                foreach (ValeurDADSU requetePenibilite in requetesPenibilite)
                {
                    if (!string.IsNullOrEmpty(requetePenibilite.Valeur))
                    {
                        if (!codesPenibilite.Contains(requetePenibilite.Valeur))
                        {
                            codesPenibilite.Add(requetePenibilite.Valeur);
                        }
                    }
                    if (requetePenibilite.DateFinValidite != null && requetePenibilite.DateFinValidite >= dateFinSalarie)
                    {
                        // On a trouvé dans le test toutes les rubriques nécessaires
                        break;
                    }
                }
            }
            return codesPenibilite;
        }

        /// <summary>
        /// GetCodesPenibilitéV01X10
        /// 
        /// retourne un tableau de code pénibilité en fonction  du type de déclaration
        /// </summary>
        /// <param name="salarieDADSUEnCours">Le salarié salarieDADSU</param>
        /// <param name="dateFinDeclaration">La date de fin de la déclaration</param>
        /// <param name="mainManager">Le MainManager</param>
        /// <returns>La liste des codes pénibilité</returns>
        public static Dictionary<List<UbiDate>, List<string>> GetCodesPenibiliteV01X10(ISalarieDADSU salarieDADSUEnCours, UbiDate dateFinDeclaration, IPaieMainManager mainManager)
        {
            // Returns, per DSN work contract overlapping the declaration year, a two-date key of
            // start and end clipped to the year, mapped to that year's hardship factors. Keys are
            // new list objects compared by reference, so entries must be enumerated rather than
            // looked up.
            Dictionary<List<UbiDate>, List<string>> codesPenibilitePeriodes = new Dictionary<List<UbiDate>, List<string>>();

            if (salarieDADSUEnCours != null)
            {
                /// On va chercher les sgc DSN des contrats de la période concernée 
                /// Concaténation des dates et code prénibilité dans un tableau pour autant de fois que le nombre de codes prénibilité trouvés
                UbiDate dateDebut1erJanvierAnnee = new UbiDate(dateFinDeclaration.Year, 1, 1);
                UbiDate dateDebut31DecAnnee = new UbiDate(dateFinDeclaration.Year, 12, 31);

                // liste des sgc DSN dont la date de debut est inférieure ou égale à la date de fin de déclaration (fin du mois de la declaration) et date de rupture superieure ou = à la date de début
                UbiList<ISalarieContratTravailDSN> salarieContratsTravailDSN = PaieQueriesHelper.GetSalarieContratsTravailDSN(salarieDADSUEnCours, mainManager, false).SortedBy(CstSalarieContratTravailDSN.DateDebut);
                if (salarieContratsTravailDSN.Count > 0)
                {
                    foreach (ISalarieContratTravailDSN salarieContratTravailDSN in salarieContratsTravailDSN)
                    {
                        UbiDate rupture;
                        // The planned end date beats the actual break date; with neither, the
                        // contract is taken as running to 31 December.
                        if (salarieContratTravailDSN.DateFinPrevisionnelle != null)
                        {
                            rupture = salarieContratTravailDSN.DateFinPrevisionnelle;
                        }
                        else
                        {
                            rupture = salarieContratTravailDSN.DateRupture;
                        }
                        if (rupture == null)
                        {
                            // si null, il s'agit forcément d'un contrat en cours au 31/12
                            rupture = dateDebut31DecAnnee;
                        }
                        List<UbiDate> dates = new List<UbiDate>();
                        // A contract starting after 1 January keeps its start date, while one
                        // starting on or before it is clipped to 1 January; the end is clipped the
                        // same way to 31 December.
                        if (AlteTra.Model.Main.PaieOutils.CompareNullableProperty(salarieContratTravailDSN.DateDebut, dateDebut1erJanvierAnnee) > 0)
                        {
                            dates.Add(new UbiDate(salarieContratTravailDSN.DateDebut.Year, salarieContratTravailDSN.DateDebut.Month, salarieContratTravailDSN.DateDebut.Day));
                        }
                        else
                        {
                            // date de début de contrat avant le 1 janvier de l'année - on prend en compte la pénibilité à partir du 1 janvier
                            dates.Add(new UbiDate(dateDebut1erJanvierAnnee.Year, dateDebut1erJanvierAnnee.Month, dateDebut1erJanvierAnnee.Day));
                        }
                        if (AlteTra.Model.Main.PaieOutils.CompareNullableProperty(rupture, dateDebut31DecAnnee) < 0)
                        {
                            dates.Add(new UbiDate(rupture.Year, rupture.Month, rupture.Day));
                        }
                        else
                        {
                            dates.Add(new UbiDate(dateDebut31DecAnnee.Year, dateDebut31DecAnnee.Month, dateDebut31DecAnnee.Day));
                        }
                        List<string> codespen = new List<string>();
                        // Factors are read only when the contract overlaps the year, and a factor
                        // counts only when its Annee compares equal to 31 December of that year.
                        if (AlteTra.Model.Main.PaieOutils.CompareNullableProperty(salarieContratTravailDSN.DateDebut, dateDebut31DecAnnee) <= 0 &&
                            AlteTra.Model.Main.PaieOutils.CompareNullableProperty(rupture, dateDebut1erJanvierAnnee) >= 0)
                        {
                            UbiList<ISalarieContratTravailDSNPenibilite> salarieContratTravailDSNPenibilites = PaieQueriesHelper.GetSalarieContratTravailDSNPenibilites(salarieContratTravailDSN, mainManager);
                            if (salarieContratTravailDSNPenibilites.Count > 0)
                            {
                                foreach (ISalarieContratTravailDSNPenibilite salarieContratTravailDSNPenibilite in salarieContratTravailDSNPenibilites)
                                {
                                    if (AlteTra.Model.Main.PaieOutils.CompareNullableProperty(salarieContratTravailDSNPenibilite.Annee, dateDebut31DecAnnee) == 0)
                                    {
                                        // le code n'est pas cablé en dur. Selon les états de développements DSN, il est susceptible d'etre differents
                                        codespen.Add(salarieContratTravailDSNPenibilite.FacteurPenibilite);
                                    }
                                }
                            }
                        }
                        // Contracts with no factor for the year add no entry to the result.
                        if (codespen.Count > 0)
                        {
                            codesPenibilitePeriodes.Add(dates, codespen);
                        }
                    }
                }
            }
            return codesPenibilitePeriodes;
        }

        /// <summary>
        /// Cree les objets de maintenance des periodes d'activite, inactivite et DADSUSalarieContratOrganisme
        /// </summary>
        private static void _creeDADSUSalariePeriodeActivite(IDADSUSalarie dadsuSalarie, IPaieMainManager mainManager, List<ISalariePeriodeActivite> periodesActivites)
        {
            // Reconciles stored periods with computed ones: a stored period equal on all six
            // fields is kept and removed from the computed list, unmatched stored ones are
            // deleted, and the computed ones left are created. The caller's periodesActivites list
            // is modified.
            List<IDADSUSalariePeriodeActivite> toDelete = new List<IDADSUSalariePeriodeActivite>();

            // cumule les objets existants si encore valides
            foreach (IDADSUSalariePeriodeActivite oldPeriodeActivite in dadsuSalarie.DADSUSalariePeriodesActivite)
            {
                // Stored periods lacking fiscal dates get them from their own dates before
                // comparing, so they can match computed periods whose fiscal dates equal their
                // dates.
                if (oldPeriodeActivite.DateDebutFiscal == null) oldPeriodeActivite.DateDebutFiscal = oldPeriodeActivite.DateDebut;
                if (oldPeriodeActivite.DateFinFiscal == null) oldPeriodeActivite.DateFinFiscal = oldPeriodeActivite.DateFin;

                ISalariePeriodeActivite periodeExistante = periodesActivites.Find(item => (item.DateDebut == oldPeriodeActivite.DateDebut)
                    && (item.DateFin == oldPeriodeActivite.DateFin)
                    && (item.MotifDebut == oldPeriodeActivite.MotifDebut)
                    && (item.MotifFin == oldPeriodeActivite.MotifFin)
                    && (item.DateDebutFiscal == oldPeriodeActivite.DateDebutFiscal)
                    && (item.DateFinFiscal == oldPeriodeActivite.DateFinFiscal)
                    );
                if (periodeExistante != null)
                {
                    // Removing the match means one computed period cannot match two identical
                    // stored ones; the second stored copy is deleted.
                    periodesActivites.Remove(periodeExistante);
                }
                else
                {
                    toDelete.Add(oldPeriodeActivite);
                }
            }

            // Supprime tous les anciens objets invalides
            foreach (IDADSUSalariePeriodeActivite obj in toDelete)
            {
                // Deletions happen after the comparison loop so the collection being read is not
                // changed while it is walked.
                obj.Delete();
            }

            // Applique les nouveaux
            foreach (ISalariePeriodeActivite periodeActivite in periodesActivites)
            {
                // New stored periods are tied to the declaration employee by its InstanceId.
                IDADSUSalariePeriodeActivite newPeriodeActivite = mainManager.DeclarationDADSUManager.CreateDADSUSalariePeriodeActivite();
                newPeriodeActivite.IdDADSUSalarie = dadsuSalarie.InstanceId;
                newPeriodeActivite.DateDebut = periodeActivite.DateDebut;
                newPeriodeActivite.DateFin = periodeActivite.DateFin;
                newPeriodeActivite.MotifDebut = periodeActivite.MotifDebut;
                newPeriodeActivite.MotifFin = periodeActivite.MotifFin;
                newPeriodeActivite.DateDebutFiscal = periodeActivite.DateDebutFiscal;
                newPeriodeActivite.DateFinFiscal = periodeActivite.DateFinFiscal;
            }
        }

        private static void _creeDADSUSalariePeriodeInactivite(IDADSUSalarie dadsuSalarie, IPaieMainManager mainManager, List<ISalariePeriodeInactivite> absences)
        {
            // Works on a copy, so the caller's list stays intact. Matching ignores the validity
            // date, so a stored inactivity differing only by it is kept as stored.
            List<ISalariePeriodeInactivite> periodesInactivitesToCreate = new List<ISalariePeriodeInactivite>(absences);
            List<IDADSUSalariePeriodeInactivite> toDelete = new List<IDADSUSalariePeriodeInactivite>();

            foreach (IDADSUSalariePeriodeInactivite oldPeriodeInactivite in dadsuSalarie.DADSUSalariePeriodesInactivite)
            {
                ISalariePeriodeInactivite periodeInactiviteExistante = periodesInactivitesToCreate.Find(item => (item.DateDebut == oldPeriodeInactivite.DateDebut) && (item.DateFin == oldPeriodeInactivite.DateFin) && (item.Motif == oldPeriodeInactivite.Motif));
                
                if (periodeInactiviteExistante != null)
                {
                    periodesInactivitesToCreate.Remove(periodeInactiviteExistante);
                }
                else
                {
                    toDelete.Add(oldPeriodeInactivite);
                }
            }

            foreach (ISalariePeriodeInactivite obj in periodesInactivitesToCreate)
            {
                IDADSUSalariePeriodeInactivite newPeriodeInactivite = mainManager.DeclarationDADSUManager.CreateDADSUSalariePeriodeInactivite();
                newPeriodeInactivite.IdDADSUSalarie = dadsuSalarie.InstanceId;
                newPeriodeInactivite.DateDebut = obj.DateDebut;
                newPeriodeInactivite.DateFin = obj.DateFin;
                newPeriodeInactivite.DateValidite = obj.DateValidite;
                newPeriodeInactivite.Motif = obj.Motif;
            }

            // Here creations run before deletions, the reverse of the activity routine.
            foreach (IDADSUSalariePeriodeInactivite obj in toDelete)
            {
                obj.Delete();
            }
        }

        private static void _creeDADSUSalarieContratOrganismePeriode(IDADSUSalariePeriodeActivite activite, List<IDADSUSalarieContratOrganisme> contrats, IPaieMainManager mainManager)
        {
            foreach (IDADSUSalarieContratOrganisme contrat in contrats)
            {
                // A period is linked to each organism contract not marked No that has a start date
                // and overlaps it; a contract without end counts as running.
                if (contrat.Declare != DeclareEnum.Non && contrat.DateDebut != null && contrat.DateDebut <= activite.DateFin)
                {
                    if (contrat.DateFin == null || contrat.DateFin >= activite.DateDebut)
                    {
                        IDADSUSalarieContratOrganismePeriode contratPeriode = activite.GetFromDADSUSalarieContratOrganismePeriodes(contrat.InstanceId);
                        // The link is created only if the period has none for that contract, so
                        // running this again adds nothing.
                        if (contratPeriode == null)
                        {
                            contratPeriode = mainManager.DeclarationDADSUManager.CreateDADSUSalarieContratOrganismePeriode();
                            contratPeriode.IdDADSUSalariePeriodeActivite = activite.InstanceId;
                            contratPeriode.IdDADSUSalarieContratOrganisme = contrat.InstanceId;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Organism contracts still in the computed list take its dates and are kept; the others
        /// are deleted. Computed contracts left over are created with Declare set to Auto, so a
        /// user's Declare choice survives only on contracts that already existed. The caller's
        /// contrats list is modified.
        /// </summary>
        private static void _creeDADSUSalarieContratOrganisme(IDADSUSalarie dadsuSalarie, IPaieMainManager mainManager, List<Contrat> contrats)
        {
            List<IDADSUSalarieContratOrganisme> toDelete = new List<IDADSUSalarieContratOrganisme>();
            List<IDADSUSalarieContratOrganisme> toKeep = new List<IDADSUSalarieContratOrganisme>();

            // cumule les objets existants si encore valides
            foreach (IDADSUSalarieContratOrganisme oldContrat in dadsuSalarie.DADSUSalarieContratsOrganismes)
            {
                Contrat foundContrat = contrats.Find(item => item.SalarieContrat.InstanceId == oldContrat.IdSalarieContratExterne);
                if (foundContrat != null)
                {
                    oldContrat.DateDebut = foundContrat.DateDebut;
                    oldContrat.DateFin = foundContrat.DateFin;

                    contrats.Remove(foundContrat);
                    toKeep.Add(oldContrat);
                }
                else
                {
                    toDelete.Add(oldContrat);
                }
            }

            // Applique les nouveaux
            foreach (Contrat contrat in contrats)
            {
                IDADSUSalarieContratOrganisme newContrat = mainManager.DeclarationDADSUManager.CreateDADSUSalarieContratOrganisme();
                newContrat.IdDADSUSalarie = dadsuSalarie.InstanceId;
                newContrat.IdSalarieContratExterne = contrat.SalarieContrat.InstanceId;
                newContrat.Declare = DeclareEnum.Auto;
                newContrat.DateDebut = contrat.DateDebut;
                newContrat.DateFin = contrat.DateFin;
                toKeep.Add(newContrat);
            }

            // Supprime tous les anciens objets invalides
            foreach (IDADSUSalarieContratOrganisme obj in toDelete)
            {
                obj.Delete();
            }

            // Ajoute les objets DADSUSalarieContratOrganismePeriode corrects
            foreach (IDADSUSalariePeriodeActivite activite in dadsuSalarie.DADSUSalariePeriodesActivite)
            {
                // Links use the activity periods reachable from dadsuSalarie at this point, which
                // is why CreeSousObjetsDADSUSalarie creates the periods before calling this.
                _creeDADSUSalarieContratOrganismePeriode(activite, toKeep, mainManager);
            }
        }

        public static void CreeSousObjetsDADSUSalarie(IDADSU dadsuStockee, ISalarieDADSU salarieDADSU, ref IDADSUSalarie dadsuSalarie, IPaieMainManager mainManager, List<ISalariePeriodeActivite> periodesActivites, List<ISalariePeriodeInactivite> inactivites, List<Contrat> contrats)
        {
            //Creation
            if (dadsuSalarie == null)
            {
                // The declaration employee is created when missing and handed back through ref;
                // the three steps below then run in order so contract links see the new activity
                // periods.
                dadsuSalarie = dadsuStockee.AddSalariesDADSU(salarieDADSU);
            }
            // creation des périodes d'activité
            _creeDADSUSalariePeriodeActivite(dadsuSalarie, mainManager, periodesActivites);
            
            // creation des périodes d'inactivité
            _creeDADSUSalariePeriodeInactivite(dadsuSalarie, mainManager, inactivites);
            
            // Ajoute les organismes associés aux contrats en cours sur l'une des périodes
            _creeDADSUSalarieContratOrganisme(dadsuSalarie, mainManager, contrats);
        }
        #endregion

        #region Sousmethodes pour la construction des objets

        /// <summary>
        /// Retourne la liste des calculs necessaires pour la construction de la donnee AjouterSupprimer associee a noeud
        ///  - ajouteCodeUnite = false => utilise pour GetNombreOccurencesRubriqueGroupeDADSU
        /// </summary>
        public static List<string> RemplitListeAjouterSupprimer(SxxGroupe noeud, ListeSxxBases listeRubriquesCahierTechnique, bool ajouteCodeUnite)
        {
            List<string> result = new List<string>();

            // verification du parametrage pour creer la boucle
            if (noeud.RubriqueNature == null)
            {
                // A group without a nature rubric gives an empty list.
                return result;
            }

            #region Remplit la liste des rubriques associees au noeud
            // recuperation rubriqueUnite
            //
            SxxTable rubriqueUnite = null;
            if (noeud.RubriqueUnite != null && ajouteCodeUnite)
            {
                // The rubric found must be an SxxDonnee for the cast to succeed; the unit table is
                // only loaded when ajouteCodeUnite is true.
                SxxDonnee objRubriqueUnite = (SxxDonnee)listeRubriquesCahierTechnique.FindDonneeByNumero(noeud.RubriqueUnite);
                if (objRubriqueUnite != null)
                {
                    rubriqueUnite = objRubriqueUnite.TableAssociee;
                }
            }

            // recuperation Rubrique nature
            // 
            SxxDonnee objRubriqueNature = (SxxDonnee)listeRubriquesCahierTechnique.FindDonneeByNumero(noeud.RubriqueNature);
            if (objRubriqueNature != null && objRubriqueNature.TableAssociee != null)
            {
                foreach (SxxLigneTable codeNature in objRubriqueNature.TableAssociee.Valeurs)
                {
                    // Each nature code appears alone, then paired with every unit code. Example:
                    // natures A and B with units 1 and 2 give the pairs (A,''), (A,1), (A,2),
                    // (B,''), (B,1), (B,2) as joined by ConcateneNatureUnite.
                    result.Add(RubriqueGroupe.ConcateneNatureUnite(codeNature.Code, ""));
                    if (rubriqueUnite != null)
                    {
                        foreach (SxxLigneTable codeUnite in rubriqueUnite.Valeurs)
                        {
                            result.Add(RubriqueGroupe.ConcateneNatureUnite(codeNature.Code, codeUnite.Code));
                        }
                    }
                }
            }
            #endregion

            return result;
        }

        /// <summary>
        /// Cumule les salaries dans les periodes d'activites dont l'etablissement n'est pas exclus
        /// </summary>
        private static void _remplitListeContratsParPeriodes(List<ISalariePeriodeActivite> periodes, DADSUPaie dadsuPaie, ISalariePoste salariePoste, ISalarieDADSU salarieDADSU, IPaieMainManager mainManager, UbiList<ISalariePosteHistorique> historiquesSalariePoste, List<ISalarieContratExterne> salarieContratsExternes, List<ISalarieContratExterne> tousContratsExclus,
            out Dictionary<UbiDate, List<IContratExterne>> contratsIRCParDate,
            out Dictionary<UbiDate, List<IContratExterne>> contratsIrcantecParDate,
            out Dictionary<UbiDate, List<IContratExterne>> contratsCnraclParDate
        )
        {
            // Builds three dictionaries keyed by period end date, one per pension scheme. Periods
            // sharing an end date are computed once, with the start date of the first such period.
            contratsIRCParDate = new Dictionary<UbiDate, List<IContratExterne>>();
            contratsIrcantecParDate = new Dictionary<UbiDate, List<IContratExterne>>();
            contratsCnraclParDate = new Dictionary<UbiDate, List<IContratExterne>>();

            // calcul des caisses qu'on ne veut pas, par extension à partir de l'exclusion de contrats externes
            List<Guid> listeCaissesExclues = new List<Guid>();
            // Funds of disabled contracts are collected once each and excluded from the Ircantec
            // and Cnracl lists; the AGIRC-ARRCO list receives null and so does not exclude them.
            foreach (ISalarieContratExterne contrat in tousContratsExclus)
            {
                ICaisseExterne caisse = dadsuPaie.GetCaisse(contrat.IdCaisseExterne);
                if (caisse != null && !listeCaissesExclues.Contains(caisse.InstanceId))
                {
                    listeCaissesExclues.Add(caisse.InstanceId);
                }
            }

            foreach (ISalariePeriodeActivite activite in periodes)
            {
                // The establishment in force on the period end is used, so establishment contracts
                // follow transfers between establishments.
                IEtablissement etablissementSalarie = GetEtablissementSalarie(dadsuPaie, salariePoste, historiquesSalariePoste, activite.DateFin);

                if (!contratsIRCParDate.ContainsKey(activite.DateFin))
                {
                    contratsIRCParDate.Add(activite.DateFin, _remplitListeAGIRCARRCO(dadsuPaie, salarieDADSU, etablissementSalarie, mainManager, salarieContratsExternes, null, activite.DateDebut, activite.DateFin));
                }

                if (!contratsIrcantecParDate.ContainsKey(activite.DateFin))
                {
                    contratsIrcantecParDate.Add(activite.DateFin, _remplitListeIrcantec(dadsuPaie, salarieDADSU, etablissementSalarie, mainManager, salarieContratsExternes, listeCaissesExclues, activite.DateDebut, activite.DateFin));
                }

                if (!contratsCnraclParDate.ContainsKey(activite.DateFin))
                {
                    contratsCnraclParDate.Add(activite.DateFin, _remplitListeCnracl(dadsuPaie, salarieDADSU, etablissementSalarie, mainManager, salarieContratsExternes, listeCaissesExclues, activite.DateDebut, activite.DateFin));
                }
            }            
        }

        public static List<IContratExterne> GetContrats(Dictionary<UbiDate, List<IContratExterne>> contratsParDate,
                                                        UbiDate dateDemandee)
        {
            // A date not in the dictionary gives a new empty list rather than null, so callers can
            // test Count directly.
            if (contratsParDate.TryGetValue(dateDemandee, out List<IContratExterne> contrats))
            {
                return contrats;
            }
            else
            {
                return new List<IContratExterne>();
            }
        }

        public static List<string> GetCodesInstitutionRetraiteComplementaire(DADSUPaie dadsuPaie, 
                                                                             Dictionary<UbiDate, List<IContratExterne>> contratsParDate,
                                                                             UbiDate dateDemandee)
        {
            List<string> result = new List<string>();

            // Merges the institution codes of every contract at the given date without duplicates,
            // in first-seen order; a date missing from the dictionary gives an empty list.
            if (contratsParDate.TryGetValue(dateDemandee, out List<IContratExterne> contrats))
            {
                foreach (IContratExterne contrat in contrats)
                {
                    List<string> codesRetraiteComplementairePourContrat = _getCodesInstitutionRetraiteComplementairePourContrat(dadsuPaie, contrat, dateDemandee);

                    foreach (string code in codesRetraiteComplementairePourContrat)
                    {
                        if (!result.Contains(code))
                        {
                            result.Add(code);
                        }
                    }
                }
            }

            return result;
        }

        internal static List<string> GetCodesInstitutionRetraiteComplementairePourCodeAgircArrco(DADSUBase dadsuBase,
                                                                                                 string codeAgricArrco,
                                                                                                 TypeOrganismeEnum typeOrganisme,
                                                                                                 UbiDate dateDemandee,
                                                                                                 GetStatutCategorielAgircArrcoAtDate getStatutCategorielAgircArrcoAtDateDelegate)
        {
            // On calcule le code institution à partir du code retraite complementaire des caisses
            // Cas des EPR+ RETA / RETC
            string codeStatutCategorielAgircArrco = null;
            // Without a delegate the statut stays null, which changes how A, C and G creator codes
            // map below.
            if (getStatutCategorielAgircArrcoAtDateDelegate != null)
            {
                codeStatutCategorielAgircArrco = getStatutCategorielAgircArrcoAtDateDelegate(dadsuBase, dateDemandee);
            }

            // version DSN
            short VersionDSNEnCours = -1;
            string alsaceMoselle = string.Empty;
            // For DSN payroll objects the DSN version and local regime at the date are gathered;
            // other callers keep version -1 and an empty regime.
            if (typeof(DSNPaie).IsAssignableFrom(dadsuBase.GetType()))
            {
                VersionDSNEnCours = (short)((DSNPaie)dadsuBase).DSNVersion;

                alsaceMoselle = DSNRubriqueDonneeContratTravail.GetRegimeLocalAtDate((DSNPaie)dadsuBase, dateDemandee);
            }

            return getCodesInstitutionRetraiteComplementairePourCodeAgircArrcoEtCodeStatutCategoriel(codeAgricArrco,
                                                                                                      typeOrganisme,
                                                                                                      codeStatutCategorielAgircArrco,
                                                                                                      alsaceMoselle,
                                                                                                      VersionDSNEnCours,
                                                                                                      dateDemandee);
        }

        /// <summary>
        /// Maps a creator code and fund type to institution codes. CRPCEN and CRPNPAC types, and
        /// from DSN version 2 Ircantec, Cnracl, CAMIEG and CNIEG types, decide by type alone;
        /// otherwise the code's value or first letter decides. The first matching rule returns, and
        /// a code matching nothing is returned unchanged.
        /// </summary>
        private static List<string> getCodesInstitutionRetraiteComplementairePourCodeAgircArrcoEtCodeStatutCategoriel_interne(string codeAgricArrco, TypeOrganismeEnum typeOrganisme, string codeStatutCategorielAgircArrco, string alsaceMoselle, short VersionDSNEnCours)
        {
            List<string> result = new List<string>();
            // An empty code gives an empty list before any type rule, so even the type-only rules
            // need a code.
            if (string.IsNullOrEmpty(codeAgricArrco))
            {
                return result;
            }

            if (typeOrganisme == TypeOrganismeEnum.CRPCEN)
            {
                // CRPCEN yields its own code only with local regime code 01, otherwise 90000.
                if (alsaceMoselle == CodeAlsaceMoselle)
                {
                    result.Add(CodeRetCompl_CRPCEN);
                }
                else
                {
                    result.Add(CodeRetCompl_90000);
                }

                return result;
            }

            if (typeOrganisme == TypeOrganismeEnum.CRPNPAC)
            {
                result.Add(CodeRetCompl_CRPNPAC);
                return result;
            }

            // cas particulier Ircantec
            if ((typeOrganisme == TypeOrganismeEnum.Ircantec) &&
                (VersionDSNEnCours >= 2))
            {
                result.Add(CodeRetCompl_IRCANTEC);
                return result;
            }

            // cas particulier cnracl
            if ((typeOrganisme == TypeOrganismeEnum.Cnracl) &&
                (VersionDSNEnCours >= 2))
            {
                result.Add(CodeRetCompl_90000);
                return result;
            }

            // cas particulier CNIEG
            if ((typeOrganisme == TypeOrganismeEnum.CAMIEG ||
                 typeOrganisme == TypeOrganismeEnum.CNIEG) &&
                (VersionDSNEnCours >= 2))
            {
                // Non-cadre gives RETA, cadre gives RETC, and any other or missing statut gives
                // 90000.
                switch (codeStatutCategorielAgircArrco)
                {
                    case CodeNonCadre:
                        result.Add(CodeRetCompl_RETA);
                        return result;
                    case CodeCadre:
                        result.Add(CodeRetCompl_RETC);
                        return result;
                    default:
                        result.Add(CodeRetCompl_90000);
                        return result;
                }
            }

            // Cas des EPR+ CNBF / CRPCEN / CRPNAPC
            if (codeAgricArrco == CodeRetCompl_CNBF ||
                codeAgricArrco == CodeRetCompl_CRPCEN ||
                codeAgricArrco == CodeRetCompl_CRPNPAC)
            {
                // These three codes pass through as their own institution code whatever the
                // statut.
                result.Add(codeAgricArrco);
                return result;
            }

            // Cas des EPR+ RETA / RETC
            if (codeAgricArrco.StartsWith("A"))
            {
                // A codes give RETA for DSN version 1 or less, which includes the -1 of non-DSN
                // callers; otherwise only when a statut is known and is neither cadre nor 02.
                // Example: version 3 with statut 04 gives RETA, while version 3 with no statut
                // gives an empty list.
                if ((VersionDSNEnCours <= 1) ||
                    (codeStatutCategorielAgircArrco != null &&
                     codeStatutCategorielAgircArrco != CodeCadre &&
                     codeStatutCategorielAgircArrco != "02" // "gérant de sociétés non salariés"
                     ))
                {
                    result.Add(CodeRetCompl_RETA);
                }
                return result;
            }
            if (codeAgricArrco.StartsWith("C"))
            {
                // C codes give RETC for old versions, otherwise only for cadre or 02; any other
                // statut gives an empty list.
                if ((VersionDSNEnCours <= 1) ||
                     (codeStatutCategorielAgircArrco == CodeCadre
                      || codeStatutCategorielAgircArrco == "02" // "gérant de sociétés non salariés"
                     ))
                {
                    result.Add(CodeRetCompl_RETC);
                }
                return result;
            }
            if (codeAgricArrco.StartsWith("G"))
            {
                // G codes: cadre or 02 give RETC, preceded by RETA for old versions; non-cadre
                // gives RETA; 99 or a missing statut gives 90000.
                if ((codeStatutCategorielAgircArrco == CodeCadre
                     || codeStatutCategorielAgircArrco == "02")) // "gérant de sociétés non salariés"
                {
                    if (VersionDSNEnCours <= 1)
                    {
                        result.Add(CodeRetCompl_RETA);
                    }
                    result.Add(CodeRetCompl_RETC);
                    return result;
                }
                else if (codeStatutCategorielAgircArrco == CodeNonCadre)
                {
                    result.Add(CodeRetCompl_RETA);
                    return result;
                }
                else if (codeStatutCategorielAgircArrco == "99" || string.IsNullOrEmpty(codeStatutCategorielAgircArrco))
                {
                    result.Add(CodeRetCompl_90000);
                    return result;
                }
            }

            // Codes matching no rule, including G codes with an unlisted statut, pass through as
            // their own institution code.
            result.Add(codeAgricArrco);
            return result;
        }

        private static List<string> getCodesInstitutionRetraiteComplementairePourCodeAgircArrcoEtCodeStatutCategoriel(string codeAgricArrco, TypeOrganismeEnum typeOrganisme, string codeStatutCategorielAgircArrco, string alsaceMoselle, short VersionDSNEnCours, UbiDate dateDemandee)
        {
            List<string> resultTemp = getCodesInstitutionRetraiteComplementairePourCodeAgircArrcoEtCodeStatutCategoriel_interne(codeAgricArrco,
                                                                                                                                typeOrganisme,
                                                                                                                                codeStatutCategorielAgircArrco,
                                                                                                                                alsaceMoselle,
                                                                                                                                VersionDSNEnCours);

            // From DSN version 4, or for non-DSN callers on or after
            // DADSUVersion.DateDebutFusionAA, RETA and RETC collapse into a single RUAA. Example:
            // RETA and RETC become RUAA alone, and 90000 is unchanged.
            if (VersionDSNEnCours >= 4 || 
                (VersionDSNEnCours == -1 && dateDemandee >= UbiDate.FromNullableDateTime(DADSUVersion.DateDebutFusionAA)))
            {
                bool hasReplaced = false;

                if (resultTemp.Contains(CodeRetCompl_RETA))
                {
                    resultTemp.Remove(CodeRetCompl_RETA);
                    hasReplaced = true;
                }

                if (resultTemp.Contains(CodeRetCompl_RETC))
                {
                    resultTemp.Remove(CodeRetCompl_RETC);
                    hasReplaced = true;
                }

                // RUAA is appended after any other codes kept, and only when one of the two was
                // present.
                if (hasReplaced)
                {
                    resultTemp.Add(CodeRetCompl_RUAA);
                }
            }

            return resultTemp;
        }

        private static List<string> _getCodesInstitutionRetraiteComplementairePourContrat(DADSUPaie dadsuPaie, IContratExterne contrat, UbiDate dateDemandee)
        {
            List<string> result = new List<string>();

            // Récupère le code createur dans le P01.G11
            string codeCreateur = (string)contrat.GetInfoContrat(
                                                                    CstContratExterne.CodeDestinataire,
                                                                    dateDemandee,
                                                                    dadsuPaie.HistoriquesSalariePosteEnCours,
                                                                    true
                                                                );

            // The destination code at the date is read through the current post histories; no code
            // gives an empty list, and a contract without a fund is typed Autre.
            if (!string.IsNullOrEmpty(codeCreateur))
            {
                result = GetCodesInstitutionRetraiteComplementairePourCodeAgircArrco(dadsuPaie, 
                                                                                     codeCreateur,
                                                                                     contrat.CaisseExterne != null ? contrat.CaisseExterne.TypeOrganisme : TypeOrganismeEnum.Autre,
                                                                                     dateDemandee,
                                                                                     RubriqueDonneePeriodeActivite.GetStatutCategorielAgircArrcoAtDate);
            }

            return result;
        }

        /// <summary>
        /// True only for CAMIEG, CNIEG and CRPNPAC; a null type gives false.
        /// </summary>
        public static bool TypeOrganismeSansDecalagePaie(TypeOrganismeEnum? typeOrganisme)
        {
            return (
                        typeOrganisme.HasValue 
                        && ( 
                               typeOrganisme == TypeOrganismeEnum.CAMIEG 
                            || typeOrganisme == TypeOrganismeEnum.CNIEG 
                            || typeOrganisme == TypeOrganismeEnum.CRPNPAC 
                           )
                    );
        }

        /// <summary>
        /// Decides whether a contract's fund belongs in the AGIRC-ARRCO list for the period, given
        /// the employee's statut catégoriel.
        /// </summary>
        private static bool _testeCaisseAGIRCARRCO(DADSUPaie dadsu, IContratExterne contrat, ICaisseExterne caisse, string statutCadegorielAgircArrco, UbiDate dateDebut,UbiDate dateFin)
        {
            // Pour AED la liste des caisses utilisée par le salarié n'est pas prise en compte et on prend tous les contrats associés à tous les périodes
            // = pas de tests sur CaissesSalarieEnCours

            // On ne teste que pour les vrais messages, pas pour les modèles d'exports
            if (dadsu.CaissesSalarieEnCours != null &&
                dadsu.MarqueLogicielPaie != null &&
                dadsu.MarqueLogicielPaie.ToUpperInvariant() != "CIEL" &&
                dadsu.MarqueLogicielPaie.ToUpperInvariant() != "ESP")
            {
                // When the employee's funds and a payroll brand other than the two listed are
                // known, the fund must appear in the employee's funds over the period.
                if (!(dadsu.CaissesSalarieEnCours.Contains(caisse.InstanceId, dateDebut, dateFin)))
                {
                    return false;
                }
            }

            // CRPCEN and CRPNPAC funds skip the checks below and pass; any other fund that is
            // neither AGIRC nor ARRCO fails.
            if (caisse.TypeOrganisme != TypeOrganismeEnum.CRPCEN &&
                caisse.TypeOrganisme != TypeOrganismeEnum.CRPNPAC)
            {
                if (caisse.TypeOrganisme != TypeOrganismeEnum.Agirc &&
                    caisse.TypeOrganisme != TypeOrganismeEnum.Arrco)
                {
                    return false;
                }

                // With no statut, every AGIRC or ARRCO contract passes.
                if (string.IsNullOrEmpty(statutCadegorielAgircArrco))
                {
                    return true;
                }

                // Code createur du P01.G11 peut être à "null" car __inconnu__ - on ne l'exclut pas
                string codeCreateur = (string)contrat.GetInfoContrat(
                                                                CstContratExterne.CodeDestinataire,
                                                                dateFin,
                                                                dadsu.HistoriquesSalariePosteEnCours,
                                                                true
                                                            );
                if (string.IsNullOrEmpty(codeCreateur))
                {
                    return true;
                }

                // The only rejection by statut: a non-cadre employee with a creator code starting
                // with C.
                if (statutCadegorielAgircArrco == CodeNonCadre && codeCreateur.StartsWith("C"))
                {
                    return false;
                }
            }

            // CRPCEN ou CRPNPAC
            return true;
        }

        private static List<IContratExterne> _remplitListeAGIRCARRCO(DADSUPaie dadsu, ISalarieDADSU salarieDADSU, IEtablissement etablissementSalarie, IPaieMainManager mainManager,
            List<ISalarieContratExterne> salarieContratsExternes, List<Guid> listeCaissesExclues, UbiDate dateDebut, UbiDate dateFin)
        {
            List<IContratExterne> result = new List<IContratExterne>();
            // on prépare la liste pour eviter les doublons
            List<Guid> listeCaissesDejaTestees = new List<Guid>();

            string codeStatutCategorielAgircArrco = null;
            // The statut rubric name comes from the activity-period mapping; without a mapping or
            // a stored value the statut stays null, and every AGIRC or ARRCO fund passes the test.
            if (RubriqueDonneePeriodeActivite.AssociationsRubriqueVariable.TryGetValue("PeriodeActivite_StatutCategorielAgircArrco",
                out string dadsuRubriqueNameStatutCategorielAgircArrco))
            {
                ValeurDADSU valeurDADSU;
                valeurDADSU = mainManager.DeclarationDADSUManager.GetObjetPaieDADSURubrique(salarieDADSU, dadsuRubriqueNameStatutCategorielAgircArrco, dateFin, dadsu.ValeursDADSUEnCours);
                if (valeurDADSU != null) codeStatutCategorielAgircArrco = valeurDADSU.Valeur;
            }

            // 1) Les SalarieContratExterne (contrats externes valables dans la période où le salarie a été employé)
            //    sont des P01.G11
            foreach (ISalarieContratExterne salarieContratExterne in salarieContratsExternes)
            {
                // Employee contracts are tested first, then the employee's establishment, then the
                // main establishment; once a fund is accepted, later establishment contracts for
                // that fund are skipped.
                ICaisseExterne caisse = dadsu.GetCaisse(salarieContratExterne.IdCaisseExterne);
                if (!(listeCaissesExclues != null && listeCaissesExclues.Contains(caisse.InstanceId)))
                {
                    // on teste la validité de la caisse en fonction de l'instance DADSU
                    if (_testeCaisseAGIRCARRCO(dadsu, salarieContratExterne, caisse, codeStatutCategorielAgircArrco, dateDebut, dateFin))
                    {
                        // Employee contracts are not deduplicated among themselves, so two
                        // accepted employee contracts on one fund both appear.
                        listeCaissesDejaTestees.Add(caisse.InstanceId);
                        result.Add(salarieContratExterne);
                    }
                }
            }

            // Les contrats externes définis sur l'etablissementSalarie sont des ContratExterne == S11.G10.01.00 (DADSU) communs à tous les salariés,
            // auquels sont associés des P11.G11 saisis dans l'étape 4-2-referencement des contrats externes
            if (etablissementSalarie != null)
            {
                foreach (IContratExterne contratExt in dadsu.GetContratsEtablissement(etablissementSalarie))
                {
                    ICaisseExterne caisse = dadsu.GetCaisse(contratExt.IdCaisseExterne);
                    if (!(listeCaissesExclues != null && listeCaissesExclues.Contains(caisse.InstanceId)))
                    {
                        // Only funds accepted earlier are skipped; funds rejected earlier are
                        // tested again for this contract.
                        if (listeCaissesDejaTestees.Contains(caisse.InstanceId)) continue;
                        if (_testeCaisseAGIRCARRCO(dadsu, contratExt, caisse, codeStatutCategorielAgircArrco, dateDebut, dateFin))
                        {
                            listeCaissesDejaTestees.Add(caisse.InstanceId);
                            result.Add(contratExt);
                        }
                    }
                }
            }

            // Les contrats externes définis sur l'etablissementSalarie principal sont des ContratExterne == S11.G10.01.00 (DADSU) communs à tous les salariés,
            // auquels sont associés des P11.G11 saisis dans l'étape 4-2-referencement des contrats externes
            IEtablissement etablissementPrincipal = mainManager.DossierManager.EtablissementPrincipal;
            // When the employee's establishment is the main one, its contracts are read twice, but
            // accepted funds are skipped on the second pass.
            if (!(etablissementPrincipal == null))
            {
                foreach (IContratExterne contratExt in dadsu.GetContratsEtablissement(etablissementPrincipal))
                {
                    ICaisseExterne caisse = dadsu.GetCaisse(contratExt.IdCaisseExterne);
                    if (!(listeCaissesExclues != null && listeCaissesExclues.Contains(caisse.InstanceId)))
                    {
                        if (listeCaissesDejaTestees.Contains(caisse.InstanceId)) continue;
                        if (_testeCaisseAGIRCARRCO(dadsu, contratExt, caisse, codeStatutCategorielAgircArrco, dateDebut, dateFin))
                        {
                            listeCaissesDejaTestees.Add(caisse.InstanceId);
                            result.Add(contratExt);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Same brand-dependent membership test as the AGIRC-ARRCO variant, then only Ircantec
        /// funds pass; no statut logic applies.
        /// </summary>
        private static bool _testeCaisseIrcantec(DADSUPaie dadsu, IContratExterne contrat, ICaisseExterne caisse, UbiDate dateDebut, UbiDate dateFin)
        {
            // Pour AED la liste des caisses utilisée par le salarié n'est pas prise en compte et on prend tous les contrats associés à tous les périodes
            // = pas de tests sur CaissesSalarieEnCours

            // On ne teste que pour les vrais messages, pas pour les modèles d'exports
            if (dadsu.CaissesSalarieEnCours != null && dadsu.MarqueLogicielPaie != null && dadsu.MarqueLogicielPaie.ToUpperInvariant() != "CIEL" && dadsu.MarqueLogicielPaie.ToUpperInvariant() != "ESP")
            {
                if (!(dadsu.CaissesSalarieEnCours.Contains(caisse.InstanceId, dateDebut, dateFin)))
                {
                    return false;
                }
            }

            if (caisse.TypeOrganisme != TypeOrganismeEnum.Ircantec)
            {
                return false;
            }
            return true;
        }

        private static List<IContratExterne> _remplitListeIrcantec(DADSUPaie dadsu, ISalarieDADSU salarieDADSU, IEtablissement etablissementSalarie, IPaieMainManager mainManager,
            List<ISalarieContratExterne> salarieContratsExternes, List<Guid> listeCaissesExclues, UbiDate dateDebut, UbiDate dateFin)
        {
            List<IContratExterne> result = new List<IContratExterne>();
            // on prépare la liste pour eviter les doublons
            List<Guid> listeCaissesDejaTestees = new List<Guid>();

            #region On parcourt les SalarieContratExterne; ce sont des P01.G11, valables dans la période où le salarie a été employé
            foreach (ISalarieContratExterne salarieContratExterne in salarieContratsExternes)
            {
                ICaisseExterne caisse = dadsu.GetCaisse(salarieContratExterne.IdCaisseExterne);
                // listeCaissesExclues is read without a null check;
                // _remplitListeContratsParPeriodes always builds and passes a list.
                if (!listeCaissesExclues.Contains(caisse.InstanceId))
                {
                    // on teste la caisse pour eviter les doublons
                    if (_testeCaisseIrcantec(dadsu, salarieContratExterne, caisse, dateDebut, dateFin))
                    {
                        listeCaissesDejaTestees.Add(caisse.InstanceId);
                        result.Add(salarieContratExterne);
                    }
                }
            }
            #endregion

            #region Les contrats externes définis sur l'etablissementSalarie sont des ContratExterne == S11.G10.01.00 (DADSU) communs à tous les salariés,
            // auquels sont associés des P11.G11 saisis dans l'étape 4-2-referencement des contrats externes
            if (etablissementSalarie != null)
            {
                foreach (IContratExterne contratExt in dadsu.GetContratsEtablissement(etablissementSalarie))
                {
                    ICaisseExterne caisse = dadsu.GetCaisse(contratExt.IdCaisseExterne);
                    // As in the AGIRC-ARRCO list, the first accepted contract per fund wins and
                    // later establishment contracts for it are skipped.
                    if (!listeCaissesExclues.Contains(caisse.InstanceId))
                    {
                        if (listeCaissesDejaTestees.Contains(caisse.InstanceId)) continue;
                        if (_testeCaisseIrcantec(dadsu, contratExt, caisse, dateDebut, dateFin))
                        {
                            listeCaissesDejaTestees.Add(caisse.InstanceId);
                            result.Add(contratExt);
                        }
                    }
                }
            }
            #endregion

            #region Les contrats externes définis sur l'etablissementSalarie principal sont des ContratExterne == S11.G10.01.00 (DADSU) communs à tous les salariés,
            // auquels sont associés des P11.G11 saisis dans l'étape 4-2-referencement des contrats externes
            IEtablissement etablissementPrincipal = mainManager.DossierManager.EtablissementPrincipal;
            if (etablissementPrincipal != null)
            {
                foreach (IContratExterne contratExt in dadsu.GetContratsEtablissement(etablissementPrincipal))
                {
                    ICaisseExterne caisse = dadsu.GetCaisse(contratExt.IdCaisseExterne);
                    if (!listeCaissesExclues.Contains(caisse.InstanceId))
                    {
                        if (listeCaissesDejaTestees.Contains(caisse.InstanceId)) continue;
                        if (_testeCaisseIrcantec(dadsu, contratExt, caisse, dateDebut, dateFin))
                        {
                            listeCaissesDejaTestees.Add(caisse.InstanceId);
                            result.Add(contratExt);
                        }
                    }
                }
            }
            #endregion
            return result;
        }

        private static bool _testeCaisseCnracl(DADSUPaie dadsu, IContratExterne contrat, ICaisseExterne caisse, UbiDate dateDebut, UbiDate dateFin)
        {
            // Pour AED la liste des caisses utilisée par le salarié n'est pas prise en compte et on prend tous les contrats associés à tous les périodes
            // = pas de tests sur CaissesSalarieEnCours

            // On ne teste que pour les vrais messages, pas pour les modèles d'exports
            if (dadsu.CaissesSalarieEnCours != null && dadsu.MarqueLogicielPaie != null && dadsu.MarqueLogicielPaie.ToUpperInvariant() != "CIEL" && dadsu.MarqueLogicielPaie.ToUpperInvariant() != "ESP")
            {
                if (!(dadsu.CaissesSalarieEnCours.Contains(caisse.InstanceId, dateDebut, dateFin)))
                {
                    return false;
                }
            }

            // Same brand-dependent test as the other variants, then only Cnracl funds pass.
            if (caisse.TypeOrganisme != TypeOrganismeEnum.Cnracl)
            {
                return false;
            }
            return true;
        }

        private static List<IContratExterne> _remplitListeCnracl(DADSUPaie dadsu, ISalarieDADSU salarieDADSU, IEtablissement etablissementSalarie, IPaieMainManager mainManager,
            List<ISalarieContratExterne> salarieContratsExternes, List<Guid> listeCaissesExclues, UbiDate dateDebut, UbiDate dateFin)
        {
            List<IContratExterne> result = new List<IContratExterne>();
            // on prépare la liste pour eviter les doublons
            List<Guid> listeCaissesDejaTestees = new List<Guid>();

            #region On parcourt les SalarieContratExterne; ce sont des P01.G11, valables dans la période où le salarie a été employé
            foreach (ISalarieContratExterne salarieContratExterne in salarieContratsExternes)
            {
                ICaisseExterne caisse = dadsu.GetCaisse(salarieContratExterne.IdCaisseExterne);
                // Same three-source order and per-fund skipping as the Ircantec list, with the
                // Cnracl test.
                if (!listeCaissesExclues.Contains(caisse.InstanceId))
                {
                    // on teste la caisse pour eviter les doublons
                    if (_testeCaisseCnracl(dadsu, salarieContratExterne, caisse, dateDebut, dateFin))
                    {
                        listeCaissesDejaTestees.Add(caisse.InstanceId);
                        result.Add(salarieContratExterne);
                    }
                }
            }
            #endregion

            #region Les contrats externes définis sur l'etablissementSalarie sont des ContratExterne == S11.G10.01.00 (DADSU) communs à tous les salariés,
            // auquels sont associés des P11.G11 saisis dans l'étape 4-2-referencement des contrats externes
            if (etablissementSalarie != null)
            {
                foreach (IContratExterne contratExt in dadsu.GetContratsEtablissement(etablissementSalarie))
                {
                    ICaisseExterne caisse = dadsu.GetCaisse(contratExt.IdCaisseExterne);
                    if (!listeCaissesExclues.Contains(caisse.InstanceId))
                    {
                        if (listeCaissesDejaTestees.Contains(caisse.InstanceId)) continue;
                        if (_testeCaisseCnracl(dadsu, contratExt, caisse, dateDebut, dateFin))
                        {
                            listeCaissesDejaTestees.Add(caisse.InstanceId);
                            result.Add(contratExt);
                        }
                    }
                }
            }
            #endregion

            #region Les contrats externes définis sur l'etablissementSalarie principal sont des ContratExterne == S11.G10.01.00 (DADSU) communs à tous les salariés,
            // auquels sont associés des P11.G11 saisis dans l'étape 4-2-referencement des contrats externes
            IEtablissement etablissementPrincipal = mainManager.DossierManager.EtablissementPrincipal;
            if (etablissementPrincipal != null)
            {
                foreach (IContratExterne contratExt in dadsu.GetContratsEtablissement(etablissementPrincipal))
                {
                    ICaisseExterne caisse = dadsu.GetCaisse(contratExt.IdCaisseExterne);
                    if (!listeCaissesExclues.Contains(caisse.InstanceId))
                    {
                        if (listeCaissesDejaTestees.Contains(caisse.InstanceId)) continue;
                        if (_testeCaisseCnracl(dadsu, contratExt, caisse, dateDebut, dateFin))
                        {
                            listeCaissesDejaTestees.Add(caisse.InstanceId);
                            result.Add(contratExt);
                        }
                    }
                }
            }
            #endregion
            return result;
        }


        #region Cumul des sommes

        /// <summary>
        /// Cumul les sommes par rubrique pour le salarie :
        ///  - pas besoin du prorata en cours car seul les sommes salarie sont cumulees
        /// </summary>
        public static void CumuleSommes(DADSUPaie dadsuPaie, ISalarie salarie, ISalariePoste salariePoste, List<ICalculDADSU> calculsDADSU,
            Dictionary<string, Dictionary<string, decimal>> sommesCalculsDADSU, UbiDate debutPeriode, UbiDate finPeriode, UbiDate debutPeriodeFiscale, UbiDate finPeriodeFiscale)
        {
            // Without a target dictionary nothing is computed.
            if (sommesCalculsDADSU == null) return;

            // les sommes ne dependent pas du decalage paie en cours car sont cumulees sur tous les bulletins
            // les sommes sont remplies dans GetSommesEtablissement pour tenir compte du decalage paie n+1 en cours d'analyse
            foreach (ICalculDADSU calculDADSU in calculsDADSU)
            {
                #region Creation du bucket
                // Sums are keyed by calculation code, then by nature code, nature-unit pair or
                // empty string. Each call adds onto existing values, so repeated calls accumulate
                // across periods.
                string keyRubrique = calculDADSU.Code;
                UbiDate dateDebutTemp = debutPeriode;
                UbiDate dateFinTemp = finPeriode;
                // Cas particulier DNAC où il faut que la somme soit sur l'exercice fiscal
                if (calculDADSU.Code.StartsWith("S80.G62.00") && debutPeriodeFiscale != null && finPeriodeFiscale != null)
                {
                    // S80.G62.00 calculations are summed on the fiscal bounds when both are given;
                    // all other codes use the activity bounds.
                    dateDebutTemp = debutPeriodeFiscale;
                    dateFinTemp = finPeriodeFiscale;
                }
                
                Dictionary<string, decimal> dicoSommes;
                if (!sommesCalculsDADSU.TryGetValue(keyRubrique, out dicoSommes))
                {
                    dicoSommes = new Dictionary<string, decimal>();
                    sommesCalculsDADSU.Add(keyRubrique, dicoSommes);
                }
                #endregion

                // The cast and the Parent access below need the calculation code to name a data
                // rubric in the cahier.
                SxxDonnee rubriqueSxx = (SxxDonnee)dadsuPaie.ListeRubriquesCahierTechnique.FindDonneeByNumero(keyRubrique);

                // A sum is split by the nature table declared for the parent group; failing that,
                // by the parent's own nature and unit combinations; failing that, it is kept as
                // one value under the empty key.
                SxxRubriqueNature rubriqueNature = dadsuPaie.ListesRubriquesNature.FindRubriqueNatureByNumeroGroupe(rubriqueSxx.Parent.Numero);

                if (rubriqueNature != null)
                {
                    #region Cumul
                    SxxDonnee rubriqueNatureTable = (SxxDonnee)dadsuPaie.ListeRubriquesCahierTechnique.FindDonneeByNumero(rubriqueNature.NumeroRubriqueNature);
                    if (rubriqueNatureTable != null && rubriqueNatureTable.TableAssociee != null)
                    {
                        foreach (SxxLigneTable codeNature in rubriqueNatureTable.TableAssociee.Valeurs)
                        {
                            decimal valeur = calculDADSU.CalculeValeur(salarie, salariePoste, dateDebutTemp, dateFinTemp, codeNature.Code, null,
                                false, dadsuPaie.BulletinsRubriquesEnCours, dadsuPaie.BulletinsVariablesEnCours);
                            decimal oldValeur;
                            if (dicoSommes.TryGetValue(codeNature.Code, out oldValeur))
                            {
                                dicoSommes[codeNature.Code] = oldValeur + valeur;
                            }
                            else
                            {
                                dicoSommes.Add(codeNature.Code, valeur);
                            }
                        }
                    }
                    #endregion
                }
                else if (rubriqueSxx.Parent.RubriqueNature != null)
                {
                    foreach (string codeNatureUnite in RemplitListeAjouterSupprimer(rubriqueSxx.Parent, dadsuPaie.ListeRubriquesCahierTechnique, true))
                    {
                        decimal valeur = calculDADSU.CalculeValeur(salarie, salariePoste, dateDebutTemp, dateFinTemp, codeNatureUnite, null, false, dadsuPaie.BulletinsRubriquesEnCours, dadsuPaie.BulletinsVariablesEnCours);
                        decimal oldValeur;
                        if (dicoSommes.TryGetValue(codeNatureUnite, out oldValeur))
                        {
                            dicoSommes[codeNatureUnite] = oldValeur + valeur;
                        }
                        else
                        {
                            dicoSommes.Add(codeNatureUnite, valeur);
                        }
                    }
                }
                else
                {
                    decimal valeur = calculDADSU.CalculeValeur(salarie, salariePoste, dateDebutTemp, dateFinTemp, null, null, false, dadsuPaie.BulletinsRubriquesEnCours, dadsuPaie.BulletinsVariablesEnCours);
                    decimal oldValeur;
                    if (dicoSommes.TryGetValue(string.Empty, out oldValeur))
                    {
                        dicoSommes[string.Empty] = oldValeur + valeur;
                    }
                    else
                    {
                        dicoSommes.Add(string.Empty, valeur);
                    }
                }
            }
        }
        #endregion

        public static void GetDernierBulletin(DADSUPaie dadsuPaie, out ListeBulletinsRubriques rubriques, out ListeBulletinsVariables variables, IDADSUSalariePeriodeActivite periodeActiviteSpecifique, UbiDate dateMax)
        {
            KeyBulletin maxBulletin = null;

            #region on recherche la derniere date de fin possible
            // Picks the greatest payslip in KeyBulletin order among those allowed: within the
            // given activity period when one is passed, otherwise ending no later than dateMax, or
            // any when dateMax is null.
            foreach (KeyBulletin item in dadsuPaie.BulletinsRubriquesEnCours.Keys)
            {
                if (periodeActiviteSpecifique == null)
                {
                    // rejette les bulletins en dehors de la periode max en argument
                    if (dateMax != null && item.DateFin > dateMax) continue;
                }
                else
                {
                    // rejette les bulletins en dehors des bornes de la période d'activité
                    if (item.DateFin < periodeActiviteSpecifique.DateDebut) continue;
                    else if (item.DateFin > periodeActiviteSpecifique.DateFin) continue;
                }

                if (maxBulletin == null)
                {
                    maxBulletin = item;
                }
                else
                {
                    if (maxBulletin.CompareTo(item) < 0)
                    {
                        maxBulletin = item;
                    }
                }
            }
            #endregion

            #region on recupere les rubriques et les variables du bulletin trouve
            // Outputs are always new lists, holding at most the chosen payslip's rubrics and
            // variables; no allowed payslip gives two empty lists.
            rubriques = new ListeBulletinsRubriques();
            variables = new ListeBulletinsVariables();
            if (maxBulletin != null)
            {
                List<ValeursBulletinRubrique> listRub;
                if (dadsuPaie.BulletinsRubriquesEnCours.TryGetValue(maxBulletin, out listRub))
                {
                    rubriques.Add(maxBulletin, listRub);
                }
                List<ValeursBulletinVariable> listVar;
                if (dadsuPaie.BulletinsVariablesEnCours.TryGetValue(maxBulletin, out listVar))
                {
                    variables.Add(maxBulletin, listVar);
                }
            }
            #endregion
        }

        private static decimal? _getValeurSomme_Salarie(DADSUPaie dadsuPaie, ISalarie salarie, ISalariePoste salariePoste, RubriqueDonneePaie rubrique, UbiDate debutPeriode, UbiDate finPeriode, string codeNature, string idContrat)
        {
            ICalculDADSU calcul = dadsuPaie.GetCalculDADSUByRubrique(rubrique);

            // Returns null when the rubric has no Somme calculation, so callers can tell no sum
            // from a zero sum.
            if (calcul == null || calcul.TypeCalcul != TypeCalculDonnee.Somme)
            {
                return null;
            }

            // Without a contract id, the three gross-sum sources give zero.
            if (string.IsNullOrEmpty(idContrat))
            {
                if (rubrique.Source == SourceDADSU_Cahier.SommeBrutExoneree ||
                    rubrique.Source == SourceDADSU_Cahier.SommeBrutExtended ||
                    rubrique.Source == SourceDADSU_Cahier.SommeBrut)
                {
                    return decimal.Zero;
                }
            }

            // on teste si la rubrique est associee a un calcul de decalage epr sur la paie N+1
            FSalarie foundSalarie = dadsuPaie.FindSalarie(rubrique);

            // Dans le cas d'une cloture comptable
            FSalariePeriodeActivite periodeActivite = dadsuPaie.FindSalariePeriodeActivite(rubrique);

            // Zero when the rubric's period is the employee's last one and its shift code is 05.
            if (periodeActivite != null && foundSalarie.DernierePeriodeActivite == periodeActivite && periodeActivite.CodeDecalagePaie == "05")
            {
                return decimal.Zero;
            }

            bool decalagePaieN;
            ListeBulletinsRubriques rubriques;
            ListeBulletinsVariables variables;
            #region Rubrique d'assujettissements -- Creation de l'indexe "null" pour lui dire d'utiliser le sommeSalarieEnCours

            // Assujettissement sums come from the employee's pre-cumulated sums built by
            // CumuleSommes, looked up by nature code with null meaning the empty key; missing
            // entries give zero.
            if (rubrique.Source == SourceDADSU_Cahier.Assujetissement)
            {
                decimal value;
                Dictionary<string, decimal> listVal;
                if (dadsuPaie.SommesSalarieEnCours.TryGetValue(rubrique.Numero, out listVal))
                {
                    if (listVal.TryGetValue(codeNature ?? string.Empty, out value))
                    {
                        return new decimal?(value);
                    }
                }
                return new decimal?(decimal.Zero);
            }
            #endregion

            #region Valeurs particulieres

            // decalagePaieN is true only for the BrutExoneree source and is passed on to the
            // calculation.
            decalagePaieN = rubrique.Source == SourceDADSU_Cahier.BrutExoneree;

            rubriques = null;
            variables = null;
            // Cas particulier de la date de paiement
            // ou on veut recuperer la dernier date sur le salarie en cours d'analyse
            // (car la dernière date de paiement est à la date de fin de declaration
            if (rubrique.Numero == "S56.G01.00.008")
            {
                // For rubric S56.G01.00.008, only the last payslip up to the employee group's end
                // is used, instead of all current payslips.
                RubriqueGroupe objFFenetreNoeud = foundSalarie.Groupe;
                UbiDate newFinPeriode = UbiDate.FromNullableDateTime(objFFenetreNoeud.FinPeriode);
                GetDernierBulletin(dadsuPaie, out rubriques, out variables, null, newFinPeriode);
            }
            else
            {
                rubriques = dadsuPaie.BulletinsRubriquesEnCours;
                variables = dadsuPaie.BulletinsVariablesEnCours;
            }

            decimal result = 0;

            // On récupère le parent
            IRubriqueGroupeNature parent = rubrique.Parent as IRubriqueGroupeNature;

            // Pour rubrique avec code nature, on veut s'assurer de la bonne mise à jour de ce code nature
            // si parent est un groupe multiple, utilisation du code nature par défaut

            // Dans le cas multiple, maintien du code nature suivant bulletin.
            if (parent != null && !rubrique.Parent.EstMultiple)
            {
                // For a single, non-multiple group with a nature rubric, nature codes are tried in
                // table order and the first non-zero result wins. If all give zero, the result is
                // zero and the nature rubric is not changed; a parent without a nature rubric also
                // gives zero.
                if (parent.RubriqueNature != null)
                {
                    #region calcul codeNature par codeNature defini dans le cahier
                    foreach (SxxLigneTable item in parent.RubriqueNature.TableAssociee.Valeurs)
                    {
                        // test sur la periode periodique en fonction de la variable associee
                        if (rubrique.Parent.EstGroupePeriodique)
                        {
                            // Periodic groups pass the payroll rubric code as an extra argument to
                            // the calculation.
                            result = calcul.CalculeValeur(salarie, salariePoste, debutPeriode, finPeriode, item.Code, idContrat,
                                rubrique.CodeRubriquePaie, decalagePaieN, rubriques, variables);
                        }
                        else
                        {
                            result = calcul.CalculeValeur(salarie, salariePoste, debutPeriode, finPeriode, item.Code, idContrat,
                                decalagePaieN, rubriques, variables);
                        }

                        // on sort quand on a trouve une valeur superieure à 0. Sinon, on prend d'office le premier du tableau (result == 0)
                        if (result != 0)
                        {
                            // on memorise la valeur "initiale" de la rubrique
                            // attention sur les rubriques avec groupes multiples, un autre passage permet de recaluler avec valeurInitiale modifiee
                            bool defaultValue = (parent.RubriqueNature.Valeur != EnumereVide && parent.RubriqueNature.Valeur != parent.RubriqueNature.ValeurInitiale);

                            // The winning code always becomes ValeurInitiale. Valeur is
                            // overwritten with it too, unless Valeur already held a user choice:
                            // not the empty marker and not equal to the previous initial value.
                            parent.RubriqueNature.ValeurInitiale = item.Code;

                            if (defaultValue)
                            {
                                break;
                            }
                            // pour éviter un passage de plus, si la nature n'a pas de valeurInitial, on recupere la valeur initiale en la déclarant comme valeur "reelle"
                            parent.RubriqueNature.Valeur = parent.RubriqueNature.ValeurInitiale;
                            break;
                        }
                    }
                    #endregion
                }
            }
            else
            {
                // test sur la periode periodique en fonction de la variable associee
                if (rubrique.Parent.EstGroupePeriodique)
                {
                    // Multiple groups, and parents without nature support, use the given
                    // codeNature directly.
                    result = calcul.CalculeValeur(salarie, salariePoste, debutPeriode, finPeriode, codeNature, idContrat, rubrique.CodeRubriquePaie,
                        decalagePaieN, rubriques, variables);
                }
                else
                {
                    result = calcul.CalculeValeur(salarie, salariePoste, debutPeriode, finPeriode, codeNature, idContrat, decalagePaieN, rubriques, variables);
                }
            }

            #endregion

            return new decimal?(result);
        }

        internal static decimal? GetValeurSomme_Etablissement(DADSUPaie dadsuPaie, string nicEtablissement, string numero, string codeNature)
    {
            ICalculDADSU calcul = dadsuPaie.GetCalculDADSUByCodeInvariable(numero);

            // Null when the calculation is missing or not a Somme, so callers can tell it apart
            // from a zero sum.
            if (calcul == null || calcul.TypeCalcul != TypeCalculDonnee.Somme)
            {
                return null;
            }

            Dictionary<string, Dictionary<string, decimal>> sommesEtablissement = dadsuPaie.GetSommesEtablissement(nicEtablissement);

            Dictionary <string, decimal> sommesCode;
            if (sommesEtablissement != null && sommesEtablissement.TryGetValue(numero, out sommesCode))
            {
                decimal valeur;
                // Stored establishment sums are looked up by calculation number and nature code,
                // null meaning the empty key; a missing entry gives zero.
                if (sommesCode.TryGetValue(codeNature ?? string.Empty, out valeur))
                {
                    return new decimal?(valeur);
                }
            }

            return new decimal?(decimal.Zero);
        }

        public static decimal? GetValeurSomme(DADSUPaie dadsuPaie, IPaieTransactable objetPaie, RubriqueDonneePaie rubrique, UbiDate debutPeriode, UbiDate finPeriode, string codeNature)
        {
            decimal? result = null;

            // With a current employee post the employee sum is computed; otherwise the current
            // establishment's stored sum is read by its NIC; with neither, null is returned.
            ISalariePoste salariePoste = dadsuPaie.GetSalariePoste();
            if (salariePoste != null)
            {
                ISalarie salarie = dadsuPaie.GetSalarie();
                // The contract id comes from the rubric's parent group and the payroll object
                // passed in.
                string idContrat = RubriqueDonneePaie.GetIdContrat(rubrique.Parent, objetPaie);
                result = _getValeurSomme_Salarie(dadsuPaie, salarie, salariePoste, rubrique, debutPeriode, finPeriode, codeNature, idContrat);
            }
            else
            {
                IEtablissement etablissement = dadsuPaie.GetEtablissement();
                if (etablissement != null)
                {
                    string nicEtablissement = dadsuPaie.GetEtablissementNICDansDeclaration(etablissement.InstanceId);
                    result = GetValeurSomme_Etablissement(dadsuPaie, nicEtablissement, rubrique.Numero, codeNature);
                }
            }

            return result;
        }

        /// <summary>
        /// Each stored rubric value matching the number is wrapped in a ValeurDADSU snapshot of
        /// number, validity end and value.
        /// </summary>
        public static List<ValeurDADSU> InitValeursDADSUSalarieParNumero(ISalarieDADSU salarieDADSU, string numero, IPaieMainManager mainManager)
        {
            List<ValeurDADSU> objValeurDADSUSalarie_List = new List<ValeurDADSU>();

            List<ISalarieDADSURubrique> objSalarieDADSURubrique_List = PaieQueriesHelper.GetSalarieDADSURubriquesParNumero(salarieDADSU, numero, mainManager);

            // Liste salarie DADSU Rubrique
            foreach (ISalarieDADSURubrique rubriqueValeur in objSalarieDADSURubrique_List)
            {
                objValeurDADSUSalarie_List.Add(new ValeurDADSU(rubriqueValeur));
            }
            return objValeurDADSUSalarie_List;
        }

        /// <summary>
        /// Same snapshot building as the single-number variant, for several rubric numbers in one
        /// query.
        /// </summary>
        public static List<ValeurDADSU> InitValeursDADSUSalarieParNumeros(ISalarieDADSU salarieDADSU, string[] numeros, IPaieMainManager mainManager)
        {
            List<ValeurDADSU> objValeurDADSUSalarie_List = new List<ValeurDADSU>();

            List<ISalarieDADSURubrique> objSalarieDADSURubrique_List = PaieQueriesHelper.GetSalarieDADSURubriquesParNumeros(salarieDADSU, numeros, mainManager);

            // Liste salarie DADSU Rubrique
            foreach (ISalarieDADSURubrique rubriqueValeur in objSalarieDADSURubrique_List)
            {
                objValeurDADSUSalarie_List.Add(new ValeurDADSU(rubriqueValeur));
            }
            return objValeurDADSUSalarie_List;
        }

        /// <summary>
        /// Snapshots every stored DADS-U rubric value of the employee, without any number filter.
        /// </summary>
        public static List<ValeurDADSU> InitValeursDADSUSalarie(ISalarieDADSU salarieDADSU, IPaieMainManager mainManager)
        {
            // Liste des samlarie DADSU
            List<ValeurDADSU> objValeurDADSUSalarie_List = new List<ValeurDADSU>();

            List<ISalarieDADSURubrique> objSalarieDADSURubrique_List = PaieQueriesHelper.GetSalarieDADSURubriques(salarieDADSU, mainManager);

            // Liste salarie DADSU Rubrique
            foreach (ISalarieDADSURubrique rubriqueValeur in objSalarieDADSURubrique_List)
            {
                objValeurDADSUSalarie_List.Add(new ValeurDADSU(rubriqueValeur));
            }
            return objValeurDADSUSalarie_List;
        }

        /// <summary>
        /// Initialise la liste des valeurs pour tous les codes établissements associés au nic - obtenus par l'annexe 2 de la DADSU
        /// </summary>
        public static List<ValeurDADSU> InitValeursDADSUEtablissement(IEtablissementDADSU etablissementDADSU, IPaieMainManager mainManager)
        {
            // Liste des etablissement DADSU
            // Liste des samlarie DADSU
            List<ValeurDADSU> objValeurDADSUSalarie_List = new List<ValeurDADSU>();

            // Same snapshot building for an establishment's stored rubric values.
            List<IEtablissementDADSURubrique> objSalarieDADSURubrique_List = PaieQueriesHelper.GetEtablissementDADSURubriques(etablissementDADSU, mainManager);

            // Liste salarie DADSU Rubrique
            foreach (IEtablissementDADSURubrique rubriqueValeur in objSalarieDADSURubrique_List)
            {
                objValeurDADSUSalarie_List.Add(new ValeurDADSU(rubriqueValeur));
            }
            return objValeurDADSUSalarie_List;
        }
        #endregion

        #region Memory Management

        /// <summary>
        /// Read from configuration on every access, defaulting to false; when true, every
        /// LibereCache call returns without doing anything.
        /// </summary>
        private static bool SkipLibereCache
        {
            get
            {
                return SctConfiguration.GetBooleanValue("Paie.DSN.SkipLibereCache", false);
            }
        }

        /// <summary>
        /// /!\ Attention /!\ 
        /// Méthode permettant de forcer le GarbageCollector. 
        /// </summary>
        public static void LibereMemoire()
        {
            // Trims the process working set through UbiMemory rather than calling GC.Collect.
            UbiMemory.TrimWorkingSet();
        }

        /// <summary>
        /// /!\ Attention /!\
        /// Utilisée pour tous les programmes, vide le cache Paie et appelle le GC si
        /// gcCollect = true
        /// </summary>
        /// <param name="mainManager">Utilisation du main Manager</param>
        public static void LibereCache(IPaieMainManager mainManager, bool immediat)
        {
            // Always asks for collection; immediat chooses between working-set trimming and
            // GC.Collect.
            LibereCache(mainManager, true, immediat);
        }

        /// <summary>
        /// /!\ Attention /!\
        /// Utilisée pour tous les programmes, vide le cache Paie et appelle le GC si
        /// gcCollect = true
        /// </summary>
        /// <param name="mainManager">Main Manager</param>
        /// <param name="gcCollect">Option pour effectuer la vidange du GC</param>
        public static void LibereCache(IPaieMainManager mainManager, bool gcCollect, bool immediat)
        {
            if (SkipLibereCache) return;
            // The payroll cache is invalidated while the connection is kept; collection follows
            // only when gcCollect is set.
            mainManager.InvalidePaieCacheAndKeepCnx();
            if (gcCollect)
            {
                if (immediat)
                {
                    LibereMemoire();
                }
                else
                {
                    GC.Collect();
                }
            }
        }

        /// <summary>
        /// /!\ Attention /!\
        /// Vide le cache
        /// Appelle la méthode pour mettre à jour les DADSU depuis dossierManager
        /// </summary>
        /// <param name="DADSUPaie"> Objet DADSUPaie à recharger </param>
        /// <param name="mainManager"> Permet d'effectuer des requetes pour récupérer les données historisées</param>
        /// <returns></returns>
        public static IDADSU LibereCacheDADSU(IDADSU dadsu, IPaieMainManager mainManager)
        {
            // identifiant
            Guid dadsuId = dadsu.InstanceId;

            // on libere l'instance supprimee
            dadsu = null;

            // on vide les caches
            LibereCache(mainManager, false);

            // on recharge la dadsuPaie
            return mainManager.DeclarationDADSUManager.GetDADSUByPK(dadsuId);
        }

        /// <summary>
        /// /!\ Attention /!\
        /// Vide le cache
        /// Appelle la méthode pour mettre à jour les CICE depuis dossierManager
        /// </summary>
        /// <param name="CICE"> Objet CICE à recharger </param>
        /// <param name="mainManager"> Permet d'effectuer des requetes pour récupérer les données historisées</param>
        /// <returns></returns>
        public static ICICE LibereCacheCICE(ICICE cice, IPaieMainManager mainManager)
        {
            // identifiant
            Guid ciceId = cice.InstanceId;

            // on libere l'instance supprimee
            cice = null;

            // on vide les caches
            LibereCache(mainManager, false);

            // on recharge la cicePaie
            return mainManager.DeclarationCICEManager.GetCICEByPK(ciceId);
        }
        #endregion

        /// <summary>
        /// Donne le type metier a prevoir pour la valeur de numeroRubrique
        /// Ne sert que pour l'IHM
        /// </summary>
        public static Type GetTypeNatureDADSURubrique(DADSUPaie dadsu, string numeroRubrique)
        {
            // Defaults to the string domain; date and date-time rubrics map to the date domain and
            // decimal rubrics to the decimal domain.
            Type result = typeof(UbiString.Domain);
            
            // An empty rubric list triggers loading the cahier XMLs with an undefined message
            // before the lookup; GetSizeMinDADSURubrique does the same lazy load.
            if (dadsu.ListeRubriquesCahierTechnique.Count == 0)
            {
                dadsu.LectureXMLs(null, MessageDADSU_Cahier.Undefined);
            }

            SxxDonnee objDonnee = (SxxDonnee)dadsu.ListeRubriquesCahierTechnique.FindDonneeByNumero(numeroRubrique);
            if (objDonnee != null)
            {
                switch (objDonnee.Nature)
                {
                    case TypeNature.Date:
                    case TypeNature.DateHeure:
                        result = typeof(UbiDate.Domain);
                        break;
                    case TypeNature.Decimal:
                        result = typeof(UbiDecimal.Domain);
                        break;
                    default:
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Donne la longueur minimal a prevoir pour la valeur de numeroRubrique
        /// Ne sert que pour l'IHM
        /// </summary>
        public static int GetSizeMinDADSURubrique(DADSUPaie dadsu, string numeroRubrique)
        {
            // An unknown rubric gives a minimum length of zero.
            int result = 0;
            if (dadsu.ListeRubriquesCahierTechnique.Count == 0)
            {
                dadsu.LectureXMLs(null, MessageDADSU_Cahier.Undefined);
            }

            SxxDonnee objDonnee = (SxxDonnee)dadsu.ListeRubriquesCahierTechnique.FindDonneeByNumero(numeroRubrique);
            if (objDonnee != null)
            {
                result = objDonnee.LongueurMin;
            }
            return result;
        }

        #region Classes internes

        /// <summary>
        /// Tri des changements situation pour le calcul des périodes d'activité : ordre de tri :
        /// date puis si priorité début ou fin, sinon entrée ou sortie puis sinon code motif
        /// </summary>
        public class TrieChangements : IComparer<ISalarieChangementSituationDADSU>
        {
            /// <summary>
            /// Declaration used to resolve reason codes to cahier reasons while comparing.
            /// </summary>
            private readonly DADSUBase _dadsuBase;

            public TrieChangements(DADSUBase dadsuBase)
            {
                _dadsuBase = dadsuBase;
            }

            public int Compare(ISalarieChangementSituationDADSU changement1, ISalarieChangementSituationDADSU changement2)
            {
                // The same object compares equal straight away, before any reason lookup.
                if (changement1 == changement2) return 0;

                // Earlier dates sort first; every rule below only applies to changes on the same
                // day.
                if (changement1.DateChangement < changement2.DateChangement)
                {
                    return -1;
                }
                if (changement1.DateChangement > changement2.DateChangement)
                {
                    return 1;
                }
                SxxMotif refMotif1 = _dadsuBase.FindMotifByCode(changement1.Motif);
                SxxMotif refMotif2 = _dadsuBase.FindMotifByCode(changement2.Motif);
                // On the same day a start sorts before an end when both are isolated or both
                // ordinary, or when either reason is unknown; a start and an end of differing
                // isolation fall through to the rules below.
                bool isMotif1MotifDebut = ((refMotif1 == null) || (refMotif1.CodeDebut == changement1.Motif));
                bool isMotif2MotifDebut = ((refMotif2 == null) || (refMotif2.CodeDebut == changement2.Motif));
                if (isMotif1MotifDebut != isMotif2MotifDebut)
                {
                    if (refMotif1 == null || refMotif2 == null || refMotif1.PeriodeIsolee == refMotif2.PeriodeIsolee)
                    {
                        if (!isMotif1MotifDebut)
                        {
                            return 1;
                        }
                        return -1;
                    }
                }

                // When changement1 is an end reason, the change with interruption sorts before the
                // one without, each using its own flag or else its reason's default.
                if (!isMotif1MotifDebut)
                {
                    // pour le cas changement1 est un Motif de fin, on regarde si interruption ou non pour le départager
                    // sinon, on l'indexe avant la valeur d'avec interruption du motif de début
                    bool isMotif1AvecInterruption = false;
                    bool isMotif2AvecInterruption = false;
                    if (changement1.AvecInterruption != null)
                    {
                        isMotif1AvecInterruption = changement1.AvecInterruption.Value;
                    }
                    if (changement2.AvecInterruption != null)
                    {
                        isMotif2AvecInterruption = changement2.AvecInterruption.Value;
                    }
                    if (changement1.AvecInterruption == null && refMotif1 != null)
                    {
                        isMotif1AvecInterruption = refMotif1.AvecInterruptionDefaut ?? false;
                    }
                    if (changement2.AvecInterruption == null && refMotif2 != null)
                    {
                        isMotif2AvecInterruption = refMotif2.AvecInterruptionDefaut ?? false;
                    }

                    if (isMotif1AvecInterruption != isMotif2AvecInterruption)
                    {
                        if (!isMotif1AvecInterruption)
                        {
                            return 1;
                        }
                        return -1;
                    }
                }
                // The last tie-break compares reason codes with string.CompareTo, which is
                // culture-sensitive.
                return changement1.Motif.CompareTo(changement2.Motif);
            }
        }

        /// <summary>
        /// Pairs an external contract with the Declare flag of its stored organism link, Auto when
        /// there is none, and with the span of payslips seen for it.
        /// </summary>
        public class Contrat
        {
            public ISalarieContratExterne SalarieContrat { get; }
            public UbiDate DateDebut { get; private set; }
            public UbiDate DateFin { get; private set; }
            public DeclareEnum Declare { get; }

            public Contrat(ISalarieContratExterne salarieContrat, IDADSUSalarieContratOrganisme dadsuSalarieContratOrganisme)
            {
                SalarieContrat = salarieContrat;
                DateDebut = null;
                DateFin = null;
                // Dates start unset and are only filled by UpdateFromBulletin, so a contract built
                // without payslips keeps null dates.
                Declare = (dadsuSalarieContratOrganisme != null) ? dadsuSalarieContratOrganisme.Declare : DeclareEnum.Auto;
            }

            /// <summary>
            /// Widens the span to include the payslip: earliest start and latest end. Example: a
            /// March payslip then a January one give a start in January and an end in March.
            /// </summary>
            public void UpdateFromBulletin(KeyBulletin keyBulletin)
            {
                if (DateDebut == null || DateDebut > keyBulletin.DateDebut)
                {
                    DateDebut = keyBulletin.DateDebut;
                }
                if (DateFin == null || DateFin < keyBulletin.DateFin)
                {
                    DateFin = keyBulletin.DateFin;
                }
            }
        }

        /// <summary>
        /// Read-only snapshot of a stored rubric value; the parameterless constructor leaves all
        /// three properties null.
        /// </summary>
        [Serializable]
        public class ValeurDADSU
        {
            #region Constructors
            public ValeurDADSU()
            {
            }

            public ValeurDADSU(IObjetPaieDADSURubrique valeurDADSU)
            {
                Numero = valeurDADSU.Numero;
                DateFinValidite = valeurDADSU.DateFinValidite;
                Valeur = valeurDADSU.Valeur;
            }
            #endregion

            #region Properties

            /// <summary>
            /// Numero de la rubrique DADSU (i.e. S20.G01.00.013.001S21.G00.40.001_VERSEMENT)
            /// </summary>
            public string Numero { get; }

            public UbiDate DateFinValidite { get; }

            /// <summary>
            /// Valeur associee (N° Ordre DADS)
            /// </summary>
            public string Valeur { get; }
            #endregion
        }
        #endregion

        /// <summary>
        /// Supplies the statut catégoriel at a date.
        /// GetCodesInstitutionRetraiteComplementairePourCodeAgircArrco accepts null here and then
        /// maps codes with no statut.
        /// </summary>
        internal delegate string GetStatutCategorielAgircArrcoAtDate(DADSUBase dadsuBase, UbiDate dateDemandee);
    }
}
