using System;
using AlteTra.Velnefen.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.PlanPaie.Editions;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.PlanPaie
{
	[Serializable]
	public sealed class ProfilModeleObject : ProfilObject, IProfilModele
	{
		public new AlteTra.Model.PlanPaie.ProfilModeleHelperObject Helper
		{
			get { return (AlteTra.Model.PlanPaie.ProfilModeleHelperObject)base.Helper; }
		}

		protected override AlteTra.Model.PlanPaie.ProfilHelperObject NewHelper()
		{
			return new AlteTra.Model.PlanPaie.ProfilModeleHelperObject(this);
		}

		#region
		/// <summary>
		/// The constructor is private, so instances come only from Factory.NewInstance.
		/// </summary>
		private ProfilModeleObject(ProfilModeleModel model, UbiMainManager mainManager) : base(model, mainManager)
		{
            ConstructorUserCode();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Condition d'affectation du profil modèle aux salariés
		/// </summary>
		public String ConditionAffectation
		{
			 get
			 {
				return StringPropertyValue(Model.ConditionAffectationProperty);
			 }

			 set
			 {
				SetStringPropertyValue(Model.ConditionAffectationProperty, value);
			 }
		}
		/// <summary>
		/// Code
		/// </summary>
		public String Code
		{
			 get
			 {
				return StringPropertyValue(Model.CodeProperty);
			 }

			 set
			 {
				SetStringPropertyValue(Model.CodeProperty, value);
			 }
		}
		/// <summary>
		/// Libellé du profil modèle
		/// </summary>
		public override String Label 
		{
            get
            {
                // Produces the MsgDonnees.Profil text, then " : ", the code, " - " and the label.
                // For code P01 and label Cadres this gives "<Profil text> : P01 - Cadres".
                return LabelImplementation;
            }
        }
		/// <summary>
		/// Sous-profils
		/// </summary>
		public UbiList<IProfil> Profils
		{
			 get
			 {
				// This reads the same association property as AssociationsSousProfilProfil, but it
				// exposes the linked profiles rather than the association objects.
				return (UbiList<IProfil>)GetIndirectCollection(Model.AssociationsSousProfilProfilProperty);
			 }
		}
		/// <summary>
		/// Permet d'ajouter une instance de Sous-profils à ce Profil (Profil modèle)
		/// </summary>
		public IAssociationProfilSousProfil AddProfils(IProfil profil)
		{
			IAssociationProfilSousProfil newAssociationProfilSousProfil = MainManager.PlanPaieManager.CreateAssociationProfilSousProfil();
			
			// The association is created and filled but not added to any collection here. This
			// profile's InstanceId goes into IdSousProfil and the given profile's id goes into
			// IdProfil.
			newAssociationProfilSousProfil.IdSousProfil = InstanceId;
			newAssociationProfilSousProfil.IdProfil = profil.InstanceId;

			return newAssociationProfilSousProfil;
		}
		/// <summary>
		/// Associations sous profils profil
		/// </summary>
		public UbiList<IAssociationProfilSousProfil> AssociationsSousProfilProfil
		{
			 get
			 {
				return (UbiList<IAssociationProfilSousProfil>)CollectionPropertyValue(Model.AssociationsSousProfilProfilProperty);
			 }
		}
		/// <summary>
		/// Récupère l'association sous profil qui dépend du profil passé en paramètre.
		/// </summary>
		public IAssociationProfilSousProfil GetFromAssociationsSousProfilProfil(Guid idProfil)
		{
			UbiIndex associationProfilSousProfilIndex = World.PlanPaieModel.AssociationProfilSousProfilModel.ByProfilModeleIndex;

			// The lookup uses the ByProfilModeleIndex index, keyed on this profile's InstanceId
			// and then idProfil. Only the first matching association is returned.
			return (IAssociationProfilSousProfil) associationProfilSousProfilIndex.GetFirstThat(MainManagerObject, InstanceId, idProfil);
		}

		#endregion
		#region Actions
		/// <summary>
		/// Permet d'appeler les différentes méthodes du plan de paie en utilisant le serializable.
		/// </summary>
		public void InitialiseEdition(IListeProfilsModeles etatProfilModele)
		{
			InitialiseEditionImplementation(etatProfilModele);
		}

		#endregion

		#region Private methods

		#region Properties

		private ProfilModeleModel Model
		{
			  get
			  {
					// The model is the factory object itself, cast to ProfilModeleModel.
					return (ProfilModeleModel)GetFactory();
			  }
		}

		private ProfilModeleObject.Factory.FactoryContext FactoryContext
		{
			  get
			  {
					return (ProfilModeleObject.Factory.FactoryContext)GetFactory().Context;
			  }
		}

        #endregion

        #region Actions

        private void ConstructorUserCode()
        {
        }

        /// <summary>
        /// Initialisation par défaut du champ TypeProfil
        /// </summary>
        private void ValeurInitialeTypeProfil()
        {
            TypeProfil = TypeProfilEnum.Modele;
        }

        #endregion

        #region FillDefaultValues
        /// <summary>
		/// Initialises the default values.
		/// </summary>
		public override void FillDefaultValues()
		{
			// The base defaults are applied first, and TypeProfil is then forced to Modele.
			// Swapping these two calls would let the base defaults overwrite the profile type.
			base.FillDefaultValues();

			ValeurInitialeTypeProfil();
		}
        #endregion
        #region Actions

        #region Validate
        public void ValidateCompleteExpressions(UbiErrorContainer errors)
        {
            // Only the assignment condition expression is validated here.
            ValidateExpression(Model.ConditionAffectationProperty, errors);
        }
        #endregion Validate

        /// <summary>
        /// Méthode de validation de l'objet. Cette méthode est atteinte uniquement dans le cas d'un traitemnet normal ou apres ValidatePreAnalyse
        /// </summary>
        /// <param name="errorContainer">Le contenaire d'erreur qui permet d'accueyillir les anomalies détectées à la validation</param>
        /// <remarks>
        /// Cette méthode est invoquée pour valider l'objet dans son contexte 
        /// </remarks>
        [UbiMethod(typeof(UbiMethodAttribute), UbiMethodType.SpecialValidate)]
        internal bool ValideObjet(UbiErrorContainer errorContainer)
        {
            // The assignment condition is checked only when the thread's processing type is
            // Normal; in any other processing type it is skipped here. The method always returns
            // true, so problems reach the caller only as entries in the error container.
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.Normal)
            {
                ValidateCompleteExpressions(errorContainer);
            }

            return true;
        }
        #endregion Validate

        /// <summary>
        /// Obtenir le Code
        /// </summary>
        public override string GetCode()
        {
            return Code;
        }

        /// <summary>
        /// Obtenir le Libelle
        /// </summary>
        public override string GetLibelle()
        {
            return Libelle;
        }

        private void InitialiseEditionImplementation(IListeProfilsModeles etatProfilModele)
        {
            // The header fields are copied before the pay item lines so that each entry in the
            // listing carries its profile's code, condition and label.
            etatProfilModele.Code = Code;
            etatProfilModele.ConditionAffectation = ConditionAffectation;
            etatProfilModele.Libelle = Libelle;

            foreach (IRubrique rubrique in RubriquesAssociees)
            {
                // One listing line is created per associated pay item, through the editions
                // factory, with this profile passed as the owner. With no associated pay items the
                // listing gets the header fields and an empty ListeRubriques.
                IListeProfilsModeles_Rubriques rubriqueListeEtat = (IListeProfilsModeles_Rubriques)PaieModel.Instance.PlanPaieEditionsModel.ListeProfilsModeles_RubriquesModel.CreateObject(this);
                rubriqueListeEtat.Code = rubrique.Code;
                rubriqueListeEtat.ConditionAffectation = rubrique.ConditionAffectation;
                rubriqueListeEtat.ConditionApplication = rubrique.ConditionApplication;
                rubriqueListeEtat.Libelle = rubrique.Libelle;
                etatProfilModele.ListeRubriques.Add(rubriqueListeEtat);
            }
        }

        /// <summary>
        ///	Overridden Label accessor. Affichage Code - Libelle.
        /// </summary>
        private string LabelImplementation => (MsgDonnees.Profil + " : " + GetCode() + " - " + GetLibelle());

        #endregion

        #region class Factory

		[Serializable]
		public new sealed class Factory : ProfilModeleModel, IMasterDataFactory
        {
            #region constructor

            internal Factory(PaieModel model) : base(model, typeof(ProfilModeleObject), "IProfilModele")
            {
                // The context is built in the factory constructor, so the validation rule is
                // registered once for each factory.
                Context = new FactoryContext(this);
            }
           #endregion
            #region NewInstance

            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
			   return new ProfilModeleObject(this, mainManager);
			}

			#endregion

			#region Factory Context

			public sealed new class FactoryContext : ProfilObject.Factory.FactoryContext
			{
				internal FactoryContext(ProfilModeleModel model) : base(model)
				{
                    FactoryContextConstructorUserCode();
				}

				public new ProfilModeleModel Model
				{
					  get
					  {
							return (ProfilModeleModel)base.Model;
					  }
				}

                #region UserCode
                private void FactoryContextConstructorUserCode()
                {
                    // Registers the object rule so that validating through the factory ends up in
                    // the instance's ValideObjet. Without this registration the assignment
                    // condition would never be checked during validation.
                    AjouteRegleObjet(ReglesObjet.Valide, ValideObjet);
                }

                #region Méthodes de Validation
                /// <summary>
                /// Méthode de validation de l'objet. Cette méthode est atteinte uniquement dans le cas d'un traitemnet normal ou apres ValidatePreAnalyse
                /// </summary>
                /// <param name="paieInstance">Instance de l'objet à valider</param>
                /// <param name="errorContainer">Le contenaire d'erreur qui permet d'accueyillir les anomalies détectées à la validation</param>
                /// <remarks>
                /// Cette méthode est invoquée comme règle de validation de l'objet 
                /// </remarks>
                private bool ValideObjet(IPaieTransactable paieInstance, UbiErrorContainer errorContainer)
                {
                    // The cast requires that the instance was built by this factory. Any other
                    // IPaieTransactable would throw InvalidCastException.
                    return ((ProfilModeleObject)paieInstance).ValideObjet(errorContainer);
                }
                #endregion
                #endregion
            }

			#endregion
		}

		#endregion
	}
}
