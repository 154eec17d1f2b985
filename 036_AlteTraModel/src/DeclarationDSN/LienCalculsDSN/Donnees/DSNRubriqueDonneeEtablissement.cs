/*
 * Computes the values of establishment-level rubriques of a DSN declaration from payroll data. The
 * constructor maps the rubrique number to a payroll field name through
 * DsnPaie.CorrespondancesEtablissementDSNPaie, and then maps that name to a DADSU fixed-data name
 * through the lazily built, lock-guarded AssociationsRubriqueVariable table. GetFromPaie
 * dispatches on the payroll field name to a private getter. The getters read the establishment,
 * its address, fiscal data, a specific bank identity or the headcount at FinPeriode. Any other
 * name falls back to GetValeurAssociationRubriqueVariableEtablissement with the DADSU name.
 * Several fiscal getters read state kept on the DSNPaie type itself, not on the DsnPaie instance.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Dossier;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Outils;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees
{
    /// <summary>
    /// Each instance serves one rubrique of the establishment block, and its value depends only on
    /// the two names resolved once in the constructor.
    /// </summary>
    [Serializable]
    public class DSNRubriqueDonneeEtablissement : DSNRubriqueDonneePaie
    {
        /// <summary>
        /// Payroll field name for this rubrique, or null when its number has no correspondence;
        /// null makes GetFromPaie defer entirely to the base class.
        /// </summary>
        private readonly string _nomDonneePaie;
        /// <summary>
        /// DADSU fixed-data name used by the final fallback in GetFromPaie; it stays null when the
        /// payroll name is missing or absent from AssociationsRubriqueVariable.
        /// </summary>
        private readonly string _nomDonneeDADSUFixe;

        #region Constantes
        // Nom donnée paie
        public const string Champ_Nic = "Etablissement_Nic";
        /// <summary>
        /// These payroll names are the keys GetFromPaie compares against _nomDonneePaie, so
        /// renaming one silently routes its rubrique to the generic fallback.
        /// </summary>
        public const string Champ_CodeAPE = "Etablissement_CodeAPE";
        public const string Champ_NumeroNatureVoie = "Etablissement_NumeroNatureVoie";
        public const string Champ_CodePostal = "Etablissement_CodePostal";
        public const string Champ_Localite = "Etablissement_Localite";
        public const string Champ_ComplementLocalisation = "Etablissement_ComplementLocalisation";
        public const string Champ_ServiceDistribution = "Etablissement_ServiceDistribution";
        public const string Champ_CodePays = "Etablissement_CodePays";
        public const string Champ_CodeDistributionEtranger = "Etablissement_CodeDistributionEtranger";
        public const string Champ_NatureJuridiquePublic = "Etablissement_NatureJuridiquePublic";
        public const string Champ_EffectifFinPeriode = "Etablissement_EffectifFinPeriode";
        public const string Champ_CodeDonneesFiscales = "Etablissement_CodeDonneesFiscales";
        public const string Champ_MontantDonneesFiscales = "Etablissement_MontantDonneesFiscales";
        public const string Champ_MotifNonAssujettissementTaxeApprentissage = "Etablissement_MotifNonAssujettissementTaxeApprentissage";
        public const string Champ_MillesimeRattachement = "Etablissement_MillesimeRattachement";
        public const string Champ_CodeConventionEtablissement = "Etablissement_CodeConvention";
        public const string Champ_OpcoEtablissement = "Etablissement_Opco";

        /// <summary>
        /// Matched only by the two bank getters, which return a value solely for the hiring event
        /// described there.
        /// </summary>
        public const string Champ_CoordonneeBancaireSpecifiqueBIC = "Etablissement_CoordonneesBancairesSpecBIC";
        public const string Champ_CoordonneeBancaireSpecifiqueIBAN = "Etablissement_CoordonneesBancairesSpecIBAN";

        // Nom donnée fixe DADSU
        public const string DadsuFixe_ETAB_HORAIRE_CONTRACTUEL = "ETAB_HORAIRE_CONTRACTUEL";
        /// <summary>
        /// DADSU fixed-data names are the values of AssociationsRubriqueVariable and are passed as
        /// the variable name to GetValeurAssociationRubriqueVariableEtablissement.
        /// </summary>
        public const string DadsuFixe_ETAB_TYPE_REMUNERATION_EXPATRIES = "TYPE_REMUNERATION_EXPATRIES";
        public const string DadsuFixe_ETAB_CATEGORIE_JURIDIQUE_PUBLIC = "CATEGORIE_JURIDIQUE_PUBLIC";
        public const string DadsuFixe_ETAB_NATURE_JURIDIQUE_PUBLIC = "NATURE_JURIDIQUE_PUBLIC";
        public const string DadsuFixe_NumLabelSpectacle = "NUMLABEL_SPECTACLE";
        public const string DadsuFixe_NumLicenceSpectacle = "NUMLICENCE_SPECTACLE";
        public const string DadsuFixe_StatutOrganisateurSpectacle = "STATUTORGANISATEUR_SPECTACLE";

        /// <summary>
        /// These three payroll names have no explicit branch in GetFromPaie, so they are served by
        /// the final fallback through their AssociationsRubriqueVariable entries.
        /// </summary>
        public const string Champ_QuotiteTravailEntreprise = "Etablissement_QuotiteTravailEntreprise";
        public const string Champ_RemunerationACExpat = "Etablissement_RemunerationACExpat";
        public const string Champ_CategorieJuridiquePublic = "Etablissement_CategorieJuridiquePublic";

        #endregion Constantes

        public DSNRubriqueDonneeEtablissement(RubriqueGroupe parent,
                                              SxxBase rubriqueCahierTechnique,
                                              DSNRubriqueCached rubriqueCached,
                                              UbiDate periodeRegularisation,
                                              RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
            : base(parent, rubriqueCahierTechnique, rubriqueCached, periodeRegularisation, rubriquesPeriodesRegularisation)
        {
            // TryGetValue leaves the out field null on a miss, which is the signal used by
            // GetFromPaie; the second lookup is skipped because a null key would throw in
            // Dictionary.
            DsnPaie.CorrespondancesEtablissementDSNPaie.TryGetValue(Numero, out _nomDonneePaie);
            if (_nomDonneePaie != null)
                AssociationsRubriqueVariable.TryGetValue(_nomDonneePaie, out _nomDonneeDADSUFixe);
        }

        #region Approche spécifique à l'identité dans le cas des bulletins locaux/multi-établissements

        /// <summary>
        /// Le SIRET d"un établissement est constitué du SIREN de l"établissement
        /// et du NIC d"établissement (qui appartient au SIRET).
        /// </summary>
        public static string GetSiret(DSNPaie dsnPaie)
        {
            // When SIREN is null only the NIC is returned, which may itself be null; when the NIC
            // alone is null, string concatenation treats it as empty and yields the bare SIREN.
            string siren = DSNRubriqueDonneeEntreprise.GetSiren(dsnPaie);
            string nic = _getNic(dsnPaie);
            if (siren == null)
                return nic;
            return siren + nic;
        }

        /// <summary>
        /// Le NIC d"un établissement
        /// </summary>
        private string _getNic()
        {
            return _getNic(DsnPaie);
        }

        /// <summary>
        /// Static so GetSiret can call it without an instance; returns null when DsnPaie has no
        /// current establishment.
        /// </summary>
        private static string _getNic(DSNPaie dsnPaie)
        {
            IEtablissement etablissement = dsnPaie.GetEtablissement();
            if (etablissement != null)
                return etablissement.Nic;
            return null;
        }

        /// <summary>
        /// Le code APE de l"établissement
        /// </summary>
        private string _getCodeAPE()
        {
            IEtablissement etablissement = DsnPaie.GetEtablissement();
            if (etablissement != null)
                return etablissement.CodeAPE;
            return null;
        }

        /// <summary>
        /// Le numéro/la nature de la voie de l"adresse de l"établissement
        /// </summary>
        private string _getNumeroNatureVoie()
        {
            // All address getters follow this pattern, passing the establishment address to a
            // DSNRubriqueDonneeAdresse helper that extracts one component.
            return DSNRubriqueDonneeAdresse.NumeroNatureVoie(DsnPaie.GetEtablissementAdresse());
        }

        /// <summary>
        /// Le code postal de l"adresse de l"établissement
        /// </summary>
        private string _getCodePostal()
        {
            return DSNRubriqueDonneeAdresse.CodePostal(DsnPaie.GetEtablissementAdresse());
        }

        /// <summary>
        /// La localité de l"adresse de l"établissement
        /// </summary>
        private string _getLocalite()
        {
            return DSNRubriqueDonneeAdresse.Localite(DsnPaie.GetEtablissementAdresse());
        }

        /// <summary>
        /// Le complément de localisation de l"adresse de l"établissement
        /// </summary>
        private string _getComplementLocalisation()
        {
            return DSNRubriqueDonneeAdresse.ComplementLocalisation(DsnPaie.GetEtablissementAdresse());
        }

        /// <summary>
        /// Le service de distribution de l"adresse de l"établissement
        /// </summary>
        private string _getServiceDistribution()
        {
            return DSNRubriqueDonneeAdresse.ServiceDistribution(DsnPaie.GetEtablissementAdresse());
        }

        /// <summary>
        /// Le code pays de l"adresse de l"établissement
        /// </summary>
        private string _getCodePays()
        {
            return DSNRubriqueDonneeAdresse.CodeIso2Pays(DsnPaie.GetEtablissementAdresse());
        }

        /// <summary>
        /// Le code de distribution pour l"étranger de l"adresse de l"établissement
        /// </summary>
        private string _getCodeDistributionEtranger()
        {
            return DSNRubriqueDonneeAdresse.CodeDistributionEtranger(DsnPaie.GetEtablissementAdresse());
        }

        /// <summary>
        /// Nature juridique de l"établissement si publique (état, hôpital, département, commune, etc.)
        /// </summary>
        private string _getNatureJuridiquePublic()
        {
            // The value comes from the establishment's variable association at FinPeriode; for the
            // Chorus_1 cahier version the value "03" is dropped and null is returned instead.
            var natureJuridiquePublic = GetValeurAssociationRubriqueVariableEtablissement(DsnPaie, FinPeriode, DadsuFixe_ETAB_NATURE_JURIDIQUE_PUBLIC, this);
            if ((DsnPaie.VersionDSN == VersionDSN_Cahier.Chorus_1) && natureJuridiquePublic == "03")
                natureJuridiquePublic = null;
            return natureJuridiquePublic;
        }

        private string _getEffectifFinPeriode()
        {

            // A nil declaration, or a replacement of a nil original, reports a headcount of "0"
            // without scanning any contract.
            if (DSNPaieHelper.EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant(DsnPaie.DSNStockee, DsnPaie.MainManager))
                return ("0");

            IEtablissement etabEncours = DsnPaie.GetEtablissement();
            Guid idSalarieDadsu = Guid.Empty;

            // The loop below visits every contract present at FinPeriode and adds the qualifying
            // employees of the current establishment to DsnPaie's headcount list.
            UbiList<ISalarieContratTravailDSN> salarieContrats = PaieQueriesHelper.GetSalarieContratsTravailDSNPresentAtDate(FinPeriode, DsnPaie.MainManager);

            foreach (var salarieContratTrav in salarieContrats)
            {
                // The id of the last examined contract is kept, so consecutive contracts of the
                // same DADSU employee are checked once and later ones are skipped.
                if (salarieContratTrav.IdSalarieDADSU != idSalarieDadsu)
                {
                    var salarieDadsu = DsnPaie.MainManager.DeclarationDADSUManager.GetSalarieDADSUByPK(salarieContratTrav.IdSalarieDADSU);

                    if (salarieDadsu != null)
                    {
                        var salarie = salarieDadsu.Salarie;
                        if (salarie != null)
                        {

                            var poste = salarie.SalariePoste;
                            if (poste != null)
                            {
                                // The establishment is read as of FinPeriode, with the post's
                                // current IdEtablissement as the default, so an employee who moved
                                // is counted where they were at period end.
                                var idEtablissement = (Guid?)GetFromPaieAtDate(poste, CstSalariePoste.IdEtablissement, FinPeriode, poste.IdEtablissement); ;

                                if (idEtablissement == etabEncours.InstanceId)
                                {
                                    // The contract helpers below receive only DsnPaie and a date,
                                    // so the employee must be set on DsnPaie first; the matching
                                    // release afterwards keeps the next iteration from reading
                                    // stale data.
                                    DsnPaie.InitSalarieEnCoursPourEtablissementEffectifFinPeriode(salarie, poste, salarieDadsu);
                                    // Apprentices, trainees and other contract natures are
                                    // excluded; only ordinary employment contracts go on to the
                                    // next filters.
                                    if (!DSNRubriqueDonneeContratTravail.EstContratApprentiAtDate(DsnPaie, FinPeriode) &&
                                        !DSNRubriqueDonneeContratTravail.EstContratStagiaireAtDate(DsnPaie, FinPeriode) &&
                                        !DSNRubriqueDonneeContratTravail.EstContratAutreNatureAtDate(DsnPaie, FinPeriode))              // contrat de travail
                                    {
                                        string complementPCS = DSNRubriqueDonneeContratTravail.GetComplementPCS_ESEAtDate(DsnPaie, FinPeriode);
                                        if (complementPCS != "07" )                                                                     // pas agent administration territoriale
                                        {
                                            string detacheExpatrie = DSNRubriqueDonneeContratTravail.GetDetacheExpatrieAtDate(DsnPaie, FinPeriode);               // salarie detache expatrie  
                                            if (detacheExpatrie != "01")
                                            {
                                                // The employee code is added to DsnPaie's list; the
                                                // count read at the end is taken from DsnPaie, not
                                                // from a local counter.
                                                DsnPaie.AddSalariePourCalculEffectifFinPeriode(salarie.Code);
                                            }
                                        }
                                    }
                                    // Released even when a filter excluded the employee, so every
                                    // Init call inside the establishment match is paired with a
                                    // release.
                                    DsnPaie.LibereSalarieEnCoursPourEtablissementEffectifFinPeriode();
                                }
                            }
                        }
                    }
                    // Updated even when the DADSU employee or their post was not found, so their
                    // remaining consecutive contracts are also skipped.
                    idSalarieDadsu = salarieContratTrav.IdSalarieDADSU;
                }
            }
            // The count is formatted through the base class, like any other rubrique value.
            return base.FormatValue(DsnPaie.GetEffectifFinPeriode().ToString());
        }


        /// <summary>
        /// Indique si l'établissement n'est pas assujetti à la taxe de l'apprentissage,
        /// auquel cas le code de donnée fiscale à générer est le code concerné + 1.
        /// </summary>
        private bool CodeNonAssujetti()
        {
            // All conditions must hold: the flag is explicitly false, a code is in progress, that
            // code is neither "011" nor "012", the amount is exactly zero, and the code is not a
            // salary-tax base code handled by DSNHelperDonneesFiscales.
            return DsnPaie.EstAssujettiFiscal001003007013 == false &&
                   !string.IsNullOrEmpty(DSNPaie.CodeDonneesFiscalesEnCours) &&
                   DSNPaie.CodeDonneesFiscalesEnCours != "011" &&
                   DSNPaie.CodeDonneesFiscalesEnCours != "012" &&
                   DSNPaie.MontantDonneesFiscalesEnCours == decimal.Zero &&
                   !DSNHelperDonneesFiscales.EstCodeAssieteTaxeSurSalaireTauxUnDeuxOuTrois(DSNPaie.CodeDonneesFiscalesEnCours);
        }

        private string GetCodeDonneesFiscales()
        {
            // Amount added to the fiscal code when CodeNonAssujetti applies.
            const int caseACompleter = 1;
            if (CodeNonAssujetti())
            {     
                // The in-progress code is read as a number, so for example "013" read as 13
                // becomes 14.
                decimal? codeNonAssujettCalcule = StringToDecimal(DSNPaie.CodeDonneesFiscalesEnCours) + caseACompleter;
                // "00" is prepended and three characters are kept, starting at the number's length
                // minus one, giving a zero-padded three-digit code: 14 gives "0014" then
                // Substring(1, 3) yields "014", while 3 gives "003" starting at 0.
                return ("00" + codeNonAssujettCalcule.ToString()).Substring(codeNonAssujettCalcule.ToString().Length - 1, 3);
            }
            return DSNPaie.CodeDonneesFiscalesEnCours;
        }

        private string GetMontantDonneesFiscales()
        {
            // The code is recomputed to decide presence, so the amount is emitted, with two
            // decimals, exactly when a code is emitted, including the adjusted non-liable code.
            return string.IsNullOrEmpty(GetCodeDonneesFiscales()) ? null : DADSUDecimalHelper.DecimalToString(DSNPaie.MontantDonneesFiscalesEnCours, 2);
        }

        private string GetMotifNonAssujettissement()
        {
            string code = GetCodeDonneesFiscales();
            // The reason is fetched from the "MOTIF_NONASSUJETTI" variable only when the emitted
            // code contains "002", which after the +1 adjustment can come from an in-progress
            // "001".
            return (!string.IsNullOrEmpty(code) && code.Contains("002")) ? GetValeurAssociationRubriqueVariableEtablissement(DsnPaie, FinPeriode, "MOTIF_NONASSUJETTI", this) : null;
        }

        private string GetMillesimeRattachement()
        {
            // The year of the end of the fiscal data takes priority; the stored declaration's date
            // year is used only when a fiscal code is in progress.
            if (DsnPaie != null && DsnPaie.FinDonneesFiscales != null)
            {
                return DsnPaie.FinDonneesFiscales.Year.ToString();
            }
            else if ((!string.IsNullOrEmpty(DSNPaie.CodeDonneesFiscalesEnCours)) && DsnPaie != null && DsnPaie.DSNStockee != null && DsnPaie.DSNStockee.Date != null)
            {
                // Reached only when FinDonneesFiscales is null; with no fiscal code, no stored
                // declaration or no date, null is returned.
                return DsnPaie.DSNStockee.Date.Year.ToString();
            }
            else
            {
                return null;
            }
        }

        private string GetCodeConventionEtablissement()
        {
            return GetValeurAssociationRubriqueVariableEtablissement(DsnPaie, FinPeriode, "CODECONVENTION", this);
        }

        private string GetOpcoEtablissement()
        {
            return GetValeurAssociationRubriqueVariableEtablissement(DsnPaie, FinPeriode, "OPCO", this);
        }

        private string GetCodeCoordonneBancaireSpecifiqueBIC()
        {
            // Both conditions, and the parent nature check below, must pass; otherwise the BIC is
            // null and the rubrique is left empty.
            if (DsnPaie.DsnStockeeAmorcageDonneesVariables != null && DsnPaie.NatureEvenementDeclencheur == NatureAmorcageDonneesDSN.EmbaucheEffective)
                if (Parent.RubriqueNature?.Valeur == "01") //La nature doit être "Embauche"
            {
                // The bank identity registered for ASP payments on the current establishment is
                // looked up first, then resolved through DsnPaie; a miss at either step yields
                // null.
                var idBanqueProvider = DsnPaie.MainManager.DeclarationDSNManager.GetIdentiteBancaireSpecifiqueByType(TypePaiementDSN.PaiementASP, DsnPaie.EtablissementEnCours);
                if (idBanqueProvider != null)
                {
                    var banque = DsnPaie.GetIdentiteBancaire(idBanqueProvider);
                    if (banque != null) return banque.CodeBIC;
                }
            }
            return null;
        }

        private string GetCodeCoordonneBancaireSpecifiqueIBAN()
        {
            // Same gating and lookup as the BIC getter, but the stored IBAN is returned.
            if (DsnPaie.DsnStockeeAmorcageDonneesVariables != null && DsnPaie.NatureEvenementDeclencheur == NatureAmorcageDonneesDSN.EmbaucheEffective)
                if (Parent.RubriqueNature?.Valeur == "01") //La nature doit être "Embauche"
                {
                    var idBanqueProvider = DsnPaie.MainManager.DeclarationDSNManager.GetIdentiteBancaireSpecifiqueByType(TypePaiementDSN.PaiementASP, DsnPaie.EtablissementEnCours);
                    if (idBanqueProvider != null)
                    {
                        var banque = DsnPaie.GetIdentiteBancaire(idBanqueProvider);
                        if (banque != null) return banque.IBANStocke;
                    }
                }
            return null;
        }

        /// <summary>
        /// Associations nom donnée paie/nom donnée fixe DADSU
        /// </summary>
        public static Dictionary<string, string> AssociationsRubriqueVariable
        {
            get
            {
                // Every read takes the lock, so concurrent first calls build the table once; later
                // callers get the same shared dictionary instance.
                lock (_valueLock.SyncRoot)
                {
                    // The table is filled on first access, which in practice happens the first
                    // time the constructor finds a payroll name.
                    if(_associationsRubriqueVariable == null)
                    {
                        _associationsRubriqueVariable = new Dictionary<string, string>();

                        _associationsRubriqueVariable.Add(Champ_QuotiteTravailEntreprise, DadsuFixe_ETAB_HORAIRE_CONTRACTUEL);
                        _associationsRubriqueVariable.Add(Champ_RemunerationACExpat, DadsuFixe_ETAB_TYPE_REMUNERATION_EXPATRIES);
                        _associationsRubriqueVariable.Add(Champ_CategorieJuridiquePublic, DadsuFixe_ETAB_CATEGORIE_JURIDIQUE_PUBLIC);
                        _associationsRubriqueVariable.Add(Champ_NatureJuridiquePublic, DadsuFixe_ETAB_NATURE_JURIDIQUE_PUBLIC);
                        _associationsRubriqueVariable.Add(Champ_CodeConventionEtablissement, "CODECONVENTION");
                        _associationsRubriqueVariable.Add(Champ_OpcoEtablissement, "OPCO");
                        _associationsRubriqueVariable.Add(Champ_MotifNonAssujettissementTaxeApprentissage, "MOTIF_NONASSUJETTI");

                        // These contract-level payroll names share the establishment table, so
                        // their values are also resolved through the establishment-level variable
                        // association.
                        _associationsRubriqueVariable.Add("ContratTravail_NumLabelSpectacle", DadsuFixe_NumLabelSpectacle );
                        _associationsRubriqueVariable.Add("ContratTravail_NumLicenceSpectacle", DadsuFixe_NumLicenceSpectacle );
                        _associationsRubriqueVariable.Add("ContratTravail_StatutOrganisateurSpectacle", DadsuFixe_StatutOrganisateurSpectacle);
                    }
                    return _associationsRubriqueVariable;
                }
            }
        }


        #endregion

        protected override string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
        {
            // With no payroll name the base class decides both the value and valeurFinale.
            if (_nomDonneePaie == null)
            {
                return base.GetFromPaie(objetPaie, out valeurFinale);
            }
            // Every value computed here is reported as non-final.
            valeurFinale = false;

            if (_nomDonneePaie == Champ_Nic)
                return this._getNic();

            if (_nomDonneePaie == Champ_CodeAPE)
                return this._getCodeAPE();

            if (_nomDonneePaie == Champ_NumeroNatureVoie)
                return this._getNumeroNatureVoie();

            if (_nomDonneePaie == Champ_CodePostal)
                return this._getCodePostal();
            
            if (_nomDonneePaie == Champ_Localite)
                return this._getLocalite();

            if (_nomDonneePaie == Champ_ComplementLocalisation)
                return this._getComplementLocalisation();

            if (_nomDonneePaie == Champ_ServiceDistribution)
                return this._getServiceDistribution();

            if (_nomDonneePaie == Champ_CodePays)
                return this._getCodePays();

            if (_nomDonneePaie == Champ_CodeDistributionEtranger)
                return this._getCodeDistributionEtranger();
            
            if (_nomDonneePaie == Champ_NatureJuridiquePublic)
                return this._getNatureJuridiquePublic();

            if(_nomDonneePaie == Champ_EffectifFinPeriode)
                return this._getEffectifFinPeriode();

            if (_nomDonneePaie == Champ_CodeDonneesFiscales)
                return GetCodeDonneesFiscales();

            if (_nomDonneePaie == Champ_MotifNonAssujettissementTaxeApprentissage)
                return GetMotifNonAssujettissement();

            if(_nomDonneePaie == Champ_MontantDonneesFiscales)
                return GetMontantDonneesFiscales();

            if(_nomDonneePaie == Champ_MillesimeRattachement)
                return GetMillesimeRattachement();

            if (_nomDonneePaie == Champ_CodeConventionEtablissement)
                return GetCodeConventionEtablissement();

            if (_nomDonneePaie == Champ_CoordonneeBancaireSpecifiqueBIC)
                return GetCodeCoordonneBancaireSpecifiqueBIC();

            if (_nomDonneePaie == Champ_CoordonneeBancaireSpecifiqueIBAN)
                return GetCodeCoordonneBancaireSpecifiqueIBAN();

            if (_nomDonneePaie == Champ_OpcoEtablissement)
                return GetOpcoEtablissement();

            // Payroll names without a dedicated getter use their DADSU fixed-data name; when no
            // association exists that name is null.
            return GetValeurAssociationRubriqueVariableEtablissement(DsnPaie, FinPeriode, _nomDonneeDADSUFixe, this);

        }

        /// <summary>
        /// Guards creation of _associationsRubriqueVariable, which is shared by all instances.
        /// </summary>
        private static readonly UbiLock _valueLock = new UbiLock();
        /// <summary>
        /// Null until the first AssociationsRubriqueVariable read; after that it is never replaced.
        /// </summary>
        private static Dictionary<string, string> _associationsRubriqueVariable = null;
    }
}
