/*
 * Declares the abstract metadata model for ContratExterneValeurs records on top of
 * PaieTransactableModel. Each record points at one ContratExterneEvenement through
 * IdContratExterneEvenement, which is also the record's only secondary key. The record holds
 * reference, option and population strings with DSN counterparts, an affiliation date, nullable
 * integer counts and a read-only NbAyantsDroit. A non-persistent collection gathers
 * IContratExterneValeursTrancheDSN records through the same id. The constructor lists two
 * referenced properties for that id, IPaieTransactable.InstanceId and
 * IContratExterneValeursTrancheDSN.IdContratExterne, and collections come back as
 * UbiList<IContratExterneValeurs>.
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
	using System.ComponentModel;
	using System.Resources;

	#endregion

	/// <summary>
	/// Génération du modèle du workshop 'LienPaieExterne'.
	/// </summary>
	[Serializable()]
	public abstract class ContratExterneValeursModel : AlteTra.Model.Main.PaieTransactableModel
	{
		#region Generated code

		#region Properties

		public readonly UbiProperty ReferenceContratProperty;
		public readonly UbiProperty CodeOptionProperty;
		public readonly UbiProperty CodePopulationProperty;
		public readonly UbiProperty DateAffiliationProperty;
		public readonly UbiProperty NbEnfantsAyantsDroitProperty;
		public readonly UbiProperty NbAdultesAyantsDroitProperty;
		public readonly UbiProperty NbAutresAyantsDroitProperty;
		public readonly UbiProperty NbAyantsDroitProperty;
		public readonly UbiProperty IdContratExterneEvenementProperty;
		public readonly UbiProperty CodeOptionDSNProperty;
		public readonly UbiProperty CodePopulationDSNProperty;
		public readonly UbiProperty ReferenceContratDSNProperty;
		public readonly UbiProperty NbAyantsDroitPaieProperty;
		public readonly UbiProperty ContratExterneValeursTranchesDSNProperty;
		public readonly UbiProperty ContratExterneEvenementProperty;

		#endregion Properties

		#region Constructors

		/// <summary>
		/// Every later step (SetIsResult, the secondary key, the dependency list) reads fields
		/// assigned earlier in this constructor, so the order of statements matters.
		/// </summary>
		protected ContratExterneValeursModel(UbiBaseWorld world, Type type, string name)
			:
			base(world, type, name, "ContratExterneValeurs")
		{
			#region Init

			// Instanciation des propriétés
			this.ReferenceContratProperty = new UbiProperty(this, "ReferenceContrat", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.Alphanumeric, false, true));
			// ReferenceContrat, CodeOption, CodePopulation and their three DSN counterparts are
			// built from the same string-domain arguments. None of them carries a flag.
			this.CodeOptionProperty = new UbiProperty(this, "CodeOption", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.Alphanumeric, false, true));
			this.CodePopulationProperty = new UbiProperty(this, "CodePopulation", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.Alphanumeric, false, true));
			this.DateAffiliationProperty = new UbiProperty(this, "DateAffiliation", UbiDate.DefaultDomain);
			// The three NbEnfantsAyantsDroit, NbAdultesAyantsDroit and NbAutresAyantsDroit counts
			// use a nullable Int32 domain, so each may be left without a value, unlike
			// NbAyantsDroit below.
			this.NbEnfantsAyantsDroitProperty = new UbiProperty(this, "NbEnfantsAyantsDroit", UbiInteger.Int32Domain.MakeNullable());
			this.NbAdultesAyantsDroitProperty = new UbiProperty(this, "NbAdultesAyantsDroit", UbiInteger.Int32Domain.MakeNullable());
			this.NbAutresAyantsDroitProperty = new UbiProperty(this, "NbAutresAyantsDroit", UbiInteger.Int32Domain.MakeNullable());
			// NbAyantsDroit uses the non-nullable Int32 domain with NotNull, ReadOnly and
			// SystemManaged. It is marked as a result on the next line, which must follow this
			// assignment because it is called on the new instance.
			this.NbAyantsDroitProperty = new UbiProperty(this, "NbAyantsDroit", UbiInteger.Int32Domain, UbiProperty.Flags.NotNull | UbiProperty.Flags.ReadOnly | UbiProperty.Flags.SystemManaged);
			this.NbAyantsDroitProperty.SetIsResult();
			// This id is the join value for the record: the ContratExterneEvenement lookup, the
			// tranche collection and the secondary key built below all read it.
			this.IdContratExterneEvenementProperty = new UbiProperty(this, "IdContratExterneEvenement", UbiGuid.DefaultDomain, UbiProperty.Flags.SystemManaged);
			this.CodeOptionDSNProperty = new UbiProperty(this, "CodeOptionDSN", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.Alphanumeric, false, true));
			this.CodePopulationDSNProperty = new UbiProperty(this, "CodePopulationDSN", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.Alphanumeric, false, true));
			this.ReferenceContratDSNProperty = new UbiProperty(this, "ReferenceContratDSN", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.Alphanumeric, false, true));
			// NbAyantsDroitPaie is nullable and carries no flag, and it is kept apart from the
			// read-only NbAyantsDroit.
			this.NbAyantsDroitPaieProperty = new UbiProperty(this, "NbAyantsDroitPaie", UbiInteger.Int32Domain.MakeNullable());
			// Gathers IContratExterneValeursTrancheDSN records by their secondary key, with this
			// record's IdContratExterneEvenement in the first position and "*" in the second. It
			// is NonPersistent, and unlike the ContratExterneValeurs lookup in
			// ContratExterneEvenementModel it is not NotNull.
			this.ContratExterneValeursTranchesDSNProperty = new UbiProperty(this, "ContratExterneValeursTranchesDSN", UbiCollection.DefaultDomain, "IContratExterneValeursTrancheDSN.IdxSecondaryKey(IdContratExterneEvenement,*)", UbiProperty.Flags.NonPersistent);
			// Resolves the owning event by primary key from IdContratExterneEvenement. The domain
			// is given as a UbiDomainThunk holding the interface name, and the property is NotNull
			// and SystemManaged.
			this.ContratExterneEvenementProperty = new UbiProperty(this, "ContratExterneEvenement", new UbiDomainThunk("AlteTra.Model.LienPaieExterne.IContratExterneEvenement"), "IContratExterneEvenement.IdxPrimaryKey(IdContratExterneEvenement)", UbiProperty.Flags.NotNull | UbiProperty.Flags.SystemManaged);

			// Instanciation des clefs secondaires
			this.MakeSecondaryKey(new UbiProperty[]
				{
					this.IdContratExterneEvenementProperty
				}, true
			);

			#endregion Init

			// Définition des dépendances.
			this.IdContratExterneEvenementProperty.PropertyReferences = new UbiPropertyThunk[]
				{
					new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId"),
					new UbiPropertyThunk(this.WorldObject, "IContratExterneValeursTrancheDSN", "IdContratExterne")
				};

			#region SetOptions
			// Set independently of the model name passed to the base constructor.
			this.TableName = "ContratExterneValeurs";

			this.CanHaveFactoryPatcher = false;

			#endregion

			#region ConstructorUserCode

			// Runs last, after the key and both dependencies are in place.
			this.ConstructorUserCode();

			#endregion
		}

		public UbiList<IContratExterneValeurs> NewCollection()
		{
			// Reaches the inherited parameterless method; the cast throws if the result is not a
			// UbiList<IContratExterneValeurs>.
			return (UbiList<IContratExterneValeurs>) base.NewCollection();
		}

		public override UbiCollection NewCollection(object[]contents, UbiExpression[]sortExpressions, int sortBits, object[]restrictingValues, bool readOnly)
		{
			// Passes every argument through unchanged and supplies this model as the list's
			// domain.
			return new UbiList<IContratExterneValeurs>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		#endregion Constructors

		/// <summary>
		/// Retourne la clef par défaut utilisée à l'enregistrement des instances des IContratExterneValeurs dans l'UbiReferenceDictionary.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// A literal key that does not follow a rename of the interface.
			return "AlteTra.Model.LienPaieExterne.IContratExterneValeurs";
		}

		/// <summary>
		/// Renvoi le ResourceManager contenant les libellés/valeurs liés au modèle.
		/// </summary>
		public override ResourceManager GetResourceManager()
		{
			// Shares the LienPaieExterneBaseStrings resources with the sibling models.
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
