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
	public sealed partial class AssociationCumulRubObject : PaieObject, IAssociationCumulRub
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
		private AssociationCumulRubObject (AssociationCumulRubModel model, UbiMainManager mainManager) : base (model, mainManager)
		{
			// Runs the per-instance hook from the other half of the partial class; it currently
			// does nothing, so any setup added there runs after the base constructor has attached
			// the model and main manager.
			ConstructorUserCode ();
		}
		#endregion CONSTRUCTEURS

		#region [IAssociationCumulRub] Accesseurs constants 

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
				// Null when IdCumul is still the empty Guid, so callers must expect null on a new
				// association before the running total is chosen.
				return CodeCumulImplementation;
			}
		}

		/// <summary>
		/// CodeRubrique propriété de calcul de la propriété IdRubrique
		/// </summary>
		/// <value>
		/// Code de la rubrique concernée par l'association
		/// </value>
		public new string CodeRubrique 
		{
			get
			{ 
				// Null when IdRubrique is the empty Guid; otherwise it reads the Code of the
				// navigated pay item.
				return CodeRubriqueImplementation;
			}
		}
		#endregion [IAssociationCumulRub]  Accesseurs constants 

		#region [IAssociationCumulRub] Accesseurs Element et Sens

		/// <summary>
		/// ElementDataAccess : accès aux données de la propriété
		/// Element
		/// </summary>
		private new ElementEnum ElementDataAccess
		{
			get
			{
				// Raw stored value of the entity itself, bypassing the versions; only the getter
				// built on it decides whether this or the current version is returned.
				return (ElementEnum) EnumPropertyValue (this.Model.ElementProperty);
			}
			set
			{
				SetEnumPropertyValue (this.Model.ElementProperty, value);
			}
		}

		/// <summary>
		/// Element Propriété de calcul faisant appel si besoin au 
		/// gestionnaire de versions de la syntaxe
		/// </summary>
		public new ElementEnum Element
		{ 
			get 
			{
				// Returns the entity value when AccedeEntite allows it, else the Element of the
				// current version, which must then not be null.
				return ElementImplementation;
			}
			set
			{
				// Writing may create or update the version for the current plan update before, and
				// possibly instead of, touching the stored entity value.
				ElementImplementation = value;
			}
		}

		/// <summary>
		/// SensDataAccess : accès aux données de la propriété
		/// Sens
		/// </summary>
		private new AjoutEnum SensDataAccess
		{
			get
			{
				// Raw stored direction of the entity, read without any version lookup.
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
				// Follows the same rule as Element: the entity value when AccedeEntite holds,
				// otherwise the current version's Sens.
				return SensImplementation;
			}
			set
			{
				// A value equal to the current version's Sens returns early and leaves the
				// versions unchanged.
				SensImplementation = value;
			}
		}
		#endregion [IAssociationCumulRub] Accesseurs Element et Sens

		#region [IAssociationCumulRub] Accesseurs IdCumul et IdRubrique

#pragma warning disable IDE1006 // Styles d'affectation de noms
		public new Guid IdCumul 
#pragma warning restore IDE1006 // Styles d'affectation de noms
		{
			get
			{ 
				// Stays the empty Guid until set, and CodeCumul and Cumul both depend on that.
				return GuidPropertyValue (this.Model.IdCumulProperty);
			}
			set
			{
				SetGuidPropertyValue (this.Model.IdCumulProperty, value);
			}
		}
#pragma warning disable IDE1006 // Styles d'affectation de noms
		public new Guid IdRubrique 
#pragma warning restore IDE1006 // Styles d'affectation de noms
		{
			get
			{ 
				// The empty Guid here makes CodeRubrique return null instead of navigating to
				// Rubrique.
				return GuidPropertyValue (this.Model.IdRubriqueProperty);
			}
			set
			{
				SetGuidPropertyValue (this.Model.IdRubriqueProperty, value);
			}
		}
		#endregion [IAssociationCumulRub] Accesseurs IdCumul et IdRubrique

		#region [IAssociationCumulRub] Accesseurs Versions

		/// <summary>
		/// VersionEnCours Propriété surchargée faisant appel 
		/// au gestionnaire de versions métier
		/// </summary>
		public new IAssociationCumulRubVersion VersionEnCours
		{
			get
			{ 
				// The version is resolved through the running total's setting, so it can differ
				// from the one a sub-total association would pick.
				return VersionEnCoursImplementation;
			}
			set
			{
				// Does not store the version on this object; it moves the thread's current plan
				// update to the version's start update, which affects every versioned object read
				// on that thread.
				VersionEnCoursImplementation = value;
			}
		}

		/// <summary>
		/// Rubrique propriété de navigation de la propriété IdRubrique
		/// </summary>
		/// <value>
		/// Rubrique concernée par l'association
		/// </value>
		public new IRubrique Rubrique 
		{
			get
			{ 
				// Navigation through IdRubrique; CodeRubrique guards its use with the empty-Guid
				// test.
				return (IRubrique) GetPropertyValue (this.Model.RubriqueProperty);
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
				return (ICumul) GetPropertyValue (this.Model.CumulProperty);
			}
		}
		/// <summary>
		/// Versions Périodes de l'association
		/// </summary>
		public new UbiList <IAssociationCumulRubVersion> Versions 
		{
			get
			{ 
				// Every version of this association, one per starting plan update.
				return (UbiList <IAssociationCumulRubVersion>) CollectionPropertyValue (this.Model.VersionsProperty);
			}
		}
		#endregion [IAssociationCumulRub] Accesseurs Versions

		#region [IAssociationCumulRub] Opérations

		/// <summary>
		/// GetFromVersions Renvoie la version associée à la mise à jour de début
		/// </summary>
		/// <param name="idMiseAJourPlanPaieDebut">
		/// Identifiant de la mise à jour de début de la version associée
		/// </param>
		/// <remarks>
		/// Renvoie null si pas de version associée à la mise à jour de début
		/// </remarks>
		public IAssociationCumulRubVersion GetFromVersions (Guid idMiseAJourPlanPaieDebut)
		{
			// The secondary key of the version model indexes versions by owning association and
			// starting plan update.
			UbiIndex secondaryKey = World.PlanPaieModel.AssociationCumulRubVersionModel.SecondaryKey;
			// Returns the first version matching this instance and that start update, or null when
			// none matches.
			return (IAssociationCumulRubVersion) secondaryKey.GetFirstThat (MainManagerObject, InstanceId, idMiseAJourPlanPaieDebut);
		}

		#endregion [IAssociationCumulRub] Opérations

		#region [IAssociationCumulRub] Accesseurs privés
		/// <summary>
		/// Modèle de la classe
		/// </summary>
		private new AssociationCumulRubModel Model
		{
			get 
			{ 
				// The factory is itself the model, so the cast always matches the factory that
				// created the instance.
				return (AssociationCumulRubModel) GetFactory();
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
		#endregion [IAssociationCumulRub] Accesseurs privés

		# region [AssociationCumulRub] Factory

		/// <summary>
		/// Classe factory de la classe de traitement
		/// </summary>
		[Serializable]
		public sealed class Factory : AssociationCumulRubModel, IUbiExtendedIndirectionFactory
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
			internal Factory (PaieModel model) : base (model, typeof (AssociationCumulRubObject), "IAssociationCumulRub")
			{
				// The context is built after the base model constructor, so it can read a fully
				// initialised model.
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
				// Only path to an instance, since the constructor is private.
				return new AssociationCumulRubObject (this, mainManager);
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
				internal FactoryContext (AssociationCumulRubModel model) : base(model)
				{
					// Empty hook kept so per-type setup of the context has a place to go.
					FactoryContextConstructorUserCode ();
				}
				#endregion CONSTRUCTEURS

				#region PRINCIPALES FACILITES

				#region MODEL ACCESS
				/// <summary>
				/// Modèle associé au contexte
				/// </summary>
				public new AssociationCumulRubModel Model
				{
					get
					{ 
						return (AssociationCumulRubModel) base.Model;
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
		#endregion AssociationCumulRubObject.Factory
	}
}
