#region USING
using System;
using AlteTra.Velnefen.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Script;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Security.Model;
#endregion USING

namespace AlteTra.Velnefen.PlanPaie
{
	[Serializable]
	public sealed partial class AssociationCumulSousCumulObject : PaieObject, IAssociationCumulSousCumul
	{
		#region CONSTRUCTEURS
		/// <summary>
		/// Constructeur de la classe
		/// </summary>
		/// <param name="model">
		/// Modèle de l'instance à créer
		/// </param>
		/// <param name="mainManager">
		/// Gestionnaire principal de l'instance à créer
		/// </param>
		private AssociationCumulSousCumulObject (AssociationCumulSousCumulModel model, UbiMainManager mainManager) : base (model, mainManager)
		{
			// Runs the per-instance hook from the other half of the partial class; it is empty,
			// and anything added there runs after the base constructor.
			ConstructorUserCode ();
		}
		#endregion CONSTRUCTEURS

		#region [IAssociationCumulSousCumul] Accesseurs constants 

		/// <summary>
		/// CodeCumul propriété de calcul de la propriété IdCumul
		/// </summary>
		/// <value>
		/// Code du Cumul concerné par l'association
		/// </value>
		public new string CodeCumul 
		{
			get
			{ 
				// Null while IdCumul is the empty Guid, so a new association reports no
				// running-total code.
				return CodeCumulImplementation;
			}
		}

        /// <summary>
        /// CodeSousCumul propriété de calcul de la propriété IdSousCumul
        /// </summary>
        /// <value>
        /// Code du Sous-cumul concerné par l'association
        /// </value>
        public new string CodeSousCumul
        {
            get
            {
                // Null while IdSousCumul is the empty Guid; otherwise the Code of the navigated
                // sub-total.
                return CodeSousCumulImplementation;
            }
        }
        #endregion [IAssociationCumulSousCumul]  Accesseurs constants 

        #region [IAssociationCumulSousCumul] Accesseurs Element et Sens

        /// <summary>
        /// SensDataAccess : accès aux données de la propriété
        /// Sens
        /// </summary>
        private new AjoutEnum SensDataAccess
		{
			get
			{
				// Raw stored direction of the entity, bypassing versions.
				return (AjoutEnum) EnumPropertyValue (this.Model.SensProperty);
			}
			set
			{
				SetEnumPropertyValue (this.Model.SensProperty, value);
			}
		}

		/// <summary>
		/// Sens Propriété de calcul faisant appel si besoin au 
		/// gestionnaire de versions de la syntaxe
		/// </summary>
		public new AjoutEnum Sens
		{ 
			get 
			{
				// Gives the entity value when AccedeEntite holds, else the current version's Sens,
				// which must not be null then.
				return SensImplementation;
			}
			set
			{
				// May create or update the version for the current plan update; an unchanged value
				// on the current version is skipped.
				SensImplementation = value;
			}
		}
		#endregion [IAssociationCumulSousCumul] Accesseurs Element et Sens

		#region [IAssociationCumulSousCumul] Accesseurs IdCumul et IdSousCumul

#pragma warning disable IDE1006 // Styles d'affectation de noms
		public new Guid IdCumul 
#pragma warning restore IDE1006 // Styles d'affectation de noms
		{
			get
			{ 
				// The empty Guid here means no running total, which both CodeCumul and Cumul rely
				// on.
				return GuidPropertyValue (this.Model.IdCumulProperty);
			}
			set
			{
				SetGuidPropertyValue (this.Model.IdCumulProperty, value);
			}
		}
#pragma warning disable IDE1006 // Styles d'affectation de noms
		public new Guid IdSousCumul 
#pragma warning restore IDE1006 // Styles d'affectation de noms
		{
			get
			{ 
				// The sub-total is also an ICumul, so one running total can feed another through
				// this link.
				return GuidPropertyValue (this.Model.IdSousCumulProperty);
			}
			set
			{
				SetGuidPropertyValue (this.Model.IdSousCumulProperty, value);
			}
		}
		#endregion [IAssociationCumulSousCumul] Accesseurs IdCumul et IdSousCumul

		#region [IAssociationCumulSousCumul] Accesseurs Versions

		/// <summary>
		/// VersionEnCours Propriété surchargée faisant appel 
		/// au gestionnaire de versions métier
		/// </summary>
		public new IAssociationCumulSousCumulVersion VersionEnCours
		{
			get
			{ 
				// Unlike the pay-item association, the lookup takes no running-total argument and
				// uses the default period rule.
				return VersionEnCoursImplementation;
			}
			set
			{
				// Sets the thread's current plan update to the version's start update rather than
				// storing anything on this object.
				VersionEnCoursImplementation = value;
			}
		}

		/// <summary>
		/// SousCumul propriété de navigation de la propriété IdSousCumul
		/// </summary>
		/// <value>
		/// Sous-Cumul concerné par l'association
		/// </value>
		public new ICumul SousCumul 
		{
			get
			{ 
				// Navigation through IdSousCumul; CodeSousCumul avoids it while the id is empty.
				return (ICumul) GetPropertyValue (this.Model.SousCumulProperty);
			}
		}

		/// <summary>
		/// Cumul Propriété de navigation vers l'entité associée à la relation 
		/// IdCumulProperty
		/// </summary>
		public new ICumul Cumul 
		{
			get
			{
				// Navigation through IdCumul to the receiving running total.
				return (ICumul) GetPropertyValue (this.Model.CumulProperty);
			}
		}
		/// <summary>
		/// Versions Périodes de l'association
		/// </summary>
		public new UbiList <IAssociationCumulSousCumulVersion> Versions 
		{
			get
			{ 
				// Every version of the association, one per starting plan update.
				return (UbiList <IAssociationCumulSousCumulVersion>) CollectionPropertyValue (this.Model.VersionsProperty);
			}
		}
		#endregion [IAssociationCumulSousCumul] Accesseurs Versions

		#region [IAssociationCumulSousCumul] Opérations

		/// <summary>
		/// GetFromVersions Renvoie la version associée à la mise à jour de début
		/// </summary>
		/// <param name="idMiseAJourPlanPaieDebut">
		/// Identifiant de la mise à jour de début de la version associée
		/// </param>
		/// <remarks>
		/// Renvoie null si pas de version associée à la mise à jour de début
		/// </remarks>
		public IAssociationCumulSousCumulVersion GetFromVersions (Guid idMiseAJourPlanPaieDebut)
		{
			// Versions are indexed by owning association and starting plan update.
			UbiIndex secondaryKey = World.PlanPaieModel.AssociationCumulSousCumulVersionModel.SecondaryKey;
			// Returns the first match for this instance and start update, or null when there is
			// none.
			return (IAssociationCumulSousCumulVersion) secondaryKey.GetFirstThat (MainManagerObject, InstanceId, idMiseAJourPlanPaieDebut);
		}

		#endregion [IAssociationCumulSousCumul] Opérations

		#region [IAssociationCumulSousCumul] Accesseurs privés
		/// <summary>
		/// Modèle de la classe
		/// </summary>
		private new AssociationCumulSousCumulModel Model
		{
			get 
			{ 
				// The factory is the model, so this cast matches the creating factory.
				return (AssociationCumulSousCumulModel) GetFactory();
			}
		}

		/// <summary>
		/// Contexte de la factory de la classe
		/// </summary>
		private new Factory.FactoryContext FactoryContext
		{
			get
			{ 
				return (Factory.FactoryContext) GetFactory ().Context;
			}
		}
		#endregion [IAssociationCumulSousCumul] Accesseurs privés

		# region [AssociationCumulSousCumul] Factory

		/// <summary>
		/// Classe factory de la classe de traitement
		/// </summary>
		[Serializable]
		public sealed class Factory : AssociationCumulSousCumulModel, IUbiExtendedIndirectionFactory
		{
			#region CONSTRUCTEURS
			/// <summary>
			/// Constructeur unique de la classe
			/// </summary>
			/// <param name="model">
			/// Modèle père de la classe
			/// </param>
			/// <remarks>
			/// L'instance factory crée retourne des instances de la classe de traitement 
			/// coupelée au modèle
			/// </remarks>
			internal Factory (PaieModel model) : base (model, typeof (AssociationCumulSousCumulObject), "IAssociationCumulSousCumul")
			{
				// Built after the base model constructor, so the context sees an initialised
				// model.
				Context = new FactoryContext (this);
			}
			#endregion CONSTRUCTEURS

			#region IUbiIndirectionFactory Membres

			/// <summary>
			/// Retourne une nouvelle instance de la classe de traitement de 
			/// l'entité concernée, contenant les valeurs par défaut de la classe traitement 
			/// et qui est attachée au gestionnaire principal passé en argument
			/// </summary>
			/// <param name="mainManager">
			/// Gestionnaire principal auquel s'attache la nouvelle instance de la classe de traitement
			/// dont le modèle est donné par la factory qui délivre la nouvelle instance 
			/// </param>
			/// <returns>
			/// Nouvelle instance de la classe de traitement associée au modèle courant qui est 
			/// une indirection de l'objet traitement associé au modèle
			/// </returns>
			/// <remarks>
			/// Nouvelle classe de traitement attachée à un gestionnaire métier principal 
			/// </remarks>
			public override UbiBaseObject NewInstance (UbiMainManager mainManager)
			{
				// The constructor is private, so this is the only way to create instances.
				return new AssociationCumulSousCumulObject (this, mainManager);
			}
			#endregion IUbiIndirectionFactory Membres

			#region FactoryContext
			/// <summary>
			/// Classe d'encapsulation de données communes à tous les objets de la 
			/// classe de l'application
			/// </summary>
			/// <remarks>
			/// Cette classe définit un contexte d'exécution commun aux instances de la 
			/// classe.
			/// Ce contexte peut contenir des informations utilisables par 
			/// plusieurs processus différents aux moments des outpassings.
			/// </remarks>
			public sealed new class FactoryContext : PaieObject.Factory.FactoryContext
			{
				#region CONSTRUCTEURS
				/// <summary>
				/// Constructeur de la classe
				/// </summary>
				/// <param name="model">
				/// Modèle de l'objet mère pour lequel le contexte est défini
				/// </param>
				internal FactoryContext (AssociationCumulSousCumulModel model) : base(model)
				{
					// Empty hook kept for per-type context setup.
					FactoryContextConstructorUserCode ();
				}
				#endregion CONSTRUCTEURS

				#region PRINCIPALES FACILITES

				#region MODEL ACCESS
				/// <summary>
				/// Modèle associé au contexte
				/// </summary>
				public new AssociationCumulSousCumulModel Model
				{
					get
					{ 
						return (AssociationCumulSousCumulModel) base.Model;
					}
				}
				#endregion MODELE ACCESS

				#endregion PRINCIPALES FACILITES

				private void FactoryContextConstructorUserCode ()
				{
				}
			}
			#endregion FactoryContext
		}
		#endregion AssociationCumulSousCumulObject.Factory
	}
}
