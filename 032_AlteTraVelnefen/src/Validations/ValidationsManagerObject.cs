using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;

using AlteTra.Velnefen.Main;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using AlteTra.Model.Main;
using AlteTra.Model.Validations;

namespace AlteTra.Velnefen.Validations
{
	//----------------------------------------------------------------------------------------------
	/// <summary>
	/// Représente l'implémentation d'un service de l'applicatif Paie sur une hiérarchie applicatif
	/// d'objets. Définit tous les traitements et services nécessaires à l'accès aux données
	/// historisées et non historisées de la Paie.
	/// Ce service fonctionne sur toutes les couches applicatives (client, serveur, SGBD local).
	/// </summary>
	/// <seealso cref="AlteTra.Model.Validations.IValidationsManager"/>
	//----------------------------------------------------------------------------------------------
	[Serializable]
	public sealed class ValidationsManagerObject : Velnefen.Main.PaieManagerObject,
		Model.Validations.IValidationsManager, UbiManager
	{
		#region -------------------constructors-------------------------------------------------
		//------------------------------------------------------------------------------------------
		/// <summary>
		/// Constructeur par défaut.
		/// </summary>
		/// <param name="model">La description de l'objet.</param>
		/// <param name="mainManager">Le gestionnaire applicatif principal.</param>
		//------------------------------------------------------------------------------------------
		private ValidationsManagerObject(Model.Validations.ValidationsManagerModel model,
			UbiMainManager mainManager)
			: base(model, mainManager)
		{
			// Both constructor paths run through CommonInitializations so that the user code hook
			// is run once whichever one is used.
			CommonInitializations(mainManager);
		}

		//------------------------------------------------------------------------------------------
		/// <summary>
		/// Partie commune aux deux constructeurs.
		/// </summary>
		/// <param name="mainManager">Le gestionnaire applicatif principal.</param>
		//------------------------------------------------------------------------------------------
		private void CommonInitializations(UbiMainManager mainManager)
		{
			ConstructorUserCode();
		}
		#endregion

		#region -------------------accessors tools----------------------------------------------
		//------------------------------------------------------------------------------------------
		/// <summary>
		/// Vérifie si le bulletin est bien validé par l'utilisateur en cours
		/// </summary>
		/// <param name="statutSage"> Est-il validé par sage </param>
		/// <param name="statutExpert"> Est-il validé par expert </param>
		/// <returns>true si le bulletin est valide</returns>
		//------------------------------------------------------------------------------------------
		public bool EditionBulletinValide(bool statutSage, bool statutExpert)
		{
			// On the server the rule is evaluated directly; on any other layer the call goes
			// through the Paie relay, so client and local layers get the server's answer.
			if (Layer == LayerEnum.Server)
				return  EditionBulletinValideImplementation(statutSage,statutExpert);
			else
				return ProxyContext.Relay.GetSubRelay<PaieRelay>().ValidationsManagerEditionBulletinValide(statutSage, statutExpert);
		}

		//------------------------------------------------------------------------------------------
		/// <summary>
		/// Liste les éléments potentiellement bloquants ou à notifier lors de la validation des bulletins
		/// </summary>
		/// <returns>la listes des validations à afficher</returns>
		//------------------------------------------------------------------------------------------
		public UbiList<ISaisieValidation> LitSaisieValidation()
		{
			// Same layer split as EditionBulletinValide: only the server layer builds the list
			// itself, the other layers ask the relay.
			if (Layer == LayerEnum.Server)
				return LitSaisieValidationImplementation();
			else
				return ProxyContext.Relay.GetSubRelay<PaieRelay>().ValidationsManagerLitSaisieValidation();
		}

		public void EcritSaisieValidation(UbiList<Model.Validations.ISaisieValidation> listeSaisieValidation)
		{
			// The server-side implementation has an empty body, so on the server layer this call
			// writes nothing.
			if (Layer == LayerEnum.Server)
				EcritSaisieValidationImplementation(listeSaisieValidation);
			else
				ProxyContext.Relay.GetSubRelay<PaieRelay>().ValidationsManagerEcritSaisieValidation(listeSaisieValidation);
		}

		//------------------------------------------------------------------------------------------
		/// <summary>
		/// Permet de renvoyer l'objet Validation correspondant à l'id passée en paramètre.
		/// </summary>
		/// <param name="instanceId">L'id d'instance recherchée</param>
		/// <returns>l'objet Validation ou null si l'id n'existe pas.</returns>
		//------------------------------------------------------------------------------------------
		public Model.Validations.IValidation GetValidationByPK(Guid instanceId)
		{
			// The cast assumes the factory only holds IValidation instances; null is passed
			// through when the id is not found.
			return (Model.Validations.IValidation)GetInstanceFromPK(Model.ValidationModel,
																  instanceId);
		}
		
		//------------------------------------------------------------------------------------------
		/// <summary>
		/// Renvoie l'objet Validation correspondant au traitement passé en paramètre.
		/// </summary>
		/// <param name="traitementValide">aucun, edition ou envoi</param>
		/// <returns>l'objet Validation ou null si la traitement n'existe pas.</returns>
		//------------------------------------------------------------------------------------------
		public Model.Validations.IValidation GetValidationBySK(Model.Validations.Traitement traitementValide)
		{
			// The secondary key is the Traitement value, so at most one Validation is expected per
			// processing step.
			return (Model.Validations.IValidation)GetInstanceFromIndex(Model.ValidationModel.SecondaryKey,
																								traitementValide);
		}

		//------------------------------------------------------------------------------------------
		/// <summary>
		/// Méthode permettant de renvoyer la liste de tous les instances 'IValidation' de la base.
		/// </summary>
		/// <returns>Une liste de type IValidation</returns>
		//------------------------------------------------------------------------------------------
		public UbiList<IValidation> GetAllValidations()
		{
			return (UbiList<IValidation>)GetAllInstances(Model.ColValidationProperty);
		}

		//------------------------------------------------------------------------------------------
		/// <summary>
		/// Méthode permettant de renvoyer la liste de tous les instances 'IValidation' de la base.
		/// </summary>
		/// <param name="queryContext">Contexte de l'application.</param>
		/// <returns>Une liste de type IValidation</returns>
		//------------------------------------------------------------------------------------------
		public UbiList<IValidation> GetAllValidations(SbfQueryContext queryContext)
		{
			return (UbiList<IValidation>)GetAllInstances(queryContext, Model.ColValidationProperty);
		}

		//------------------------------------------------------------------------------------------
		/// <summary>
		/// Méthode permettant de renvoyer la liste de tous les instances 'IValidation' de la base.
		/// </summary>
		/// <param name="suchThat"></param>
		/// <param name="distinctOn"></param>
		/// <param name="sortedBy"></param>
		/// <returns>Une liste de type IValidation</returns>
		//------------------------------------------------------------------------------------------
		public UbiList<IValidation> GetValidations(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IValidation>)GetAllInstances(Model.ColValidationProperty, suchThat, distinctOn, sortedBy);
		}

		//------------------------------------------------------------------------------------------
		/// <summary>
		/// Méthode permettant de renvoyer la liste de tous les instances 'IValidation' de la base.
		/// </summary>
		/// <param name="queryContext">Contexte de l'application.</param>
		/// <param name="suchThat"></param>
		/// <param name="distinctOn"></param>
		/// <param name="sortedBy"></param>
		/// <returns>Une liste de type IValidation</returns>
		//------------------------------------------------------------------------------------------
		public UbiList<IValidation> GetValidations(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IValidation>)GetAllInstances(queryContext, Model.ColValidationProperty, suchThat, distinctOn, sortedBy);
		}
		#endregion

		#region --------------------modifiers tools------------------------------------------
		//------------------------------------------------------------------------------------------
		/// <summary>
		/// Demande la suppression Physique d'un objet.
		/// </summary>
		/// <param name="validation">L'objet Validation que l'on veut supprimer</param>
		/// <param name="errorContainer">Où écrire les éventuelles erreurs rencontrées.</param>
		/// <returns>true si la suppression c'est bien passée, false si aucune suppression</returns>
		//------------------------------------------------------------------------------------------
		public bool DeleteValidation(Model.Validations.IValidation validation,
											    UbiErrorContainer errorContainer)
		{
			// The assert only guards debugging; Delete is still reached with whatever was passed.
			UbiCore.Assert(validation != null);

			return Delete((UbiBaseObject)validation, errorContainer);
		}
		#endregion

		#region -------------------creatooors tools---------------------------------------
		//------------------------------------------------------------------------------------------
		/// <summary>
		/// Permet de créer une validation.
		/// </summary>
		/// <returns>L'objet Validation crée.</returns>
		//------------------------------------------------------------------------------------------
		public Model.Validations.IValidation CreateValidation()
		{
			return (Model.Validations.IValidation)CreateInstance(Model.ValidationModel);
		}
		#endregion

		#region  --------------------release-------------------------------------------------
		public override void ReleaseMemory()
		{
			base.ReleaseMemory();
		}
		#endregion

		#region -------------------accessors/modifiers---------------------------------------
        private Model.Validations.ValidationsManagerModel Model
        {
            // The manager's model is its factory, so this cast holds only while
            // ValidationsManagerObject is created by ValidationsManagerObject.Factory.
            get { return (Model.Validations.ValidationsManagerModel) GetFactory(); }
        }
		#endregion

		#region -------------------Code Zone---------------------------------------------
		private void ConstructorUserCode()
		{
		}

		//------------------------------------------------------------------------------------------
		/// <summary>
		/// Vérifie si le bulletin est bien validé par l'utilisateur en cours
		/// </summary>
		/// <param name="statutSage"> Est-il validé par sage </param>
		/// <param name="statutExpert"> Est-il validé par expert </param>
		/// <returns>true si le bulletin est valide</returns>
		//------------------------------------------------------------------------------------------
		private bool EditionBulletinValideImplementation(bool statutSage, bool statutExpert)
		{
			// With no Validation row for Edition, printing is never restricted, so the method
			// returns true.
			IValidation validation = GetValidationBySK(Traitement.Edition);
			if (validation == null)
				return true;

			// Only Bloquant mode stops printing; any other mode allows it even when the payslip is
			// not validated by that party.
			if (validation.ModeSage == ModeValidation.Bloquant && statutSage == false)
				return false;
			// Both checks must pass: printing is refused if either blocking rule has an
			// unvalidated status.
			if (validation.ModeExpert == ModeValidation.Bloquant && statutExpert == false)
				return false;
			return true;
		}

		//------------------------------------------------------------------------------------------
		/// <summary>
		/// Liste les éléments potentiellement bloquants ou à notifier lors de la validation des bulletins
		/// </summary>
		/// <returns>la listes des validations à afficher</returns>
		//------------------------------------------------------------------------------------------
		private UbiList<ISaisieValidation> LitSaisieValidationImplementation()
		{
			UbiList<ISaisieValidation> listeSaisieValidation = PaieUbiList.Validations.NewSaisieValidationCollection();
			IValidation infoEdition = GetValidationBySK(Traitement.Edition);
			// Payslip rows are listed only when the Edition rule has an expert mode other than
			// Aucun; the sage mode does not affect this test.
			if (infoEdition != null && infoEdition.ModeExpert != ModeValidation.Aucun)
			{
				// Every employee is loaded here, so this loop grows with the size of the
				// workforce.
				foreach (ISalarie salarie in MainManager.SalariesManager.GetAllSalaries())
				{
					IBulletin bul = salarie.SalariePoste.BulletinEnCours;
					// Employees without a current payslip are skipped and get no row.
					if(bul == null)
						continue;

						// The name is read through IPersonne, so a Salarie is expected to
						// implement it; the statuses are copied from the payslip at this moment.
						SaisieValidation val = new SaisieValidation(null)
													{
														TraitementValide = Traitement.Edition,
														Libelle = infoEdition.Libelle,
														Identification = salarie.Prenom + " " + salarie.Nom,
														StatutExpert = bul.ValideExpert,
														StatutSage = bul.ValideSage
													};

					// Four labels come from two flags: unvalidated is "Brouillon" if already
					// printed, else "A valider"; validated is "Imprimé" if printed, else "Validé".
					if (val.StatutExpert == false)
						val.EtatExpert = bul.EstImprime()
												? "Brouillon"
												: "A valider";
					else
						val.EtatExpert = bul.EstImprime()
												  ? "Imprimé"
												  : "Validé";
					listeSaisieValidation.Add(val);
				}
			}

			// The Societe and Envoi rows are fixed single entries with both statuses set to true,
			// so they never show as pending.
			IValidation infoSociete = GetValidationBySK(Traitement.Societe);
			if (infoSociete != null && infoSociete.ModeExpert != ModeValidation.Aucun)
			{
				var val = new SaisieValidation(null);
				val.TraitementValide = Traitement.Societe;
				val.Libelle = infoSociete.Libelle;
				val.Identification = "Aucun salarié à valider";
				val.StatutExpert = true;
				val.StatutSage = true;
				listeSaisieValidation.Add(val);
			}

			IValidation infoEnvoi = GetValidationBySK(Traitement.Envoi);
			if (infoEnvoi != null && infoEnvoi.ModeExpert != ModeValidation.Aucun)
			{
				var val = new SaisieValidation(null);
				val.TraitementValide = Traitement.Envoi;
				val.Libelle = infoEnvoi.Libelle;
				val.Identification = "Aucun envoi à valider";
				val.StatutExpert = true;
				val.StatutSage = true;
				listeSaisieValidation.Add(val);
			}

			// The list is empty when no rule exists or all expert modes are Aucun.
			return listeSaisieValidation;
		}

		private void EcritSaisieValidationImplementation(UbiList<ISaisieValidation> listeSaisieValidation)
		{
		}

		#endregion
		#region -------------------Factories-----------------------------------------------
		[Serializable]
		public sealed class Factory : Model.Validations.ValidationsManagerModel
		{
			#region accessors/modifiers
			//--------------------------------------------------------------------------------------
			/// <summary>
			/// Renvoi la Factory relative aux objets APPLICATIFS NON HISTORIQUE propres aux
			/// ValidationsManagerModel.
			/// </summary>
			//--------------------------------------------------------------------------------------
			public new ValidationObject.Factory ValidationModel
			{
				get { return (ValidationObject.Factory) base.ValidationModel; }
                private set { base.ValidationModel = value; }
			}
			#endregion

			#region creation
			//--------------------------------------------------------------------------------------
			/// <summary>
			/// Renvoi une nouvelle instance de la métaclass propre aux SpecificationObject.SpecificationsManager
			/// </summary>
			///
			/// <param name="model">Le monde d'appartenance.</param>
			//--------------------------------------------------------------------------------------
			public Factory(Model.Main.PaieModel model)
				: base(model, typeof(ValidationsManagerObject), "ValidationsManager", "ValidationsManager")
			{
				ConstructorUserCode();
			}
			#endregion
			#region  instanciation
			//--------------------------------------------------------------------------------------
			/// <summary>
			/// Initialise les sous-Factories.
			/// </summary>
			//--------------------------------------------------------------------------------------
			protected override void InitSubFactories()
			{
				// Init sub factories
				ValidationModel = new ValidationObject.Factory(WorldObject);
                // The shared static factory of SaisieValidation is reused instead of creating one
                // per manager.
                SaisieValidationModel = SaisieValidation.FACTORY; 
			}

			#endregion
		
			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				// The only place that creates a manager: the private constructor is reached
				// through this factory alone.
				return new ValidationsManagerObject(this, mainManager);
			}
			#region userCode
			private void ConstructorUserCode()
			{
			}
			#endregion
		}
		#endregion
	}

    /// <summary>
    /// Medhode normale SerializableObjet
    /// </summary>
    [Serializable]
    public class SaisieValidation : PaieSerializableObject, Model.Validations.ISaisieValidation
    {
        #region Variables membres
        private Model.Validations.Traitement _traitementValide;
        private string _libelle;
        private string _identification;
        private Model.Validations.ModeValidation _modeExpert;
        private Model.Validations.ModeValidation _modeSage;
        private bool _blocageExpert;
        private bool _blocageSage;
        private bool _notificationExpert;
        private bool _notificationSage;
        private bool _statutExpert;
        private bool _statutSage;
        private string _etatSage;
        private string _etatExpert;
        #endregion

        #region Constructeurs
        /// <summary>
        /// A null mainManager is allowed, as in the single-argument constructor; the Factory below
        /// uses that path.
        /// </summary>
        public SaisieValidation(object parent, UbiMainManager mainManager)
            : this(parent, mainManager, true)
        {
        }

        public SaisieValidation(object parent)
            : this(parent, null)
        {
        }
        #endregion

        #region Constructeurs privés
        private SaisieValidation(object parent, UbiMainManager mainManager, bool generatedConstructor)
            : base(FACTORY, parent, mainManager)
        {
        }
        #endregion

        #region Constructeurs protégés
        protected SaisieValidation(Model.Validations.SaisieValidationModel factory, object parent, UbiMainManager mainManager)
            : base(factory, parent, mainManager)
        {
        }
        #endregion

        public Model.Validations.Traitement TraitementValide
        {
            get { return _traitementValide; }
            set { _traitementValide = value; }
        }
        public string Libelle
        {
            get { return _libelle; }
            set { _libelle = value; }
        }
        public string Identification
        {
            get { return _identification; }
            set { _identification = value; }
        }

        public Model.Validations.ModeValidation ModeExpert
        {
            get { return _modeExpert; }
            set { _modeExpert = value; }
        }
        public Model.Validations.ModeValidation ModeSage
        {
            get { return _modeSage; }
            set { _modeSage = value; }
        }
        public bool BlocageExpert
        {
            get { return _blocageExpert; }
            set { _blocageExpert = value; }
        }
        public bool BlocageSage
        {
            get { return _blocageSage; }
            set { _blocageSage = value; }
        }
        public bool NotificationExpert
        {
            get { return _notificationExpert; }
            set { _notificationExpert = value; }
        }
        public bool NotificationSage
        {
            get { return _notificationSage; }
            set { _notificationSage = value; }
        }
        public bool StatutExpert
        {
            get { return _statutExpert; }
            set { _statutExpert = value; }
        }
        public bool StatutSage
        {
            get { return _statutSage; }
            set { _statutSage = value; }
        }
        public string EtatSage
        {
            get { return _etatSage; }
            set { _etatSage = value; }
        }
        public string EtatExpert
        {
            get { return _etatExpert; }
            set { _etatExpert = value; }
        }

        #region Factory

        public sealed class Factory : Model.Validations.SaisieValidationModel
        {
            public Factory()
                : this(true)
            {
            }

            private Factory(bool generatedConstructor)
                : base("ISaisieValidation", typeof(SaisieValidation))
            {
            }

            public override UbiSerializableObject CreateObject(object parent)
            {
                return new SaisieValidation(parent, null);
            }

            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                return new SaisieValidation(parent, mainManager);
            }
        }
        #endregion

        /// <summary>
        /// Initialised once per process and shared by every instance and by the manager factory.
        /// </summary>
        public static new readonly SaisieValidation.Factory FACTORY = new SaisieValidation.Factory();
    }

}
