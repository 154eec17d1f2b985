namespace AlteTra.Model.DeclarationDSIJ
{
	using System;
	using System.Resources;
	using Valdera.Kernel;
	using Valdera.Kernel.Collections;
	using static Valdera.Kernel.Core.UbiDecimal;
	using static Valdera.Kernel.Core.UbiGuid;
	using static Valdera.Kernel.Core.UbiString;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Expressions;
	using Valdera.Kernel.Meta;
	using Valdera.Script;
	using Valdera.Kernel.Core;

	/// <summary>
	/// Base definition for the DSIJInterruptionActivite_AT class.
	/// </summary>
	[Serializable()]
	public abstract class DSIJInterruptionActivite_ATModel : AlteTra.Model.Main.PaieTransactableModel
	{
		/// <summary>
		/// Declaration of IdDSIJ property metadata.
		/// </summary>
		public readonly UbiProperty IdDSIJProperty;
		/// <summary>
		/// Declaration of Debut property metadata.
		/// </summary>
		public readonly UbiProperty DebutProperty;
		/// <summary>
		/// Declaration of Fin property metadata.
		/// </summary>
		public readonly UbiProperty FinProperty;
		/// <summary>
		/// Declaration of Motif property metadata.
		/// </summary>
		public readonly UbiProperty MotifProperty;
		/// <summary>
		/// Declaration of MaintienSalaire property metadata.
		/// </summary>
		public readonly UbiProperty MaintienSalaireProperty;
		/// <summary>
		/// Declaration of BrutPerdu property metadata.
		/// </summary>
		public readonly UbiProperty BrutPerduProperty;
		/// <summary>
		/// Declaration of Cotisations property metadata.
		/// </summary>
		public readonly UbiProperty CotisationsProperty;
		/// <summary>
		/// Declaration of DSIJ property metadata.
		/// </summary>
		public readonly UbiProperty DSIJProperty;
		
		/// <summary>
		/// User code for the constructor.
		/// </summary>
		private void _constructorUserCode()
		{
		}
		
		/// <summary>
		/// Base class constructor for the DSIJInterruptionActivite_AT class.
		/// </summary>
		protected DSIJInterruptionActivite_ATModel(UbiBaseWorld world, Type type, string name) : 
				base(world, type, name, "DSIJInterruptionActivite_AT")
		{
			// IdDSIJ is the required Guid of the parent declaration. With Not_0, an all-zero Guid
			// is refused.
			this.IdDSIJProperty = new UbiProperty(this, "IdDSIJ", UbiGuid.DefaultDomain, ((UbiProperty.Flags.Disallow_Null | UbiProperty.Flags.Not_0))
							| UbiProperty.Flags.Not_0);
			// Debut and Fin are both required dates and, together with IdDSIJ, form the unique key
			// below. Nothing here checks that Fin is not before Debut.
			this.DebutProperty = new UbiProperty(this, "Debut", UbiDate.DefaultDomain, ((UbiProperty.Flags.Disallow_Null | UbiProperty.Flags.Not_0))
							| UbiProperty.Flags.Not_0);
			this.FinProperty = new UbiProperty(this, "Fin", UbiDate.DefaultDomain, ((UbiProperty.Flags.Disallow_Null | UbiProperty.Flags.Not_0))
							| UbiProperty.Flags.Not_0);
			this.MotifProperty = new UbiProperty(this, "Motif", UbiString.Domain.Make(15, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			this.MaintienSalaireProperty = new UbiProperty(this, "MaintienSalaire", UbiString.Domain.Make(15, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			// BrutPerdu and Cotisations are optional amounts with 20 digits, 5 of them decimals,
			// so up to 15 integer digits. They use the "DecimalMontant" format.
			this.BrutPerduProperty = new UbiProperty(this, "BrutPerdu", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			this.CotisationsProperty = new UbiProperty(this, "Cotisations", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
			// DSIJ resolves the parent through IDSIJ.IdxPrimaryKey using IdDSIJ. Unlike the sender
			// and employer models, it uses UbiBaseObject.DefaultDomain and carries no
			// Not_Serialized flag.
			this.DSIJProperty = new UbiProperty(this, "DSIJ", UbiBaseObject.DefaultDomain, "IDSIJ.IdxPrimaryKey(IdDSIJ)", ((UbiProperty.Flags.Disallow_Null | UbiProperty.Flags.Not_0))
							| UbiProperty.Flags.Not_0);
			// The unique key on (IdDSIJ, Debut, Fin) stops the same interruption period from being
			// stored twice in one declaration. Two periods with the same start but different ends
			// are still allowed.
			this.MakeSecondaryKey(new UbiProperty[] {
						this.IdDSIJProperty,
						this.DebutProperty,
						this.FinProperty}, true);
			// IdDSIJ is declared as a reference to IPaieTransactable.InstanceId, which ties this
			// row to the parent declaration's identity.
			this.IdDSIJProperty.PropertyReferences = new UbiPropertyThunk[] {
					new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
			this.TableName = "DSIJInterruptionActivite_AT";
			this._constructorUserCode();
		}
		
		/// <summary>
		/// Create a new UbiList of IDSIJInterruptionActivite_AT instances.
		/// </summary>
		public UbiList<IDSIJInterruptionActivite_AT> NewCollection()
		{
			// The cast relies on the overload below always building a UbiList of
			// IDSIJInterruptionActivite_AT.
			return ((UbiList<IDSIJInterruptionActivite_AT>)(base.NewCollection()));
		}
		
		/// <summary>
		/// Create a new UbiList of IDSIJInterruptionActivite_AT instances.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IDSIJInterruptionActivite_AT>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		
		/// <summary>
		/// Registration key for default properties displayed in the UbiList.AsString() method.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// This key must equal the interface's full name for the default AsString properties to
			// resolve.
			return "AlteTra.Model.DeclarationDSIJ.IDSIJInterruptionActivite_AT";
		}
		
		/// <summary>
		/// Get information to get resources to create labels.
		/// </summary>
		public override ResourceManager GetResourceManager()
		{
			return AlteTra.Model.DeclarationDSIJ.DeclarationDSIJBaseStrings.ResourceManager;
		}
	}
}
