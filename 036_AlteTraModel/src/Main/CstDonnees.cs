namespace AlteTra.Model.Main
{
	/// <summary>
	/// Gère les objets constants de l'application paie
	/// </summary>
	public class CstDonnees
	{
		/// <summary>
		/// Each field holds one group of constant names loaded from CstDonnees.xml; the fields are
		/// public and mutable, so any caller can replace a whole group on the shared instance.
		/// </summary>
		public CstModuleScript ModuleScript;
		public CstThemeVariable ThemeVariable;
		public CstThemeCompteur ThemeCompteur;
		public CstThemeEtat ThemeEtat;
		public CstGroupeVariable GroupeVariable;
		public CstCumul Cumul;
		public CstVariable Variable;
		public CstCompteur Compteur;
		public CstContrat Contrat;
		public CstScriptDadsu ScriptDadsu;
		public CstDsij Dsij;
		public CstScriptFillonTepa ScriptFillonTepa;
		public CstLogiciel Logiciel;
		public CstGenerationDUCS GenerationDUCS;
		public CstScriptRecapitulatifSalaries ScriptRecapitulatifSalaries;
		public CstScriptCourrierDIF ScriptCourrierDIF;
		public CstScriptProvisionsCP ScriptProvisionsCP;

		/// <summary>
		/// Constructeur privé pour contrôler la création de cette classe
		/// </summary>
		private CstDonnees()
		{
			// Every group is created before loading so that LoadResources receives non-null
			// objects to fill; a group left out of this list keeps null in all its properties.
			this.ModuleScript = new CstModuleScript();
		    ThemeVariable = new CstThemeVariable();		    
		    ThemeCompteur = new CstThemeCompteur();
			ThemeEtat = new CstThemeEtat();
		    GroupeVariable = new CstGroupeVariable();
		    Cumul = new CstCumul();
		    Variable = new CstVariable();
		    Compteur = new CstCompteur();
		    Contrat = new CstContrat();

			ScriptDadsu = new CstScriptDadsu();
			Dsij = new CstDsij();
			ScriptFillonTepa = new CstScriptFillonTepa();
            Logiciel = new CstLogiciel();
            GenerationDUCS = new CstGenerationDUCS();
		    ScriptRecapitulatifSalaries = new CstScriptRecapitulatifSalaries();
            ScriptCourrierDIF = new CstScriptCourrierDIF();
            ScriptProvisionsCP = new CstScriptProvisionsCP();

			// The array order has no effect on the shown code, but every group added as a field
			// must also be added here, or its values are never read from CstDonnees.xml.
			AlteTra.Model.Parametres.LectureParametresHelper.LoadResources(new object[]
			{
			    this.ModuleScript,
			    ThemeVariable,
                ThemeCompteur,
                ThemeEtat,
			    GroupeVariable,
			    Cumul,
			    Variable,
			    Compteur,
			    Contrat,

			    ScriptDadsu,
			    Dsij,
			    ScriptFillonTepa,
                Logiciel,
                GenerationDUCS,
                ScriptRecapitulatifSalaries,
                ScriptCourrierDIF,
                ScriptProvisionsCP
			}, "CstDonnees.xml");
		}

		/// <summary>
		/// Instance unique de la classe CstDonnees
		/// </summary>
		public static readonly CstDonnees Instance = new CstDonnees();

		#region Classes internes
		/// <summary>
		/// Script names used to look up the legal, Assedic, variables, DADSU and DUCS modules;
		/// values come only from the settings file.
		/// </summary>
		public class CstModuleScript
		{
			public string ScriptLegal { get; set; }
			public string ScriptAssedic { get; set; }
			public string ScriptVariables { get; set; }
			public string ScriptDadsu { get; set;  }
			public string ScriptDUCS { get; set; } 
		} 

		/// <summary>
		/// Gère les constantes des thèmes de variables utilisées dans l'application AMBOISE
		/// </summary>
		public class CstThemeVariable
		{
		    /// <summary>
		    /// Property names must match the entries in CstDonnees.xml for the loader to fill them;
		    /// renaming a property here without renaming the entry leaves it null.
		    /// </summary>
		    public string NatureInformation { get; set; }
		    /// <summary>
		    /// flexi life cycle
            /// renommée le 12/01/2018
		    /// </summary>
		    public string Salarie_Paie { get; set; }
			/// <summary>
			/// These theme names are looked up by exact string, so a typo in the settings file
			/// makes the theme unreachable without any error at load time.
			/// </summary>
			public string ParametresEtablissement { get; set; }
			public string ParametresSociete { get; set; }
			public string Salaire { get; set; }


			/* flexi life cycle
			 * Renommée le 23/03/2018 puisque flexi front HTML5 Optim-One
			 */
		    public string Front_Bulletin_Elements { get; set; }
            /// <summary>
            /// The Front_ names identify screen themes of the HTML5 front; keep them aligned with
            /// the keys the front sends.
            /// </summary>
            public string Front_Bulletin_GrilleElements { get; set; }
			public string Front_Bulletin_Elements_Sortie { get; set; }
			public string Front_Bulletin_Elements_AED { get; set; }
			public string Front_Parametres_Salarie_Entree { get; set; }
			public string Front_Parametres_Salarie_Sortie { get; set; }
			/// <summary>
			/// Renommé le 23/03/2018 en flexi front HTML5 Optim-One, c'était Front_ParametresSalarie_Formulaire
			/// </summary>
			public string Front_Parametres_Salarie_Formulaire { get; set; }
			/// <summary>
			/// Renommé le 23/03/2018 en flexi front HTML5 Optim-One, c'était Front_ParametresSociete_Initialisation
			/// </summary>
			public string Front_Parametres_Societe_Initialisation { get; set; }
			/// <summary>
			/// Renommé le 23/03/2018 en flexi front HTML5 Optim-One, c'était Front_ParametresSociete_Formulaire
			/// </summary>
			public string Front_Parametres_Societe_Formulaire { get; set; }
			/// <summary>
			/// Added alongside the renamed company form themes and follows the same Front_ naming
			/// pattern.
			/// </summary>
			public string Front_RetraitesApprenti_Societe_Formulaire { get; set; }
		}

		/*
		 * flexi life cycle (#218430)
		 */
		public class CstThemeCompteur
		{
            /// <summary>
            /// Counter theme names; their values are read from the settings file like every other
            /// group.
            /// </summary>
            public string CompteursBackOfficeSalarie { get; set; }
            public string RepriseCongesPayesSalarie { get; set; }
		}

		/*
		 * flexi life cycle (#218430)
		 */
        public class CstThemeEtat
		{
			/// <summary>
			/// State theme used for the final pay settlement screen.
			/// </summary>
			public string Front_Salarie_SoldeDeToutCompte { get; set; }
		}

		public class CstGroupeVariable
		{
			/// <summary>
			/// Variable group name for employment data.
			/// </summary>
			public string Emploi { get; set; }
		}
		/// <summary>
		/// Gère les variables de types contrats
		/// </summary>
		public class CstContrat
		{
			/// <summary>
			/// Gère le contrat CDI
			/// </summary>
			public string Cdi { get; set; }

			/// <summary>
			/// Gère le contrat CDD
			/// </summary>
			public string Cdd { get; set; }
		}
		/// <summary>
		/// Gère les constantes de noms des noms des cumuls
		/// </summary>
		public class CstCumul
		{
			/// <summary>
			/// Cumul names are keys into the payroll totals; an empty or wrong value makes lookups
			/// return nothing rather than fail.
			/// </summary>
			public string NetAPayer { get; set; }

			/// <summary>
			/// Kept separate from NetAPayer because the amount before income tax and the amount
			/// after it are two different cumuls.
			/// </summary>
			public string NetAPayerAvantImpot { get; set; }
			
			/// <summary>
			/// Gère le cumul SalaireBrut
			/// </summary>
			public string Brut { get; set; }

			/// <summary>
			/// Gère le cumul ChargesSalariesTotales
			/// </summary>
			public string ChargesSalariales { get; set; }

			/// <summary>
			/// Gère le cumul ChargesPatronalesTotales
			/// </summary>
			public string ChargesPatronales { get; set; }

			/// <summary>
			/// Gère le cumul AvantagesNature
			/// </summary>
			public string AvantagesNature { get; set; }

			/// <summary>
			/// Gère le cumul salaire net imposable
			/// </summary>
			public string NetImposable { get; set; }

			/// <summary>
			/// Gère le cumul salaire HeuresSupplémentaires
			/// </summary>
			public string HeuresSupplementaires { get; set; }

            /// <summary>
            /// Gère le cumul congés payés
            /// </summary>
            public string BrutConges { get; set; }

			/// <summary>
			/// Gère le cumul de la valeur "Valeur"
			/// </summary>
			public string Valeur { get; set; }

			/// <summary>
			/// Gère le cumul allègements fiscaux
			/// </summary>
			public string TotalAllegement { get; set; }

			/// <summary>
			/// Gère le total des charges fiscales
			/// </summary>
			public string TotalChargesFiscales { get; set; }

		    /// <summary>
		    /// Cumul du pas du bulletin
		    /// </summary>
		    public string PasBulletin { get; set; }
		}
		/// <summary>
		/// Gère les constantes de noms des variables utilisées dans l'application AMBOISE
		/// </summary>
		public class CstVariable
		{
			/// <summary>
			/// Gère la variable plafond sécu
			/// </summary>
			public string PlafondSS { get; set; }

			/// <summary>
			/// Gère la variable des heures réellement travaillées
			/// </summary>
			public string HeuresTravaillees { get; set; }

			/// <summary>
			/// Gère la variable des heures normales
			/// </summary>
			public string HeuresNormales { get; set; }

			/// <summary>
			/// Gère la variable des heures supplémentaires
			/// </summary>
			public string HeuresSupplementaires { get; set; }

			/// <summary>
			/// Gère la variable sur l'horaire du salarié
			/// </summary>
			public string HoraireSalarie { get; set; }

            /// <summary>
            /// Gère l'échelon du salarié
            /// </summary>
            public string SalarieEchelon { get; set; }

            /// <summary>
            /// Gère le niveau du salarié
            /// </summary>
            public string SalarieNiveau { get; set; }

            /// <summary>
            /// Gère l'indice du salarié
            /// </summary>
            public string SalarieIndice { get; set; }

            /// <summary>
            /// Gère le coefficient du salarié
            /// </summary>
            public string SalarieCoefficient { get; set; }

			/// <summary>
			/// Gère la zone commentaire_bulletin1
			/// </summary>
			public string CommentaireBulletin1 { get; set; }

			/// <summary>
			/// Gère la zone commentaire_bulletin2
			/// </summary>
			public string CommentaireBulletin2 { get; set; }

			/// <summary>
			/// Gère la zone commentaire_bulletin3
			/// </summary>
			public string CommentaireBulletin3 { get; set; }

			/// <summary>
			/// Gère la zone commentaire_bulletin4
			/// </summary>
			public string CommentaireBulletin4 { get; set; }

			/// <summary>
			/// Gère la zone entete_bulletin1
			/// </summary>
			public string EnteteBulletin1 { get; set; }

			/// <summary>
			/// Gère la zone entete_bulletin2
			/// </summary>
			public string EnteteBulletin2 { get; set; }

			/// <summary>
			/// Gère la zone entete_bulletin3
			/// </summary>
			public string EnteteBulletin3 { get; set; }

			/// <summary>
			/// Gère la zone entete_bulletin4
			/// </summary>
			public string EnteteBulletin4 { get; set; }

			/// <summary>
			/// Gère la zone entete_bulletin5
			/// </summary>
			public string EnteteBulletin5 { get; set; }

			/// <summary>
			/// Gère la zone entete_bulletin6
			/// </summary>
			public string EnteteBulletin6 { get; set; }

			/// <summary>
			/// Gère la zone entete_bulletin7
			/// </summary>
			public string EnteteBulletin7 { get; set; }

			/// <summary>
			/// Gère la zone entete_bulletin8
			/// </summary>
			public string EnteteBulletin8 { get; set; }

			/// <summary>
			/// Gère la valeur 1 de la zone entete_bulletin1
			/// </summary>
			public string EnteteBulletinValeur1 { get; set; }

			/// <summary>
			/// Gère la valeur 2 de la zone entete_bulletin2
			/// </summary>
			public string EnteteBulletinValeur2 { get; set; }

			/// <summary>
			/// Gère la valeur 3 de la zone entete_bulletin3
			/// </summary>
			public string EnteteBulletinValeur3 { get; set; }

			/// <summary>
			/// Gère la valeur 4 de la zone entete_bulletin4
			/// </summary>
			public string EnteteBulletinValeur4 { get; set; }

			/// <summary>
			/// Gère la valeur 5 de la zone entete_bulletin5
			/// </summary>
			public string EnteteBulletinValeur5 { get; set; }

			/// <summary>
			/// Gère la valeur 6 de la zone entete_bulletin6
			/// </summary>
			public string EnteteBulletinValeur6 { get; set; }

			/// <summary>
			/// Gère la valeur 7 de la zone entete_bulletin7
			/// </summary>
			public string EnteteBulletinValeur7 { get; set; }

			/// <summary>
			/// Gère la valeur 8 de la zone entete_bulletin8
			/// </summary>
			public string EnteteBulletinValeur8 { get; set; }

			/// <summary>
			/// CPF top-up variable names: compulsory, supplementary and complementary
			/// contributions.
			/// </summary>
			public string CpfAbondObliga { get; set; }

			public string CpfAbondSuppl { get; set; }

			public string CpfAbondComp { get; set; }

			/// <summary>
			/// Event nature codes; the suffixes are kept exactly as they appear in the settings
			/// file and must not be renamed.
			/// </summary>
			public string NatureEvenement_MA { get; set; }

			public string NatureEvenement_MAT { get; set; }

			public string NatureEvenement_PAT { get; set; }

			public string NatureEvenement_ATJ { get; set; }

			public string NatureEvenement_MAP { get; set; }

			public string NatureEvenement_ATV { get; set; }

            /// <summary>
            /// Gère le Net à payer souhaité AVANT l'impôt
            /// </summary>
            public string NetAPayerSouhaiteAvantImpot { get; set; }
		}

		/// <summary>
		/// Gère les constantes de compteurs
		/// </summary>
		public class CstCompteur
		{
			/// <summary>
			/// Gère le compteur des congés payés
			/// </summary>
			public string CongesPayes { get; set; }

		    /// <summary>
		    /// Acquired and taken-in-days values of leave counters.
		    /// </summary>
		    public string ValeurAcquise { get; set; }
			public string ValeurPriseJours { get; set; }

			/// <summary>
			/// Each name below identifies one leave or rest counter.
			/// </summary>
			public string Fractionnement { get; set; }
		    public string Anciennete { get; set; }
		    public string Mariage { get; set; }
		    public string Naissance { get; set; }
		    public string Deces { get; set; }
		    public string Rtt { get; set; }
		    public string RttEmployeur { get; set; }
		    public string ReposComp { get; set; }
		    public string ReposComRempl { get; set; }
		    public string Dif { get; set; }
            /// <summary>
            /// Counter for days worked beyond the 218-day flat-rate threshold.
            /// </summary>
            public string JoursSup218 { get; set; }

            /// <summary>
            /// Nombre de samedi dans le mois
            /// </summary>
            public string NombreSamedi { get; set; }
		}
		/// <summary>
		/// Gère les constantes de scripts d'edi de dadsu
		/// </summary>
		public class CstScriptDadsu
		{
			/// <summary>
			/// Gère l'assujetissement à la taxe sur les salaires
			/// </summary>
			public string AssujettissementTaxeSalaire { get; set; }

			/// <summary>
			/// Gère le cumul TTS globale
			/// </summary>
			public string DadsUTSSGlobale { get; set; }

			/// <summary>
			/// Gère le cumul heures travaillées
			/// </summary>
			public string DadsUHeuresTravaillees { get; set; }

			/// <summary>
			/// Gère le CSG declaré Udis pour le salarie
			/// </summary>
			public string DadsUCSG { get; set; }

			/// <summary>
			/// Gère le total déclaré Udis pour le salarie
			/// </summary>
			public string DadsUTotalite { get; set; }

			/// <summary>
			/// Gère le cumul du plafond
			/// </summary>
			public string DadsUPlafond { get; set; }

			/// <summary>
			/// Gère le cumul des cadres pour le salarie
			/// </summary>
			public string DadsUExoCasPart { get; set; }

			/// <summary>
			/// Gère le cumul Base brute fiscale
			/// </summary>
			public string DadsUBaseBruteFiscale { get; set; }

			/// <summary>
			/// Gère le cumul de la rémunération nette
			/// </summary>
			public string DadsURemunerationNette { get; set; }

			/// <summary>
			/// Gère le cumul des avantages en nature
			/// </summary>
			public string DadsUAvantagesNature { get; set; }

			/// <summary>
			/// Gère le cumul des frais professionnels
			/// </summary>
			public string DadsUFraisProfessionnels { get; set; }

			/// <summary>
			/// Gère le cumul du montant 1 du bloc 110
			/// </summary>
			public string DadsUExo1 { get; set; }

			/// <summary>
			/// Gère le cumul du montant 2 du bloc 110
			/// </summary>
			public string DadsUExo2 { get; set; }

			/// <summary>
			/// Gère le cumul assiette Accident travail
			/// </summary>
			public string DadsUAT { get; set; }

			/// <summary>
			/// Gère le total de la taxe assise sur les salaires
			/// </summary>
			public string DadsUTSSTotal { get; set; }

			/// <summary>
			/// Gère le cumul TTS 1 taux normale (hors Alsace-Moselle)
			/// </summary>
			public string DadsUTSS1Taux { get; set; }

			/// <summary>
			/// Gère le cumul TTS 2ème taux pour alsace moselle
			/// </summary>
			public string DadsUTSS2Taux { get; set; }
		}

		/// <summary>
		/// Gère les constantes de scripts DSIJ
		/// </summary>
		public class CstDsij
		{
			/// <summary>
			/// Gère le cumul du montant pour maladie
			/// </summary>
			public string Salaire_Maladie { get; internal set; }

			/// <summary>
			/// Gère le cumul du montant pour maternité
			/// </summary>
			public string Salaire_Maternite { get; internal set; }

			/// <summary>
			/// Gère le cumul du montant pour AT
			/// </summary>
			public string Salaire_AT { get; internal set; }

			/// <summary>
			/// Gère le cumul des avantages
			/// </summary>
			public string Avantages { get; internal set; }

			/// <summary>
			/// Gère le cumul des gratifications
			/// </summary>
			public string Gratifications { get; internal set; }

			/// <summary>
			/// Gère le montant des cotisations pour le champ 152 et 158
			/// </summary>
			public string Cotisations { get; internal set; }

			/// <summary>
			/// Gère le cumul du montant des indemnités ou frais professionnels
			/// </summary>
			public string FraisProfessionnels { get; internal set; }

			/// <summary>
			/// Gère le cumul du montant des déductions
			/// </summary>
			public string Deductions { get; internal set; }
            
			/// <summary>
			/// Gère le cumul du montant du rappel pour maladie
			/// </summary>
			public string Rappel_Maladie { get; internal set; }
            
			/// <summary>
			/// Gère le cumul du montant du rappel pour AT
			/// </summary>
			public string Rappel_AT { get; internal set; }

			/// <summary>
			/// Cotisations du rappel AT hors CSG
			/// </summary>
			public string Rappel_AT_Cotisations_HorsCSG { get; internal set; }

			/// <summary>
			/// Cotisations du rappel AT CSG
			/// </summary>
			public string Rappel_AT_Cotisations_CSG { get; internal set; }

			/// <summary>
			/// Gère le cumul du montant du salaire rétabli pour maladie
			/// </summary>
			public string SalaireRetabli_Maladie { get; internal set; }

			/// <summary>
			/// Gère le cumul du montant du salaire rétabli pour maternité
			/// </summary>
			public string SalaireRetabli_Maternite { get; internal set; }

			/// <summary>
			/// Actual and theoretical working time, both reported in the DSIJ.
			/// </summary>
			public string TpsTravailReel { get; internal set; }

			public string TpsTravailTheorique { get; internal set; }

			/// <summary>
			/// Gère le cumul du montant du brut perdu du ticket restaurant pour maternité
			/// </summary>
			public string BrutPerdu { get; internal set; }

			/// <summary>
			/// Cotisations d'interruption de travail pour les champ 156 et 157 hors CSG
			/// </summary>
			public string Interruption_Cotisations_HorsCSG { get; internal set; }

			/// <summary>
			/// Cotisations d'interruption de travail pour les champ 156 et 157 CSG
			/// </summary>
			public string Interruption_Cotisations_CSG { get; internal set; }

			/// <summary>
			/// Gère le cumul du nombre d'heures travaillées
			/// </summary>
			public string HeuresTravaillees { get; internal set; }

			/// <summary>
			/// Gère le cumul du justificatif pour la déduction "Assiette expert" dans le champ 153
			/// </summary>
			public string Justificatif_Cotisations { get; internal set; }
		}

		/// <summary>
		/// Gère les scripts Fillon, et TEPA
		/// </summary>
		public class CstScriptFillonTepa
		{
			/// <summary>
			/// Constant names used by the Fillon and TEPA scripts: paid amounts and counts of
			/// overtime and additional hours by rate.
			/// </summary>
			public string Remuneration { get; set; }
			public string NbHS { get; set; }
			public string MontantHS { get; set; }
			public string NbHC { get; set; }
			public string MontantHC { get; set; }
			public string CoefficientFillon { get; set; }
			public string MontantFillon { get; set; }
			public string NbHSMensualisees { get; set; }
			public string MontantHSMensualisees { get; set; }
			public string NbHSPonctuelles { get; set; }
			public string MontantHSPonctuelles { get; set; }
			/// <summary>
			/// The number suffix is the overtime rate in percent, for example NbHS125 for hours
			/// paid at 125%.
			/// </summary>
			public string NbHS110 { get; set; }
			public string NbHS115 { get; set; }
			public string NbHS125 { get; set; }
			public string NbHS150 { get; set; }
			public string NbHS200 { get; set; }
			public string NbHSAutreTaux { get; set; }
			public string NbHC100 { get; set; }
			public string NbHCMajorees { get; set; }
			public string NbJoursAuDelaDuForfait { get; set; }
			public string MontantHS110 { get; set; }
			public string MontantHS115 { get; set; }
			public string MontantHS125 { get; set; }
			public string MontantHS150 { get; set; }
			public string MontantHS200 { get; set; }
			public string MontantHSAutreTaux { get; set; }
			public string MontantHC100 { get; set; }
			public string MontantHCMajorees { get; set; }
			public string MontantJoursAuDelaDuForfait { get; set; }
			/// <summary>
			/// Structural overtime rates; the second property covers the alternate rate.
			/// </summary>
			public string TxHsStruct { get; set; }
			public string TxHsStructSecondTx { get; set; }
			public string TxhrsSupAutre { get; set; }
	}

        public class CstLogiciel
        {
            /// <summary>
            /// Software names and phone numbers shown for outsourced payroll in the small-business
            /// and expert editions.
            /// </summary>
            public string NomLogicielPaieExternalisee_PME { get; set; }
            public string NomLogicielPaieExternalisee_Expert { get; set; }
            public string TelephoneHL_PME { get; set; }
            public string TelephoneCommercial_PME { get; set; }
        }
        public class CstGenerationDUCS
        {
            /// <summary>
            /// Field values for the DUCS file header (DEB) and the intervener records FR1 to FR3.
            /// </summary>
            public string DEBNomEditeur { get; set; }
            public string DEBNomLogiciel { get; set; }
            public string DEBVersionLogiciel { get; set; }
            public string FR1IdentificationIntervenant { get; set; }
            public string FR1Nom1 { get; set; }
            public string FR1Nom2 { get; set; }
            public string FR1Adresse1 { get; set; }
            public string FR1Adresse2 { get; set; }
            public string FR1Localite { get; set; }
            public string FR1CodePostal { get; set; }
            public string FR2ServiceCollaborateur { get; set; }
            public string FR2NumeroTelephone { get; set; }
            public string FR2NumeroFax { get; set; }
            public string FR3AdresseMelIntervenant { get; set; }
        }


		public class CstScriptRecapitulatifSalaries
		{
			/// <summary>
			/// Numbering starts at 3, matching the value slots of the script rather than a
			/// zero-based index.
			/// </summary>
			public string RecapRemun_Valeur3 { get; set; }
			public string RecapRemun_Valeur4 { get; set; }
			public string RecapRemun_Valeur5 { get; set; }
			public string RecapRemun_Valeur6 { get; set; }
			public string RecapRemun_Valeur7 { get; set; }
			public string RecapRemun_Valeur8 { get; set; }
			public string RecapRemun_Valeur9 { get; set; }
			public string RecapRemun_Valeur10 { get; set; }
		}

		public class CstScriptCourrierDIF
		{
			/// <summary>
			/// Values used by the DIF letter and work certificate scripts.
			/// </summary>
			public string CourrierDIF_Valeur1 { get; set; }
			public string CertificatTrav_Valeur1 { get; set; }
			public string CertificatTrav_Valeur2 { get; set; }
		}

		public class CstScriptProvisionsCP
		{
			/// <summary>
			/// Numbering starts at 3, matching the value slots of the provisions script.
			/// </summary>
			public string ProvisionsCP_Valeur3 { get; set; }
			public string ProvisionsCP_Valeur4 { get; set; }
			public string ProvisionsCP_Valeur5 { get; set; }
			public string ProvisionsCP_Valeur6 { get; set; }
			public string ProvisionsCP_Valeur7 { get; set; }
			public string ProvisionsCP_Valeur8 { get; set; }
		}
		#endregion
	}
}
