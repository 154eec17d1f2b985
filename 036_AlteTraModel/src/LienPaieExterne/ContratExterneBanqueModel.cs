/*
 * Declares the abstract metadata model for ContratExterneBanque records on top of BanqueModel. The
 * base constructor runs first with the fixed name "ContratExterneBanque", so inherited properties
 * such as InstanceIdProperty already exist when the constructor builds its own properties and a
 * composite index. The constructor then links IdContratExterne to the InstanceId of
 * IPaieTransactable, sets the table options and calls an empty user hook. Collections of these
 * records come back as UbiList<IContratExterneBanque>, and instances are registered under a fixed
 * string key.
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
	using AlteTra.Model.Outils;

	#endregion

	/// <summary>
	/// Génération du modèle du workshop 'LienPaieExterne'.
	/// </summary>
	[Serializable()]
	public abstract class ContratExterneBanqueModel : AlteTra.Model.Outils.BanqueModel
	{
		#region Generated code

		#region Properties

		public readonly UbiProperty IdContratExterneProperty;
		public readonly UbiProperty TypeRepartitionProperty;
		public readonly UbiProperty ValeurRepartitionProperty;
		public readonly UbiProperty OrdreProperty;
		public readonly UbiProperty ContratExterneProperty;
		public readonly UbiIndex IdxContratExterneIndex;

		#endregion Properties

		#region Constructors

		/// <summary>
		/// Concrete subclasses supply the world, the CLR type and the name; the index and the
		/// dependency below read the property fields, so they must stay after the assignments that
		/// create them.
		/// </summary>
		protected ContratExterneBanqueModel(UbiBaseWorld world, Type type, string name)
			:
			base(world, type, name, "ContratExterneBanque")
		{
			#region Init

			// Instanciation des propriétés
			this.IdContratExterneProperty = new UbiProperty(this, "IdContratExterne", UbiGuid.DefaultDomain, UbiProperty.Flags.SystemManaged);
			this.TypeRepartitionProperty = new UbiProperty(this, "TypeRepartition", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeRepartitionEnum), false), UbiProperty.Flags.SystemManaged);
			// ValeurRepartition is the only property here created without a flags argument; its
			// decimal domain is built under the name "DecimalMontant".
			this.ValeurRepartitionProperty = new UbiProperty(this, "ValeurRepartition", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			this.OrdreProperty = new UbiProperty(this, "Ordre", UbiInteger.Int32Domain, UbiProperty.Flags.SystemManaged);
			// The lookup text "IContratExterne.IdxPrimaryKey(IdContratExterne)" ties this property
			// to the value held in IdContratExterneProperty. It is a plain string, so renaming
			// either side is not caught by the compiler.
			this.ContratExterneProperty = new UbiProperty(this, "ContratExterne", UbiBaseObject.DefaultDomain, "IContratExterne.IdxPrimaryKey(IdContratExterne)", UbiProperty.Flags.SystemManaged);
			// The index lists IdContratExterne first and the inherited InstanceId second. The
			// array copies the field values at this point, so building it before the assignments
			// above would put nulls in it.
			this.IdxContratExterneIndex = new UbiIndex(this, "IdxContratExterne", new UbiProperty[]
				{
					this.IdContratExterneProperty,
					this.InstanceIdProperty
				}, true, true, "", true
			);

			#endregion Init

			// Définition des dépendances.
			this.IdContratExterneProperty.PropertyReferences = new UbiPropertyThunk[]
				{
					new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")
				};

			#region SetOptions
			// TableName is set separately from the model name passed to the base constructor; both
			// read "ContratExterneBanque" here, and changing one does not change the other.
			this.TableName = "ContratExterneBanque";

			this.CanHaveFactoryPatcher = false;

			#endregion

			#region ConstructorUserCode

			// Runs last, so the user hook sees every property, the index, the dependency and the
			// options already set.
			this.ConstructorUserCode();

			#endregion
		}

		public UbiList<IContratExterneBanque> NewCollection()
		{
			// Casting this to UbiDomain makes the call reach the base parameterless NewCollection
			// instead of this method, which would call itself forever. The cast to
			// UbiList<IContratExterneBanque> throws if the returned collection is of another type.
			return (UbiList<IContratExterneBanque>) ((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}

		public override UbiCollection NewCollection(object[]contents, UbiExpression[]sortExpressions, int sortBits, object[]restrictingValues, bool readOnly)
		{
			// Passes every argument through unchanged and supplies this model as the list's
			// domain.
			return new UbiList<IContratExterneBanque>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		#endregion Constructors

		/// <summary>
		/// Retourne la clef par défaut utilisée à l'enregistrement des instances des IContratExterneBanque dans l'UbiReferenceDictionary.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// A literal rather than typeof(...).FullName, so it does not follow a rename of the
			// interface.
			return "AlteTra.Model.LienPaieExterne.IContratExterneBanque";
		}

		/// <summary>
		/// Renvoi le ResourceManager contenant les libellés/valeurs liés au modèle.
		/// </summary>
		public override ResourceManager GetResourceManager()
		{
			// Each model in this namespace returns this same LienPaieExterneBaseStrings resource
			// manager.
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
