/*
 * Declares the abstract metadata model for ContratExterneEvenement records on top of
 * PaieTransactableModel. The constructor defines a mandatory Code and Date, a contract id, an
 * Exclu boolean, a Type drawn from TypeMotifContratExterneEvenement and two lookup properties. It
 * then declares a secondary key over contract id, date and code, and links the contract id to
 * IPaieTransactable.InstanceId. Its ContratExterneValeurs property finds the values record whose
 * secondary key, IdContratExterneEvenement in ContratExterneValeursModel, equals this record's
 * InstanceId. Collections come back as UbiList<IContratExterneEvenement>.
 */
namespace AlteTra.Model.LienPaieExterne
{
	#region Using declarations
	using System;
	using Valdera.Kernel;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.Expressions;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Domains;
	using System.Resources;

	#endregion

	/// <summary>
	/// Génération du modèle du workshop 'LienPaieExterne'.
	/// </summary>
	[Serializable()]
	public abstract class ContratExterneEvenementModel : AlteTra.Model.Main.PaieTransactableModel
	{
		#region Generated code

		#region Properties

		public readonly UbiProperty CodeProperty;
		public readonly UbiProperty DateProperty;
		public readonly UbiProperty IdContratExterneProperty;
		public readonly UbiProperty ExcluProperty;
		public readonly UbiProperty TypeProperty;
		public readonly UbiProperty ContratExterneValeursProperty;
		public readonly UbiProperty ContratExterneProperty;

		#endregion Properties

		#region Constructors

		/// <summary>
		/// The secondary key and the dependency below read CodeProperty, DateProperty and
		/// IdContratExterneProperty, so they must stay after these assignments.
		/// </summary>
		protected ContratExterneEvenementModel(UbiBaseWorld world, Type type, string name)
			:
			base(world, type, name, "ContratExterneEvenement")
		{
			#region Init

			// Instanciation des propriétés
			this.CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.Alphanumeric, false, true), UbiProperty.Flags.Mandatory);
			// Date and Code are the only properties flagged Mandatory here, and both also take
			// part in the secondary key built below.
			this.DateProperty = new UbiProperty(this, "Date", UbiDate.DefaultDomain, UbiProperty.Flags.Mandatory);
			// IdContratExterne is the first part of the secondary key and the source value for the
			// ContratExterne lookup.
			this.IdContratExterneProperty = new UbiProperty(this, "IdContratExterne", UbiGuid.DefaultDomain, UbiProperty.Flags.SystemManaged);
			this.ExcluProperty = new UbiProperty(this, "Exclu", UbiBoolean.DefaultDomain, UbiProperty.Flags.SystemManaged);
			// Type uses the same enum type as TypesDispo and TypeDefaut in
			// MotifContratExterneEvenementModel.
			this.TypeProperty = new UbiProperty(this, "Type", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeMotifContratExterneEvenement), false), UbiProperty.Flags.SystemManaged);
			// The domain is named through a UbiDomainThunk holding the interface's full name as
			// text. The lookup "IContratExterneValeurs.IdxSecondaryKey(InstanceId)" matches this
			// record's InstanceId against the values model's key on IdContratExterneEvenement.
			// NotNull is combined with NonPersistent and SystemManaged.
			this.ContratExterneValeursProperty = new UbiProperty(this, "ContratExterneValeurs", new UbiDomainThunk("AlteTra.Model.LienPaieExterne.IContratExterneValeurs"), "IContratExterneValeurs.IdxSecondaryKey(InstanceId)", UbiProperty.Flags.NotNull | UbiProperty.Flags.NonPersistent | UbiProperty.Flags.SystemManaged);
			// Uses the same domain and lookup text as ContratExterneProperty in
			// ContratExterneBanqueModel, resolving through IdContratExterne.
			this.ContratExterneProperty = new UbiProperty(this, "ContratExterne", UbiBaseObject.DefaultDomain, "IContratExterne.IdxPrimaryKey(IdContratExterne)", UbiProperty.Flags.SystemManaged);

			// Instanciation des clefs secondaires
			this.MakeSecondaryKey(new UbiProperty[]
				{
					this.IdContratExterneProperty,
					this.DateProperty,
					this.CodeProperty
				}, true
			);

			#endregion Init

			// Définition des dépendances.
			this.IdContratExterneProperty.PropertyReferences = new UbiPropertyThunk[]
				{
					new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")
				};

			#region SetOptions
			// Set independently of the model name given to the base constructor.
			this.TableName = "ContratExterneEvenement";

			this.CanHaveFactoryPatcher = false;

			#endregion

			#region ConstructorUserCode

			// Runs after all properties, the key and the dependency exist.
			this.ConstructorUserCode();

			#endregion
		}

		public UbiList<IContratExterneEvenement> NewCollection()
		{
			// base.NewCollection() reaches the inherited parameterless method directly. The cast
			// throws if the collection returned is not a UbiList<IContratExterneEvenement>.
			return (UbiList<IContratExterneEvenement>) base.NewCollection();
		}

		public override UbiCollection NewCollection(object[]contents, UbiExpression[]sortExpressions, int sortBits, object[]restrictingValues, bool readOnly)
		{
			// Passes every argument through unchanged and supplies this model as the list's
			// domain.
			return new UbiList<IContratExterneEvenement>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		#endregion Constructors

		/// <summary>
		/// Retourne la clef par défaut utilisée à l'enregistrement des instances des IContratExterneEvenement dans l'UbiReferenceDictionary.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// A literal key that does not follow a rename of the interface.
			return "AlteTra.Model.LienPaieExterne.IContratExterneEvenement";
		}

		/// <summary>
		/// Renvoi le ResourceManager contenant les libellés/valeurs liés au modèle.
		/// </summary>
		public override ResourceManager GetResourceManager()
		{
			// Shares the LienPaieExterneBaseStrings resources with the other models of this
			// namespace.
			return LienPaieExterneBaseStrings.ResourceManager;
		}

		#region UserCode

		private void ConstructorUserCode()
		{
		}

		#endregion UserCode

		#endregion // Generated code
	}
}
