using System.Drawing;
using AlteTra.Desktop.Main;
using AlteTra.Orchestra.Model.Administration;

namespace AlteTra.Desktop.Forms.Tools
{
	/// <summary>
	/// Static catalogue of icons for the application's screens. Each property loads its resource on
	/// first read, keeps it in a static field and returns that same Icon instance for the rest of
	/// the process. Callers share these instances, so a caller must not dispose or change an icon
	/// it gets from here. Doing so would break every other screen that uses the same icon.
	/// </summary>
	public static class CstIcons
	{
		private static Icon _emetteur = null;
		/// <summary>
		/// Icone émetteur.
		/// </summary>
		public static Icon Emetteur
		{
			get
			{
				// Null means "not loaded yet". The resource is read once, and every later call
				// returns the cached reference.
				if (_emetteur == null)
				{
					TypeMarque marque = PaieSettings.Marque;
					_emetteur = Images.CharteSage.CharteSage.identité_emetteur;
				}
				return _emetteur;
			}
		}

		private static Icon _etablissements = null;
		/// <summary>
		/// Icone établissements.
		/// </summary>
		public static Icon Etablissements
		{
			get
			{
				if (_etablissements == null)
				{
					TypeMarque marque = PaieSettings.Marque;
					_etablissements = Images.CharteSage.CharteSage.établissements;
				}
				return _etablissements;
			}
		}

		private static Icon _salaries = null;
		/// <summary>
		/// Icone salariés.
		/// </summary>
		public static Icon Salaries
		{
			get
			{
				if (_salaries == null)
				{
					TypeMarque marque = PaieSettings.Marque;
					_salaries = Images.CharteSage.CharteSage.salariés;
				}
				return _salaries;
			}
		}

		private static Icon _honoraires = null;
		/// <summary>
		/// Icone honoraires.
		/// </summary>
		public static Icon Honoraires
		{
			get
			{
				if (_honoraires == null)
				{
					TypeMarque marque = PaieSettings.Marque;
					_honoraires = Images.CharteSage.CharteSage.honoraires;
				}
				return _honoraires;
			}
		}


		private static Icon _parametres = null;
		/// <summary>
		/// Icone parametres.
		/// </summary>
		public static Icon Parametres
		{
			get
			{
				if (_parametres == null)
				{
					TypeMarque marque = PaieSettings.Marque;
					_parametres = Images.CharteSage.CharteSage.Parametres;
				}
				return _parametres;
			}
		}

		private static Icon _dossiers = null;
		/// <summary>
		/// Icone des dossiers.
		/// </summary>
		public static Icon Dossiers
		{
			get
			{
				if (_dossiers == null)
				{
					TypeMarque marque = PaieSettings.Marque;
					_dossiers = Images.CharteSage.CharteSage.Dossier;
				}
				return _dossiers;
			}
		}

		private static Icon _evenementsDSN = null;
		/// <summary>
		/// Icone des les événements DSN en fonction de la marque actuelle.
		/// </summary>
		public static Icon EvenementsDSN
		{
			get
			{
				if (_evenementsDSN == null)
				{
					TypeMarque marque = PaieSettings.Marque;
					// The brand is read only on first access. If the brand changes later, the icon
					// already cached for this property stays the same until the process restarts.
					switch (marque)
					{
						case TypeMarque.SAGE:
							_evenementsDSN = Images.CharteSage.CharteSage.attestation;
							break;
						case TypeMarque.CIEL:
							_evenementsDSN = Images.CharteSage.CharteSage.attestation;
							break;
						default:
							_evenementsDSN = Images.CharteSage.CharteSage.attestation;
							break;
					}
				}
				return _evenementsDSN;
			}
		}

		private static Icon cotisationEtablissementsDSN = null;
		public static Icon CotisationEtablissementsDSN
		{
			get
			{
				// Same pattern as EvenementsDSN: the brand is checked once, then the cached value
				// is returned on every call.
				if (cotisationEtablissementsDSN == null)
				{
					TypeMarque marque = PaieSettings.Marque;
					switch (marque)
					{
						case TypeMarque.SAGE:
							cotisationEtablissementsDSN = Images.CharteSage.CharteSage.liste;
							break;
						case TypeMarque.CIEL:
							cotisationEtablissementsDSN = Images.CharteSage.CharteSage.liste;
							break;
						default:
							cotisationEtablissementsDSN = Images.CharteSage.CharteSage.liste;
							break;
					}
				}
				return cotisationEtablissementsDSN;
			}
		}

		private static Icon _DADSU_CTL = null;
		public static Icon DADSU_CTL
		{
			get
			{
				if (_DADSU_CTL == null)
				{
					TypeMarque marque = PaieSettings.Marque;
					_DADSU_CTL = Images.CharteSage.CharteSage.ctl;
				}
				return _DADSU_CTL;
			}
		}

		private static Icon _declaration = null;
		/// <summary>
		/// Icone pour l'exécution d'une déclaration.
		/// </summary>
		public static Icon Declaration
		{
			get
			{
				if (_declaration == null)
				{
					TypeMarque marque = PaieSettings.Marque;
					_declaration = Images.CharteSage.CharteSage.Declarations;
				}
				return _declaration;
			}
		}

		private static Icon _parametrageCalculs = null;
		/// <summary>
		/// Icone pour le paramétrage des calculs.
		/// </summary>
		public static Icon ParametrageCalculs
		{
			get
			{
				if (_parametrageCalculs == null)
				{
					TypeMarque marque = PaieSettings.Marque;
					_parametrageCalculs = Images.CharteSage.CharteSage.Calculette;
				}
				return _parametrageCalculs;
			}
		}

		private static Icon _regularisationsSaisies = null;
		/// <summary>
		/// Icone des régularisations.
		/// </summary>
		public static Icon RegularisationsSaisies
		{
			get
			{
				if (_regularisationsSaisies == null)
				{
					TypeMarque marque = PaieSettings.Marque;
					_regularisationsSaisies = Images.CharteSage.CharteSage.régularisations;
				}
				return _regularisationsSaisies;
			}
		}


		private static Icon _DADSU_VueSimplifiee = null;
		/// <summary>
		/// Icone de la vue simplifiée de la Dadsu.
		/// </summary>
		public static Icon DADSU_VueSimplifiee
		{
			get
			{
				if (_DADSU_VueSimplifiee == null)
				{
					// This getter never reads the brand, so the resource is loaded the same way
					// whatever the brand.
					_DADSU_VueSimplifiee = Images.CharteSage.CharteSage.DADSU_VueSimplifiee;
				}
				return _DADSU_VueSimplifiee;
			}
		}

		/// <summary>
		/// Toutes les marques sont identiques => Pas de différence dans la charte graphique.
		/// </summary>
		private static Icon _periode = null;
		public static Icon Periode
		{
			get {
				if (_periode == null) {
					_periode = Images.CharteSage.CharteSage.période_activité;
				}
				return _periode; }
		}
		

		/// <summary>
		/// Icone pour entrée de salaries
		/// </summary>
		private static Icon _entreeSalaries = null;
		public static Icon EntreeSalaries
		{
			get
			{
				if (_entreeSalaries == null)
				{
					TypeMarque marque = PaieSettings.Marque;
					_entreeSalaries = Images.CharteSage.CharteSage.Entree;
				}
				return _entreeSalaries;
			}
		}

		/// <summary>
		/// Icone pour sortie de salaries
		/// </summary>
		private static Icon _sortieSalaries = null;
		public static Icon SortieSalaries
		{
			get
			{
				if (_sortieSalaries == null)
				{
					TypeMarque marque = PaieSettings.Marque;
					_sortieSalaries = Images.CharteSage.CharteSage.Sortie;
				}
				return _sortieSalaries;
			}
		}

		/// <summary>
		/// Icone pour modification de salarie
		/// </summary>
		private static Icon _modificationSalaries = null;
		public static Icon ModificationSalaries
		{
			get
			{
				if (_modificationSalaries == null)
				{
					TypeMarque marque = PaieSettings.Marque;
					_modificationSalaries = Images.CharteSage.CharteSage.Modifier;
				}
				return _modificationSalaries;
			}
		}



		private static Icon _infosProjection = null;
		public static Icon InfosProjection
		{
			get
			{
				if (_infosProjection == null)
				{
					TypeMarque marque = PaieSettings.Marque;
					// Shares the resource used by Periode but has its own cache field. The two
					// properties are loaded and held apart, so changing one does not change the
					// other.
					_infosProjection = Images.CharteSage.CharteSage.période_activité;
				}
				return _infosProjection;
			}
		}

		private static Icon _simulation = null;
		public static Icon Simulation
		{
			get
			{
				if (_simulation == null)
				{
					TypeMarque marque = PaieSettings.Marque;
					// Uses the same resource as Liste and CotisationEtablissementsDSN, each
					// through its own cache field.
					_simulation = Images.CharteSage.CharteSage.liste;
				}
				return _simulation;
			}
		}

		private static Icon _TamponValider = null;
		public static Icon TamponValider
		{
			get
			{
				if (_TamponValider == null)
				{
					TypeMarque marque = PaieSettings.Marque;
					_TamponValider = Images.CharteSage.CharteSage.TamponValider;
				}
				return _TamponValider;
			}
		}


		/// <summary>
		/// Icone générique pour modifier.
		/// </summary>
		private static Icon _modifier = null;
		public static Icon Modifier
		{
			get
			{
				if (_modifier == null)
				{
					TypeMarque marque = PaieSettings.Marque;
					// ModificationSalaries reads the same resource, so both show the same image.
					_modifier = Images.CharteSage.CharteSage.Modifier;
				}
				return _modifier;
			}
		}

		/// <summary>
		/// Icone générique pour créer.
		/// </summary>
		private static Icon _creer =	null;
		public static Icon Creer
		{
			get
			{
				if (_creer == null)
				{
					TypeMarque marque = PaieSettings.Marque;
					_creer = Images.CharteSage.CharteSage.Nouveau;
				}
				return _creer;
			}
		}

		/// <summary>
		/// Icone générique pour supprimer.
		/// </summary>
		private static Icon _supprimer = null;
		public static Icon Supprimer
		{
			get
			{
				if (_supprimer == null)
				{
					TypeMarque marque = PaieSettings.Marque;
					_supprimer = Images.CharteSage.CharteSage.Supprimer;
				}
				return _supprimer;
			}
		}

		/// <summary>
		/// Icone générique pour imprimer.
		/// </summary>
		private static Icon _imprimer = null;
		public static Icon Imprimer
		{
			get
			{
				if (_imprimer == null)
				{
					TypeMarque marque = PaieSettings.Marque;
					_imprimer = Images.CharteSage.CharteSage.Imprimer;
				}
				return _imprimer;
			}
		}

		/// <summary>
		/// Icone générique pour controler.
		/// </summary>
		private static Icon _controler = null;
		public static Icon Controler
		{
			get
			{
				if (_controler == null)
				{
					TypeMarque marque = PaieSettings.Marque;
					_controler = Images.CharteSage.CharteSage.controles;
				}
				return _controler;
			}
		}

		/// <summary>
		/// Icone générique pour envoyer.
		/// </summary>
		private static Icon _envoyer = null;
		public static Icon Envoyer
		{
			get
			{
				if (_envoyer == null)
				{
					TypeMarque marque = PaieSettings.Marque;
					_envoyer = Images.CharteSage.CharteSage.Mailer;
				}
				return _envoyer;
			}
		}

		/// <summary>
		/// Icone générique pour importer.
		/// </summary>
		private static Icon _importer = null;
		public static Icon Importer
		{
			get
			{
				if (_importer == null)
				{
					TypeMarque marque = PaieSettings.Marque;
					_importer = Images.CharteSage.CharteSage.Importer;
				}
				return _importer;
			}
		}


		/// <summary>
		/// Icone générique pour détail.
		/// </summary>
		private static Icon _detail = null;
		public static Icon Detail
		{
			get
			{
				if (_detail == null)
				{
					TypeMarque marque = PaieSettings.Marque;
					_detail = Images.CharteSage.CharteSage.Consulter;
				}
				return _detail;
			}
		}

		/// <summary>
		/// Icone générique pour regenerer.
		/// </summary>
		private static Icon _regenerer = null;
		public static Icon Regenerer
		{
			get
			{
				if (_regenerer == null)
				{
					TypeMarque marque = PaieSettings.Marque;
					_regenerer = Images.CharteSage.CharteSage.automatisme;
				}
				return _regenerer;
			}
		}

		/// <summary>
		/// Toutes les marques sont identiques => Pas de différence dans la charte graphique.
		/// </summary>
		private static Icon _actualiser = null;
		public static Icon Actualiser
		{
			get {
				if (_actualiser == null) {
					TypeMarque marque = PaieSettings.Marque;
					_actualiser = Images.CharteSage.CharteSage.Mettre_a_jour;
				}
				return _actualiser; }
		}

		/// <summary>
		/// Toutes les marques sont identiques => Pas de différence dans la charte graphique.
		/// </summary>
		private static Icon _aide = null;
		public static Icon Aide
		{
			get {
				if (_aide == null) {
					TypeMarque marque = PaieSettings.Marque;
					_aide = Images.CharteSage.CharteSage.Aide;
				}
				return _aide; }
		}

		/// <summary>
		/// Toutes les marques sont identiques => Pas de différence dans la charte graphique.
		/// </summary>
		private static Icon _accueil = null;
		public static Icon Accueil
		{
			get {
				if (_accueil == null) {
					TypeMarque marque = PaieSettings.Marque;
					_accueil = Images.CharteSage.CharteSage.accueil;
				}
				return _accueil; }
		}

		/// <summary>
		/// Toutes les marques sont identiques => Pas de différence dans la charte graphique.
		/// </summary>
		private static Icon _liste = null;
		public static Icon Liste
		{
			get {
				if (_liste == null) {
					_liste = Images.CharteSage.CharteSage.liste;
				}
				return _liste; }
		}

		/// <summary>
		/// Icone pour ajout des exceptions.
		/// </summary>
		private static Icon _ajoutExclusion = null;
		public static Icon AjoutExclusion
		{
			get
			{
				if (_ajoutExclusion == null)
				{
					TypeMarque marque = PaieSettings.Marque;
					_ajoutExclusion = Images.CharteSage.CharteSage.Sélection;

				}
				return _ajoutExclusion;
			}
		}

		/// <summary>
		/// Toutes les marques sont identiques => Pas de différence dans la charte graphique.
		/// </summary>
		private static Icon _modifier_Grille = null;
		/// <summary>
		/// The "_Grille" variants have their own fields, separate from Modifier, Creer, Supprimer,
		/// Actualiser and Aide. A grid toolbar can therefore hold its own reference, apart from the
		/// generic one.
		/// </summary>
		public static Icon Modifier_Grille
		{
			get {
				if (_modifier_Grille == null) {
					_modifier_Grille = Images.CharteSage.CharteSage.Modifier;
				}
				return _modifier_Grille; }
		}
		private static Icon _creer_Grille = null;
		public static Icon Creer_Grille
		{
			get {
					if (_creer_Grille == null) {
						_creer_Grille = Images.CharteSage.CharteSage.Nouveau;
					}
				return _creer_Grille; }
		}
		private static Icon _supprimer_Grille = null;
		public static Icon Supprimer_Grille
		{
			get {
						if (_supprimer_Grille == null) {
							// Builds a new Icon at 12x12 from the source icon. The Icon(Icon,
							// Size) constructor picks the image in the source closest to that
							// size, which suits the small grid buttons. Unlike the plain
							// properties, this one owns a new object, created once and kept.
							_supprimer_Grille = new Icon(Images.CharteSage.CharteSage.Supprimer, new Size(12, 12));
						}
				return _supprimer_Grille; }
		}
		private static Icon _actualiser_Grille = null;
		public static Icon Actualiser_Grille
		{
			get {
							if (_actualiser_Grille == null) {
								_actualiser_Grille = Images.CharteSage.CharteSage.Mettre_a_jour;
							}
				return _actualiser_Grille; }
		}
		private static Icon _aide_Grille = null;
		public static Icon Aide_Grille
		{
			get {
								if (_aide_Grille == null) {
									_aide_Grille = Images.CharteSage.CharteSage.Aide;
								}
				return _aide_Grille; }
		}

		/// <summary>
		/// Icone pour le bouton rechercher.
		/// </summary>
		private static Icon _rechercher = null;
		public static Icon Rechercher
		{
			get
			{
				if (_rechercher == null)
				{
					_rechercher = Images.CharteSage.CharteSage.Rechercher;
				}
				return _rechercher;
			}
		}

		/// <summary>
		/// Icone pour le bouton réinitialiser.
		/// </summary>
		private static Icon _reinitialiser = null;
		public static Icon Reinitialiser
		{
			get
			{
				if (_reinitialiser == null)
				{
					_reinitialiser = Images.CharteSage.CharteSage.réinitialiser;
				}
				return _reinitialiser;
			}
		}

		/// <summary>
		/// Icone pour le bouton remplacer.
		/// </summary>
		private static Icon _remplacer = null;
		public static Icon Remplacer
		{
			get
			{
				if (_remplacer == null)
				{
					_remplacer = Images.CharteSage.CharteSage.remplacer;
				}
				return _remplacer;
			}
		}

		/// <summary>
		/// Icone pour le bouton Exporter vers excel.
		/// </summary>
		private static Icon _exporterExcel = null;
		public static Icon ExporterExcel
		{
			get
			{
				if (_exporterExcel == null)
				{
					_exporterExcel = Images.CharteSage.CharteSage.Excel;
				}
				return _exporterExcel;
			}
		}

		/// <summary>
		/// Icone pour le bouton Choix colonnes.
		/// </summary>
		private static Icon _choixColonnes = null;
		public static Icon ChoixColonnes
		{
			get
			{
				if (_choixColonnes == null)
				{
					// Column choice reuses the settings resource.
					_choixColonnes = Images.CharteSage.CharteSage.Parametres;

				}
				return _choixColonnes;
			}
		}

		/// <summary>
		/// Icone pour le bouton Sauvegarder.
		/// </summary>
		private static Icon _sauvegarder = null;
		public static Icon Sauvegarder
		{
			get
			{
				if (_sauvegarder == null)
				{
					_sauvegarder = Images.CharteSage.CharteSage.sauvegarder;

				}
				return _sauvegarder;
			}
		}

		/// <summary>
		/// Icone pour le bouton Restaurer.
		/// </summary>
		private static Icon _restaurer = null;
		public static Icon Restaurer
		{
			get
			{
				if (_restaurer == null)
				{
					_restaurer = Images.CharteSage.CharteSage.restaurer;

				}
				return _restaurer;
			}
		}

		private static Icon _referencer = null;
		public static Icon Referencer
		{
			get
			{
				if (_referencer == null)
				{
					// Uses the same resource as Dossiers, held in a separate cache.
					_referencer = Images.CharteSage.CharteSage.Dossier;

				}
				return _referencer;
			}
		}

		/// <summary>
		/// Toutes les marques sont identiques => Pas de différence dans la charte graphique.
		/// </summary>
		private static Icon _erreur_16x16 = null;
		public static Icon Erreur_16x16
		{
			get {
				if (_erreur_16x16 == null) {
					// The sized variants each build their own Icon, so Selectionne_16x16 and
					// CICE_Eligible_16x16 are two distinct objects made from the same source. The
					// suffix in each name gives the requested width and height.
					_erreur_16x16 = new Icon(Images.CharteSage.CharteSage.erreur, new Size(16, 16));
				}
				return _erreur_16x16; }
		}

		/// <summary>
		/// Toutes les marques sont identiques => Pas de différence dans la charte graphique.
		/// </summary>
		private static Icon _verrouille_16x16 = null;
		public static Icon Verrouille_16x16
		{
			get {
				if (_verrouille_16x16 == null) {
					_verrouille_16x16 = new Icon(Images.CharteSage.CharteSage.Element_cloturé, new Size(16, 16));
				}
				return _verrouille_16x16; }
		}

		/// <summary>
		/// Toutes les marques sont identiques => Pas de différence dans la charte graphique.
		/// </summary>
		private static Icon _deverrouille_16x16 = null;
		public static Icon Deverrouille_16x16
		{
			get {
				if (_deverrouille_16x16 == null) {
					_deverrouille_16x16 = new Icon(Images.CharteSage.CharteSage.Element_décloturé, new Size(16, 16));
				}
				return _deverrouille_16x16; }
		}

		/// <summary>
		/// Toutes les marques sont identiques => Pas de différence dans la charte graphique.
		/// </summary>
		private static Icon _selectionne_16x16 = null;
		public static Icon Selectionne_16x16
		{
			get {
				if (_selectionne_16x16 == null) {
					_selectionne_16x16 = new Icon(Images.CharteSage.CharteSage.Autorisé, new Size(16, 16));
				}
				return _selectionne_16x16; }
		}
	
		/// <summary>
		/// Toutes les marques sont identiques => Pas de différence dans la charte graphique.
		/// </summary>
		private static Icon _suivant_24x17 = null;
		public static Icon Suivant_24x17
		{
			get {
				if (_suivant_24x17 == null) {
					// 24x17 is the size asked for the previous and next navigation buttons. The
					// normal, "Hot" and greyed states all use this same size, so swapping between
					// them does not shift the button layout.
					_suivant_24x17 = new Icon(Images.CharteSage.CharteSage.Suivant, new Size(24, 17));
				}
				return _suivant_24x17; }
		}

		/// <summary>
		/// Toutes les marques sont identiques => Pas de différence dans la charte graphique.
		/// </summary>
		private static Icon _suivantHot_24x17 = null;
		public static Icon SuivantHot_24x17
		{
			get {
				if (_suivantHot_24x17 == null) {
					_suivantHot_24x17 = new Icon(Images.CharteSage.CharteSage.SuivantHot, new Size(24, 17));
				}
				return _suivantHot_24x17; }
		}
		
		/// <summary>
		/// Toutes les marques sont identiques => Pas de différence dans la charte graphique.
		/// </summary>
		private static Icon _suivantGrise_24x17 = null;
		public static Icon SuivantGrise_24x17
		{
			get {
				if (_suivantGrise_24x17 == null) {
					_suivantGrise_24x17 = new Icon(Images.CharteSage.CharteSage.SuivantGrisé, new Size(24, 17));
				}
				return _suivantGrise_24x17; }
		}

		/// <summary>
		/// Toutes les marques sont identiques => Pas de différence dans la charte graphique.
		/// </summary>
		private static Icon _precedent_24x17 = null;
		public static Icon Precedent_24x17
		{
			get {
				if (_precedent_24x17 == null) {
					_precedent_24x17 = new Icon(Images.CharteSage.CharteSage.Précédent, new Size(24, 17));
				}
				return _precedent_24x17; }
		}

		/// <summary>
		/// Toutes les marques sont identiques => Pas de différence dans la charte graphique.
		/// </summary>
		private static Icon _precedentHot_24x17 = null;
		public static Icon PrecedentHot_24x17
		{
			get {
				if (_precedentHot_24x17 == null) {
					_precedentHot_24x17 = new Icon(Images.CharteSage.CharteSage.PrécédentHot, new Size(24, 17));
				}
				return _precedentHot_24x17; }
		}

		/// <summary>
		/// Toutes les marques sont identiques => Pas de différence dans la charte graphique.
		/// </summary>
		private static Icon _precedentGrise_24x17 = null;
		public static Icon PrecedentGrise_24x17
		{
			get {
				if (_precedentGrise_24x17 == null) {
					_precedentGrise_24x17 = new Icon(Images.CharteSage.CharteSage.PrécédentGrisé, new Size(24, 17));
				}
				return _precedentGrise_24x17; }
		}

		/// <summary>
		/// Toutes les marques sont identiques => Pas de différence dans la charte graphique.
		/// </summary>
		private static Icon _CICE_Eligible_16x16 = null;
		public static Icon CICE_Eligible_16x16
		{
			get {
				if (_CICE_Eligible_16x16 == null) {
					_CICE_Eligible_16x16 = new Icon(Images.CharteSage.CharteSage.Autorisé, new Size(16, 16));
				}
				return _CICE_Eligible_16x16; }
		}


		private static Icon _logo_DS = null;
		/// <summary>
		/// Logo de déclarations sociales en fonction de la marque actuelle.
		/// </summary>
		public static Icon Logo_DS
		{
			get
			{
				// The logo is the only icon whose source truly changes with the brand. It is
				// chosen once, at first access, and kept.
				if (_logo_DS == null)
				{
					switch (PaieSettings.Marque)
					{
						// The CIEL brand takes its logo from the CharteCiel set. Every other case
						// uses CharteSage.
						case TypeMarque.CIEL:
							_logo_DS = Images.CharteCiel.CharteCiel.Logo_DS;
							break;
						case TypeMarque.SAGE:

							// Within the SAGE brand, either option flag switches to the PMEi7
							// logo. With neither flag set, the standard logo is used.
							if(PaieSettings.EstMarqueOptions_PMEi7 || PaieSettings.EstMarqueOptions_ExpertComptable)
								_logo_DS = Images.CharteSage.CharteSage.Logo_DS_PMEi7;
							else
								_logo_DS = Images.CharteSage.CharteSage.Logo_DS;							
							break;
						case TypeMarque.PRESTO:
							_logo_DS = Images.CharteSage.CharteSage.Logo_DS_PMEi7;
							break;
						// Any brand value not listed above falls back to the standard CharteSage
						// logo.
						default:
							_logo_DS = Images.CharteSage.CharteSage.Logo_DS;
							break;
					}
				}
				return _logo_DS;
			}
		}

		/// <summary>
		/// Unlike the other properties, this one is loaded when the class is first initialised
		/// rather than on first read. It is assigned once and never reloaded.
		/// </summary>
		public static Icon Racheter { get; } = Images.CharteSage.CharteSage.Racheter;

		private static Icon _SageUpdate_MajDispo_DS = null;
		public static Icon SageUpdate_MajDispo_DS
		{
			get
			{
				if (_SageUpdate_MajDispo_DS == null)
				{
					TypeMarque marque = PaieSettings.Marque;
					_SageUpdate_MajDispo_DS = Images.CharteSage.CharteSage.ico_update;			
				}
				return _SageUpdate_MajDispo_DS;
			}
		}

		private static Icon _SuiviEnvoisEdi = null;
		public static Icon SuiviEnvoisEdi
		{
			get {
				if (_SuiviEnvoisEdi==null) {
					_SuiviEnvoisEdi = Images.CharteSage.CharteSage.SuiviEnvois;
				}
				return _SuiviEnvoisEdi; }
		}

		private static Icon _ConnexionEdi = null;
		public static Icon ConnexionEdi
		{
			get {
				if (_ConnexionEdi==null) {
					_ConnexionEdi = Images.CharteSage.CharteSage.edi;
				}
				return _ConnexionEdi; }
		}
	}
}
