/*
 * Represents a regularisation data calculation. Its identifiers, period and parent calculation are
 * not kept in fields: they are read and written through property descriptors of the model returned
 * by GetFactory(). Rubriques and variables are linked through association objects. Indirect
 * collections expose the linked items themselves, and secondary-key lookups return one association
 * that matches an id, nature, unite and instance id. The list builders walk an association
 * collection and keep the entries that pass the DeclarationsHelper filters. Each kept entry is
 * wrapped in an ElementCalculDonnee pointing back to this object, and the list is sorted by code
 * unless it is built for calculation. The nested Factory is the only creator of instances and owns
 * one typed FactoryContext.
 */
using System;

using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Dossier;
using AlteTra.Model.Declarations;


namespace AlteTra.Velnefen.Declarations {
	/// <summary>
	/// CalculDonneeRegularisationObject
	/// </summary>
	[Serializable]
	public sealed class CalculDonneeRegularisationObject : PaieObject, ICalculDonneeRegularisation {
		#region Propriétés

		#region IdCalculDonnee
		/// <summary>
		/// Propriété IdCalculDonnee
		/// </summary>
		/// <value>IdCalculDonnee</value>
		public Guid IdCalculDonnee {
			get {
				// The value lives in the base object's property store, keyed by the model's
				// descriptor. Model is the factory cast to the regularisation model.
				return GuidPropertyValue(Model.IdCalculDonneeProperty);
			}
			set {
				SetGuidPropertyValue(Model.IdCalculDonneeProperty, value);
			}
		}
		#endregion

		#region PeriodeRegularisation
		/// <summary>
		/// Propriété PeriodeRegularisation
		/// </summary>
		/// <value>PeriodeRegularisation</value>
		public UbiDate PeriodeRegularisation {
			get {
				return DatePropertyValue(Model.PeriodeRegularisationProperty);
			}
			set {
				SetDatePropertyValue(Model.PeriodeRegularisationProperty, value);
			}
		}
		#endregion

		#region RubriqueDSN
		/// <summary>
		/// Propriété RubriqueDSN
		/// </summary>
		/// <value>RubriqueDSN</value>
		public String RubriqueDSN {
			get {
				// Computed and read-only. It yields the parent calculation's Code only when that
				// calculation is an ICalculDSN, otherwise null.
				return RubriqueDSNImplementation;
			}
		}
		#endregion

		#region Rubrique
		public UbiList<IRubrique> Rubrique {
			get {
				// Reads the same association property as
				// AssociationsCalculDonneeRubriqueRegularisation, but GetIndirectCollection yields
				// the IRubrique objects on the far side of each association instead of the
				// associations.
				return (UbiList<IRubrique>)GetIndirectCollection(Model.AssociationsCalculDonneeRubriqueRegularisationProperty);
			}
		}
		public IAssociationCalculDonneeRubriqueRegularisation AddRubrique(IRubrique rubrique) {
			// Creates a fresh association through the declarations manager and links it by ids
			// only: this object's InstanceId is the parent and the rubrique's InstanceId is the
			// target. A null rubrique throws at the id assignment. This method does not itself
			// insert the association into the collection.
			IAssociationCalculDonneeRubriqueRegularisation result = MainManager.DeclarationsManager.CreateAssociationCalculDonneeRubriqueRegularisation();
			result.IdCalculDonneeRegularisation = InstanceId;
			result.IdRubrique = rubrique.InstanceId;
			return result;
		}
		public UbiList<IAssociationCalculDonneeRubriqueRegularisation> AssociationsCalculDonneeRubriqueRegularisation {
			get {
				return (UbiList<IAssociationCalculDonneeRubriqueRegularisation>)CollectionPropertyValue(Model.AssociationsCalculDonneeRubriqueRegularisationProperty);
			}
		}

		/// <summary>
		/// Cherche dans la collection d'objets associes celui qui satisfait les criteres demandes
		/// </summary>
		public IAssociationCalculDonneeRubriqueRegularisation GetFromAssociationsCalculDonneeRubriqueRegularisation(Guid idRubrique, String nature, String unite, Guid instanceId) {
			UbiIndex index = World.DeclarationsModel.AssociationCalculDonneeRubriqueRegularisationModel.SecondaryKey;
			// This object's InstanceId is passed as the leading key value, so only associations of
			// this calculation can match. The first hit of the secondary-key index is cast and
			// returned.
			return (IAssociationCalculDonneeRubriqueRegularisation)index.GetFirstThat(MainManagerObject, InstanceId, idRubrique, nature, unite, instanceId);
		}
		#endregion

		#region Variable
		public UbiList<IVariable> Variable {
			get {
				return (UbiList<IVariable>)GetIndirectCollection(Model.AssociationsCalculDonneeVariableRegularisationProperty);
			}
		}
		public IAssociationCalculDonneeVariableRegularisation AddVariable(IVariable variable) {
			// Same pattern as AddRubrique: the association gets this InstanceId and the variable's
			// InstanceId and is returned without further wiring.
			IAssociationCalculDonneeVariableRegularisation result = MainManager.DeclarationsManager.CreateAssociationCalculDonneeVariableRegularisation();
			result.IdCalculDonneeRegularisation = InstanceId;
			result.IdVariable = variable.InstanceId;
			return result;
		}
		public UbiList<IAssociationCalculDonneeVariableRegularisation> AssociationsCalculDonneeVariableRegularisation {
			get {
				return (UbiList<IAssociationCalculDonneeVariableRegularisation>)CollectionPropertyValue(Model.AssociationsCalculDonneeVariableRegularisationProperty);
			}
		}

		/// <summary>
		/// Cherche dans la collection d'objets associes celui qui satisfait les criteres demandes
		/// </summary>
		public IAssociationCalculDonneeVariableRegularisation GetFromAssociationsCalculDonneeVariableRegularisation(Guid idVariable, String nature, String unite, Guid instanceId) {
			UbiIndex index = World.DeclarationsModel.AssociationCalculDonneeVariableRegularisationModel.SecondaryKey;
			// Lookup scoped to this calculation through InstanceId, like the rubrique lookup, but
			// on the variable association model's secondary key.
			return (IAssociationCalculDonneeVariableRegularisation)index.GetFirstThat(MainManagerObject, InstanceId, idVariable, nature, unite, instanceId);
		}
		#endregion

		#region CalculDonnee
		/// <summary>
		/// Propriété CalculDonnee
		/// </summary>
		public ICalculDonnee CalculDonnee {
			get {
				return (ICalculDonnee)GetPropertyValue(Model.CalculDonneeProperty);
			}
			set {
			SetPropertyValue(Model.CalculDonneeProperty, value);
			}
		}
		#endregion

		#endregion

		#region Méthodes

		/// <summary>
		/// Goes through the parameterless extender overload, which supplies defaults: no
		/// nature/unite filter and pourCalcul false, so the list comes back sorted by code.
		/// </summary>
		public DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsVariablesRegularisation() {
			return GetListeElementsVariablesRegularisationImplementation();
		}
		public DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsRubriquesRegularisation() {
			return GetListeElementsRubriquesRegularisationImplementation();
		}
		public DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsRegularisation() {
			return GetListeElementsRegularisationImplementation();
		}


		#endregion

		#region Private Properties
		/// <summary>
		/// The Factory class derives from CalculDonneeRegularisationModel, so the factory object
		/// returned by GetFactory() is itself the model and the cast holds.
		/// </summary>
		private Model.Declarations.CalculDonneeRegularisationModel Model {
			get {
				return (Model.Declarations.CalculDonneeRegularisationModel)GetFactory();
			}
		}
		/// <summary>
		/// Hides the base FactoryContext with a typed one. It relies on Factory having assigned a
		/// CalculDonneeRegularisationObject.Factory.FactoryContext in its constructor.
		/// </summary>
		private new CalculDonneeRegularisationObject.Factory.FactoryContext FactoryContext {
			get {
				return (CalculDonneeRegularisationObject.Factory.FactoryContext)GetFactory().Context;
			}
		}
		#endregion

		#region Constructeurs
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="model">Modèle de l'objet</param>
		/// <param name="mainManager">Gestionnaire d'instance</param>
		private CalculDonneeRegularisationObject(Model.Declarations.CalculDonneeRegularisationModel model, UbiMainManager mainManager) : base(model, mainManager) {
			ConstructorUserCode();
		}
		#endregion

		private void ConstructorUserCode() {
		}

		#region Factory
		/// <summary>
		/// Factory
		/// </summary>
		[Serializable]
		public sealed class Factory : AlteTra.Model.Declarations.CalculDonneeRegularisationModel {
			#region Constructeurs
			/// <summary>
			/// Constructeur
			/// </summary>
			/// <param name="model">Modèle de déclaration</param>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(CalculDonneeRegularisationObject), "ICalculDonneeRegularisation") {
				// The context is built inside the factory constructor, so it exists before
				// NewInstance can hand out any object that reads FactoryContext.
				Context = new CalculDonneeRegularisationObject.Factory.FactoryContext(this);
			}
			#endregion

			/// <summary>
			/// Crée une nouvelle instance de CalculDonneeRegularisationObject
			/// </summary>
			/// <param name="mainManager">Gestionnaire d'instance</param>
			/// <returns>CalculDonneeRegularisationObject</returns>
			public override UbiBaseObject NewInstance(UbiMainManager mainManager) {
				// The object constructor is private, so this override is the only way instances
				// are produced.
				return new CalculDonneeRegularisationObject(this, mainManager);
			}


			#region FactoryContext
			/// <summary>
			/// FactoryContext
			/// </summary>
			public sealed class FactoryContext : PaieObject.Factory.FactoryContext {
				#region Constructeurs
				/// <summary>
				/// Constructeur
				/// </summary>
				/// <param name="model">Modèle de l'objet</param>
				internal FactoryContext(AlteTra.Model.Declarations.CalculDonneeRegularisationModel model) : base(model) {
					FactoryContextConstructorUserCode();
				}

				/// <summary>
				/// Modèle d'objet
				/// </summary>
				public AlteTra.Model.Declarations.CalculDonneeRegularisationModel Model {
					get {
						return (AlteTra.Model.Declarations.CalculDonneeRegularisationModel)base.Model;
					}
				}
				#endregion

				private void FactoryContextConstructorUserCode() {
				}
			}
			#endregion
		}
		#endregion

		#region Implementations Private Methods

		/// <summary>
		/// Each association is tested by KeepAsso against the requested nature, unite and parent
		/// nature together with the association's own values and Desactive flag. Every association
		/// that passes becomes one element that holds the association and a reference to this
		/// object.
		/// </summary>
		private DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsVariablesRegularisationImplementation(Boolean filtreNatureUnite, String nature, String unite, String natureParent, Boolean periodique, String codeRubriquePaie, Boolean pourCalcul, String filtres) {
			DeclarationsHelper.ListeElementsCalculDonnee liste = new DeclarationsHelper.ListeElementsCalculDonnee();

			foreach(IAssociationCalculDonneeVariableRegularisation asso in AssociationsCalculDonneeVariableRegularisation){
				if(DeclarationsHelper.KeepAsso(filtreNatureUnite, nature, unite, natureParent, asso.Nature, asso.Unite, asso.NatureParent, asso.Desactive)){
					DeclarationsHelper.ElementCalculDonnee element = new DeclarationsHelper.ElementCalculDonnee(this);

					element.AssociationCalculDonneeVariableRegularisation = asso;
					liste.Add(element);
				}
			}
			// When pourCalcul is true, sorting is skipped and elements stay in
			// association-collection order.
			if(!pourCalcul) {
				liste.SortByCode();
			}
			return liste;
		}

		private DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsRubriquesRegularisationImplementation(Boolean filtreNatureUnite, String nature, String unite, String natureParent, Boolean periodique, String codeRubriquePaie, Boolean pourCalcul, String filtres) {
			DeclarationsHelper.ListeElementsCalculDonnee liste = new DeclarationsHelper.ListeElementsCalculDonnee();

			foreach(IAssociationCalculDonneeRubriqueRegularisation asso in AssociationsCalculDonneeRubriqueRegularisation){
				// Rubrique associations must pass both KeepAsso and KeepRubrique. Because of &&
				// short-circuiting, KeepRubrique and the asso.Rubrique read run only for
				// associations already accepted by KeepAsso.
				if(DeclarationsHelper.KeepAsso(filtreNatureUnite, nature, unite, natureParent, asso.Nature, asso.Unite, asso.NatureParent, asso.Desactive) && DeclarationsHelper.KeepRubrique(asso.Rubrique, periodique, codeRubriquePaie, filtres)){
					DeclarationsHelper.ElementCalculDonnee element = new DeclarationsHelper.ElementCalculDonnee(this);

					element.AssociationCalculDonneeRubriqueRegularisation = asso;
					liste.Add(element);
				}
			}
			// Same rule as for variables: the list is sorted by code only for non-calculation use.
			if(!pourCalcul) {
				liste.SortByCode();
			}
			return liste;
		}

		private DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsRegularisationImplementation() {
			return null;
		}

		#endregion

		#region Virtual private method

		private String RubriqueDSNImplementation {
			get {
				// Example: if CalculDonnee is an ICalculDSN with Code "X", the result is "X". If
				// CalculDonnee is null or of any other calculation type, the result is null.
				if(CalculDonnee != null && CalculDonnee is Model.DeclarationDSN.ICalculDSN) {
					return CalculDonnee.Code;
				}
				return null;
			}
		}

		#endregion

		#region Extender Private Methods

		private DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsVariablesRegularisationImplementation() {
			// Trace: filtreNatureUnite=false, with nature, unite and natureParent null, goes to
			// KeepAsso; pourCalcul=false then triggers SortByCode.
			return GetListeElementsVariablesRegularisationImplementation(false, null, null, null, false, null, false, null);
		}

		private DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsRubriquesRegularisationImplementation() {
			// Same defaults as the variable overload. The extra rubrique criteria (periodique
			// false, codeRubriquePaie and filtres null) go to KeepRubrique.
			return GetListeElementsRubriquesRegularisationImplementation(false, null, null, null, false, null, false, null);
		}

		#endregion

	}
}
