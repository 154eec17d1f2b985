/*
 * Supplies the values of company-level DSN rubrics from payroll data. The constructor turns the
 * rubric number into a field name through the DSNPaie enterprise correspondence table, then into a
 * fixed DADSU variable name through the shared AssociationsRubriqueVariable table. GetFromPaie
 * switches on the field name. Most getters read the declared enterprise and return null when there
 * is none, and the address fields are handed to DSNRubriqueDonneeAdresse. The headcount and
 * convention code instead go through GetValeurAssociationRubriqueVariable, using the principal
 * establishment. Rubrics missing from the table fall back to the base class.
 */
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using System;
using System.Collections.Generic;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees
{
    /// <summary>
    /// Each instance resolves its field names once in the constructor, so GetFromPaie only has to
    /// compare strings on every call.
    /// </summary>
    [Serializable]
    public class DSNRubriqueDonneeEntreprise : DSNRubriqueDonneePaie
    {
        #region Champs pour la structure

        /// <summary>
        /// GetFromPaie compares _nomDonneePaie against these strings, so each constant must equal
        /// the name the enterprise correspondence table gives for its rubric.
        /// </summary>
        public const string Champ_SIREN = "Entreprise_SIREN"; //S10.G00.01.001
        public const string Champ_RaisonSociale = "Entreprise_RaisonSociale"; //S10.G00.01.002
        public const string Champ_NIC = "Entreprise_NIC"; //S10.G00.01.003
        public const string Champ_CodeAPE = "Entreprise_CodeAPE"; //S10.G00.01.004
        public const string Champ_NumeroNatureVoie = "Entreprise_NumeroNatureVoie"; //S10.G00.01.005
        public const string Champ_CodePostal = "Entreprise_CodePostal"; //S10.G00.01.006
        public const string Champ_Localite = "Entreprise_Localite"; //S10.G00.01.007
        public const string Champ_ComplementLocalisation = "Entreprise_ComplementLocalisation"; //S10.G00.01.008
        public const string Champ_ServiceDistribution = "Entreprise_ServiceDistribution"; //S10.G00.01.009
        public const string Champ_Pays = "Entreprise_Pays"; //S10.G00.01.010
        public const string Champ_CodeDistributionEtranger = "Entreprise_CodeDistributionEtranger"; //S10.G00.01.011
        public const string Champ_Effectif3112 = "Entreprise_Effectif3112"; //S10.G00.01.013

        public const string Champ_EntrepriseCvaePeriodeDebut = "Entreprise_CvaePeriodeDebut"; //S10.G00.01.016
        public const string Champ_EntrepriseCvaePeriodeFin = "Entreprise_CvaePeriodeFin"; //S10.G00.01.017
    
        /// <summary>
        /// This field has no rubric code noted next to it. It is also a key of
        /// AssociationsRubriqueVariable, mapped to the literal CODECONVENTION.
        /// </summary>
        public const string Champ_CodeConventionEntreprise = "Entreprise_CodeConvention";
        #endregion

        #region Valeurs dadsu fixe
        /// <summary>
        /// Fixed DADSU variable names that serve as the values of AssociationsRubriqueVariable.
        /// </summary>
        public const string DadsuFixe_EFFECTIF_MOYEN_ENTREPRISE = "EFFECTIF_MOYEN_ENTREPRISE";
        public const string DadsuFixe_ENTREPRISE_IMPLANTATION = "ENTREPRISE_IMPLANTATION";
        public const string DadsuFixe_ENTREPRISE_NOETUDE = "ENTREPRISE_NOETUDE";
        
        /// <summary>
        /// These field names have no case of their own in GetFromPaie, so they reach the default
        /// branch, which reads the DADSU variable they map to.
        /// </summary>
        public const string Champ_EntrepriseNumeroEtude = "Entreprise_NumeroEtude";
        public const string Champ_EntrepriseImplantation = "Entreprise_Implantation";

        #endregion

        #region Attributs

        /// <summary>
        /// This is the base Dadsu cast to DSNPaie. The constructor dereferences it straight away,
        /// so Dadsu must be a DSNPaie, or the cast yields null and the next line throws.
        /// </summary>
        private readonly DSNPaie _dsnPaie;
        /// <summary>
        /// Holds the field name for this rubric number, or null when the enterprise table has no
        /// entry. A null value sends GetFromPaie to the base implementation.
        /// </summary>
        private readonly string _nomDonneePaie;
        /// <summary>
        /// Holds the DADSU variable for _nomDonneePaie, or null when that field is not a key of
        /// AssociationsRubriqueVariable. It is read by the headcount getter and the default branch.
        /// </summary>
        private readonly string _nomDonneeDADSUFixe;

        #endregion

        /// <summary>
        /// Resolves two steps, rubric number to field name and field name to DADSU variable. For
        /// example, a number mapped to Entreprise_Effectif3112 ends with _nomDonneeDADSUFixe set to
        /// EFFECTIF_MOYEN_ENTREPRISE.
        /// </summary>
        public DSNRubriqueDonneeEntreprise(RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DSNRubriqueCached rubriqueCached, UbiDate periodeRegularisation, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
            : base(parent, rubriqueCahierTechnique, rubriqueCached, periodeRegularisation, rubriquesPeriodesRegularisation)
        {
            _dsnPaie = Dadsu as DSNPaie;
            _dsnPaie.CorrespondancesEntrepriseDSNPaie.TryGetValue(Numero, out _nomDonneePaie);
            // Dictionary.TryGetValue throws on a null key, so the lookup is skipped when the
            // rubric number has no correspondence.
            if (_nomDonneePaie != null)
                AssociationsRubriqueVariable.TryGetValue(_nomDonneePaie, out _nomDonneeDADSUFixe);
        }

        private string _getSiren()
        {
            return GetSiren(_dsnPaie);
        }

        /// <summary>
        /// GetSiren
        /// </summary>
        public static string GetSiren(DSNPaie dsnPaie)
        {
            // Static so that code holding only a DSNPaie can read the SIREN. Returns null when no
            // enterprise is declared.
            IEtablissement entrepriseDeclaree = dsnPaie.GetEntrepriseDeclaree();
            return entrepriseDeclaree == null
                ? null
                : entrepriseDeclaree.Siren;
        }

        private string _getRaisonSociale()
        {
            IEtablissement entrepriseDeclaree = _dsnPaie.GetEntrepriseDeclaree();
            return entrepriseDeclaree == null
                ? null
                : entrepriseDeclaree.RaisonSociale;
        }

        /// <summary>
        /// Write counterpart of _getRaisonSociale. It returns false and changes nothing when no
        /// enterprise is declared, and true once the name is set.
        /// </summary>
        private bool _setRaisonSociale(string value)
        {
            IEtablissement entrepriseDeclaree = _dsnPaie.GetEntrepriseDeclaree();
            if (entrepriseDeclaree != null)
            {
                entrepriseDeclaree.RaisonSociale = value;
                return true;
            }
            return false;
        }

        private string _getNIC()
        {
            IEtablissement entrepriseDeclaree = _dsnPaie.GetEntrepriseDeclaree();
            return entrepriseDeclaree == null
                ? null
                : entrepriseDeclaree.Nic;
        }

        /// <summary>
        /// Same contract as _setRaisonSociale, applied to the NIC.
        /// </summary>
        private bool _setNIC(string value)
        {
            IEtablissement entrepriseDeclaree = _dsnPaie.GetEntrepriseDeclaree();
            if (entrepriseDeclaree != null)
            {
                entrepriseDeclaree.Nic = value;
                return true;
            }
            return false;
        }

        private string _getCodeAPE()
        {
            IEtablissement entrepriseDeclaree = _dsnPaie.GetEntrepriseDeclaree();
            return entrepriseDeclaree == null
                ? null
                : entrepriseDeclaree.CodeAPE;
        }

        /// <summary>
        /// The address getters share one pattern: null without a declared enterprise, otherwise a
        /// DSNRubriqueDonneeAdresse helper extracts the matching part of its Adresse.
        /// </summary>
        private string _getNumeroNatureVoie()
        {
            IEtablissement entrepriseDeclaree = _dsnPaie.GetEntrepriseDeclaree();
            return entrepriseDeclaree == null
                ? null
                : DSNRubriqueDonneeAdresse.NumeroNatureVoie(entrepriseDeclaree.Adresse);
        }

        private string _getCodePostal()
        {
            IEtablissement entrepriseDeclaree = _dsnPaie.GetEntrepriseDeclaree();
            return entrepriseDeclaree == null
                ? null
                : DSNRubriqueDonneeAdresse.CodePostal(entrepriseDeclaree.Adresse);
        }

        private string _getLocalite()
        {
            IEtablissement entrepriseDeclaree = _dsnPaie.GetEntrepriseDeclaree();
            return entrepriseDeclaree == null
                ? null
                : DSNRubriqueDonneeAdresse.Localite(entrepriseDeclaree.Adresse);
        }

        private string _getComplementLocalisation()
        {
            IEtablissement entrepriseDeclaree = _dsnPaie.GetEntrepriseDeclaree();
            return entrepriseDeclaree == null
                ? null
                : DSNRubriqueDonneeAdresse.ComplementLocalisation(entrepriseDeclaree.Adresse);
        }

        private string _getServiceDistribution()
        {
            IEtablissement entrepriseDeclaree = _dsnPaie.GetEntrepriseDeclaree();
            return entrepriseDeclaree == null
                ? null
                : DSNRubriqueDonneeAdresse.BureauDistributeur(entrepriseDeclaree.Adresse);
        }

        private string _getPays()
        {
            IEtablissement entrepriseDeclaree = _dsnPaie.GetEntrepriseDeclaree();
            return entrepriseDeclaree == null
                ? null
                : DSNRubriqueDonneeAdresse.CodeIso2Pays(entrepriseDeclaree.Adresse);
        }

        private string _getCodeDistributionEtranger()
        {
            IEtablissement entrepriseDeclaree = _dsnPaie.GetEntrepriseDeclaree();
            return entrepriseDeclaree == null
                ? null
                : DSNRubriqueDonneeAdresse.CodeDistributionEtranger(entrepriseDeclaree.Adresse);
        }

        private string _getEffectif3112()
        {
            DSNPaie dsnPaie = (DSNPaie)Dsn;
            // The 31 December headcount is produced only when the period ends in December. For any
            // other month the rubric receives null.
            if (FinPeriode.Month == 12)
            {
                // Prefers the dossier's principal establishment and falls back to the declared
                // enterprise. The DADSU variable mapped to this field is then read at the period
                // end.
                IEtablissement etablissementReference = DsnPaie.MainManager.DossierManager.EtablissementPrincipal ?? DsnPaie.GetEntrepriseDeclaree();
                return GetValeurAssociationRubriqueVariable(DsnPaie, etablissementReference,
                    FinPeriode, _nomDonneeDADSUFixe, this);
            }

            return null;
        }

        private string _getCvaePeriodeDebut()
        {
            // The null-conditional means that with no CVAE settings, a null date is passed to the
            // formatter instead of throwing.
            return DADSUDateHelper.NullableDateTimeToString(
                (_dsnPaie.MainManager.DeclarationDSNManager.ParametrageDSNCVAE?.DateDebut).ToNullableDateTime());
        }

        private string _getCvaePeriodeFin()
        {
            return DADSUDateHelper.NullableDateTimeToString(
                (_dsnPaie.MainManager.DeclarationDSNManager.ParametrageDSNCVAE?.DateFin).ToNullableDateTime());
        }

        private string _getEntrepriseCodeConvention()
        {
            // Uses the same establishment choice as the headcount getter but has no December
            // check. The DADSU variable name is passed directly rather than through
            // _nomDonneeDADSUFixe.
            IEtablissement etablissementReference = DsnPaie.MainManager.DossierManager.EtablissementPrincipal ?? DsnPaie.GetEntrepriseDeclaree();
            return GetValeurAssociationRubriqueVariable(DsnPaie, etablissementReference, FinPeriode, "CODECONVENTION", this);
        }

        #region Ressources

        /// <summary>
        /// Static lock guarding the lazily built table that every instance shares.
        /// </summary>
        private static readonly UbiLock _valueLock = new UbiLock();
        private static Dictionary<string, string> _associationsRubriqueVariable = null;

        public static Dictionary<string, string> AssociationsRubriqueVariable
        {
            get
            {
                // The whole getter runs under the lock, so concurrent first calls build the table
                // only once. Later calls still take the lock and return the existing dictionary.
                lock (_valueLock.SyncRoot)
                {
                    if (_associationsRubriqueVariable == null)
                    {
                        // Keys are field names and values are DADSU variable names. Add throws on
                        // a duplicate key, so each field may appear only once.
                        _associationsRubriqueVariable = new Dictionary<string, string>();
                        _associationsRubriqueVariable.Add(Champ_Effectif3112, DadsuFixe_EFFECTIF_MOYEN_ENTREPRISE);
                        _associationsRubriqueVariable.Add(Champ_EntrepriseImplantation, DadsuFixe_ENTREPRISE_IMPLANTATION);
                        _associationsRubriqueVariable.Add(Champ_EntrepriseNumeroEtude, DadsuFixe_ENTREPRISE_NOETUDE);
                        _associationsRubriqueVariable.Add(Champ_CodeConventionEntreprise, "CODECONVENTION");
                    }
                    return _associationsRubriqueVariable;
                }
            }
        }

        #endregion

        protected override string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
        {
            // Rubrics unknown to the enterprise table are handled by the base class, which also
            // sets valeurFinale.
            if (_nomDonneePaie == null)
                return base.GetFromPaie(objetPaie, out valeurFinale);
            // Set to false for every field handled in this switch.
            valeurFinale = false;
            switch (_nomDonneePaie)
            {
                case Champ_SIREN:
                    return _getSiren();
                case Champ_RaisonSociale:
                    return _getRaisonSociale();
                case Champ_NIC:
                    return _getNIC();
                case Champ_CodeAPE:
                    return _getCodeAPE();
                case Champ_NumeroNatureVoie:
                    return _getNumeroNatureVoie();
                case Champ_CodePostal:
                    return _getCodePostal();
                case Champ_Localite:
                    return _getLocalite();
                case Champ_ComplementLocalisation:
                    return _getComplementLocalisation();
                case Champ_ServiceDistribution:
                    return _getServiceDistribution();
                case Champ_Pays:
                    return _getPays();
                case Champ_CodeDistributionEtranger:
                    return _getCodeDistributionEtranger();
                case Champ_Effectif3112:
                    return _getEffectif3112();
                case Champ_EntrepriseCvaePeriodeDebut:
                    return _getCvaePeriodeDebut();
                case Champ_EntrepriseCvaePeriodeFin:
                    return _getCvaePeriodeFin();
                case Champ_CodeConventionEntreprise:
                    return _getEntrepriseCodeConvention();
                default:
                    // Covers fields without a dedicated getter, such as Entreprise_Implantation.
                    // They are read through their DADSU variable for the declared enterprise, not
                    // the principal establishment.
                    return GetValeurAssociationRubriqueVariable(DsnPaie, DsnPaie.GetEntrepriseDeclaree(), FinPeriode, _nomDonneeDADSUFixe, this);
            }
        }
    }
}
