/*
 * Defines a manager-level model for declaration data. The constructor flags the instance as a
 * manager, builds seven collection properties on itself, and then hands control to the subclass
 * through InitSubFactories. Subclasses fill in the sub-model properties. Their setters are
 * protected, so outside code can only read them. The collection properties are readonly and
 * assigned only in the constructor, so they already exist when InitSubFactories runs.
 */
namespace AlteTra.Model.Declarations
{
	using global::System;
	using global::Valdera.Kernel.Collections;
	using global::Valdera.Kernel.Meta;

	[Serializable]
	public abstract class DeclarationsManagerModel : AlteTra.Model.Main.PaieTransactableModel
	{
		/// <summary>
		/// Each collection property pairs a collection name with the default domain and an index
		/// expression; five use IdxSecondaryKey and two use IdxPrimaryKey.
		/// </summary>
		public readonly UbiProperty ColTiersDeclarantProperty;
		public readonly UbiProperty ColContactDeclarationProperty;
		public readonly UbiProperty ColEtablissementDeclarationsProperty;
		public readonly UbiProperty ColParametrageDeclarationEtablissementProperty;
		public readonly UbiProperty ColCalculDonneeProperty;
		public readonly UbiProperty ColCalculDonneeRegularisationProperty;
		public readonly UbiProperty ColDeclarationArchiveProperty;

		/// <summary>
		/// Called once at the end of the base constructor, before any derived constructor body
		/// runs. Overrides can rely on base state and the collection properties, but not on fields
		/// the derived constructor sets.
		/// </summary>
		protected abstract void InitSubFactories();

		public TiersDeclarantModel TiersDeclarantModel { get; protected set; }

		public ContactDeclarationModel ContactDeclarationModel { get; protected set; }

		public EtablissementDeclarationsModel EtablissementDeclarationsModel { get; protected set; }

		public ParametrageDeclarationEtablissementModel ParametrageDeclarationEtablissementModel { get; protected set; }

		public CalculDonneeModel CalculDonneeModel { get; protected set; }

		/// <summary>
		/// The association models and ElementCalculDonneeModel have no matching collection property
		/// registered in this class.
		/// </summary>
		public AssociationCalculDonneeRubriqueModel AssociationCalculDonneeRubriqueModel { get; protected set; }

		public AssociationCalculDonneeCumulModel AssociationCalculDonneeCumulModel { get; protected set; }

		public AssociationCalculDonneeVariableModel AssociationCalculDonneeVariableModel { get; protected set; }

		public AssociationCalculDonneeCumulVariableModel AssociationCalculDonneeCumulVariableModel { get; protected set; }

		public AssociationCalculDonneeSousCalculDonneeModel AssociationCalculDonneeSousCalculDonneeModel { get; protected set; }

		public CalculDonneeRegularisationModel CalculDonneeRegularisationModel { get; protected set; }

		public AssociationCalculDonneeRubriqueRegularisationModel AssociationCalculDonneeRubriqueRegularisationModel { get; protected set; }

		public AssociationCalculDonneeVariableRegularisationModel AssociationCalculDonneeVariableRegularisationModel { get; protected set; }

		public AssociationContactDeclarationEtablissementModel AssociationContactDeclarationEtablissementModel { get; protected set; }

		public DeclarationArchiveModel DeclarationArchiveModel { get; protected set; }

		public ElementCalculDonneeModel ElementCalculDonneeModel { get; protected set; }

		protected DeclarationsManagerModel(UbiBaseWorld world, Type type, string name, string externalName)
			: base(world, type, name, externalName)
		{
			// Runs before the properties are created, so the flag is already set when each
			// property receives this instance.
			this.SetIsManager();

			this.ColTiersDeclarantProperty   = new UbiProperty(this, "tiersDeclarants", UbiCollection.DefaultDomain, "ITiersDeclarant.IdxSecondaryKey(*)");
			this.ColContactDeclarationProperty   = new UbiProperty(this, "contactDeclarations", UbiCollection.DefaultDomain, "IContactDeclaration.IdxSecondaryKey(*)");
			this.ColEtablissementDeclarationsProperty   = new UbiProperty(this, "etablissementDeclarationss", UbiCollection.DefaultDomain, "IEtablissementDeclarations.IdxSecondaryKey(*)");
			this.ColParametrageDeclarationEtablissementProperty   = new UbiProperty(this, "parametrageDeclarationEtablissements", UbiCollection.DefaultDomain, "IParametrageDeclarationEtablissement.IdxPrimaryKey(*)");
			this.ColCalculDonneeProperty   = new UbiProperty(this, "calculDonnees", UbiCollection.DefaultDomain, "ICalculDonnee.IdxSecondaryKey(*)");
			// This index expression carries two wildcards, unlike the single-wildcard indexes of
			// the other collections.
			this.ColCalculDonneeRegularisationProperty   = new UbiProperty(this, "calculDonneeRegularisations", UbiCollection.DefaultDomain, "ICalculDonneeRegularisation.IdxSecondaryKey(*,*)");
			this.ColDeclarationArchiveProperty   = new UbiProperty(this, "declarationArchives", UbiCollection.DefaultDomain, "IDeclarationArchive.IdxPrimaryKey(*)");
			// Must stay last so that overrides see every collection property already assigned.
			this.InitSubFactories();
		}
	}
}
