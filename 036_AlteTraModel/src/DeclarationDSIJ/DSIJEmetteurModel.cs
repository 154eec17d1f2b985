namespace AlteTra.Model.DeclarationDSIJ
{
	using System;
	using System.Resources;
	using Valdera.Kernel;
	using Valdera.Kernel.Collections;
	using static Valdera.Kernel.Core.UbiGuid;
	using static Valdera.Kernel.Core.UbiString;
	using Valdera.Kernel.Expressions;
	using Valdera.Kernel.Meta;
	using Valdera.Script;
	using Valdera.Kernel.Core;
	
	/// <summary>
	/// Base definition for the DSIJEmetteur class.
	/// </summary>
	[Serializable()]
	public abstract class DSIJEmetteurModel : AlteTra.Model.Main.PaieTransactableModel
	{
		/// <summary>
		/// Declaration of IdDSIJ property metadata.
		/// </summary>
		public readonly UbiProperty IdDSIJProperty;
		/// <summary>
		/// Declaration of Siret property metadata.
		/// </summary>
		public readonly UbiProperty SiretProperty;
		/// <summary>
		/// Declaration of Email property metadata.
		/// </summary>
		public readonly UbiProperty EmailProperty;
		/// <summary>
		/// Declaration of Civilite property metadata.
		/// </summary>
		public readonly UbiProperty CiviliteProperty;
		/// <summary>
		/// Declaration of NomUsage property metadata.
		/// </summary>
		public readonly UbiProperty NomUsageProperty;
		/// <summary>
		/// Declaration of Prenom property metadata.
		/// </summary>
		public readonly UbiProperty PrenomProperty;
		/// <summary>
		/// Declaration of NomFamille property metadata.
		/// </summary>
		public readonly UbiProperty NomFamilleProperty;
		/// <summary>
		/// Declaration of CodePostal property metadata.
		/// </summary>
		public readonly UbiProperty CodePostalProperty;
		/// <summary>
		/// Declaration of Ville property metadata.
		/// </summary>
		public readonly UbiProperty VilleProperty;
		/// <summary>
		/// Declaration of DSIJ property metadata.
		/// </summary>
		public readonly UbiProperty DSIJProperty;
		
		/// <summary>
		/// Base class constructor for the DSIJEmetteur class.
		/// </summary>
		protected DSIJEmetteurModel(UbiBaseWorld world, Type type, string name) : 
				base(world, type, name, "DSIJEmetteur")
		{
			// IdDSIJ is the required, non-zero Guid of the owning declaration. It is the only
			// mandatory data field here, because every other field lacks flags and may be null.
			this.IdDSIJProperty = new UbiProperty(this, "IdDSIJ", UbiGuid.DefaultDomain, ((UbiProperty.Flags.Disallow_Null | UbiProperty.Flags.Not_0))
							| UbiProperty.Flags.Not_0);
			// Siret is capped at 14 characters. Only its length is constrained:
			// CharConstraintEnum.None means digits are not enforced.
			this.SiretProperty = new UbiProperty(this, "Siret", UbiString.Domain.Make(14, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			this.EmailProperty = new UbiProperty(this, "Email", UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			this.CiviliteProperty = new UbiProperty(this, "Civilite", UbiString.Domain.Make(15, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			this.NomUsageProperty = new UbiProperty(this, "NomUsage", UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			this.PrenomProperty = new UbiProperty(this, "Prenom", UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			this.NomFamilleProperty = new UbiProperty(this, "NomFamille", UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			// CodePostal allows 10 characters, enough for foreign postal codes as well as
			// five-digit ones. Its format is not checked.
			this.CodePostalProperty = new UbiProperty(this, "CodePostal", UbiString.Domain.Make(10, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			this.VilleProperty = new UbiProperty(this, "Ville", UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			// DSIJ is a navigation property found through IDSIJ.IdxPrimaryKey(IdDSIJ).
			// Not_Serialized keeps the parent object out of this row's serialized form, so the
			// link relies on IdDSIJ alone. The domain is a thunk naming the interface, so it is
			// resolved lazily instead of needing IDSIJ's metadata already built.
			this.DSIJProperty = new UbiProperty(this, "DSIJ", new UbiDomainThunk("AlteTra.Model.DeclarationDSIJ.IDSIJ"), "IDSIJ.IdxPrimaryKey(IdDSIJ)", ((UbiProperty.Flags.Not_Serialized | UbiProperty.Flags.Disallow_Null)
							| UbiProperty.Flags.Not_0));
			// The unique key on IdDSIJ alone allows at most one sender per declaration. A second
			// one for the same declaration violates the key.
			this.MakeSecondaryKey(new UbiProperty[] {
						this.IdDSIJProperty}, true);
			// IdDSIJ points to IPaieTransactable.InstanceId, the parent's identifier.
			this.IdDSIJProperty.PropertyReferences = new UbiPropertyThunk[] {
					new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
			this.TableName = "DSIJEmetteur";
			this._constructorUserCode();
		}
		
		/// <summary>
		/// Create a new UbiList of IDSIJEmetteur instances.
		/// </summary>
		public UbiList<IDSIJEmetteur> NewCollection()
		{
			// The cast depends on the overload below returning a UbiList of IDSIJEmetteur.
			return ((UbiList<IDSIJEmetteur>)(base.NewCollection()));
		}
		
		/// <summary>
		/// Create a new UbiList of IDSIJEmetteur instances.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IDSIJEmetteur>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		
		/// <summary>
		/// Registration key for default properties displayed in the UbiList.AsString() method.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// This key must match the interface's full name, or no default AsString properties are
			// applied.
			return "AlteTra.Model.DeclarationDSIJ.IDSIJEmetteur";
		}
		
		/// <summary>
		/// Get information to get resources to create labels.
		/// </summary>
		public override ResourceManager GetResourceManager()
		{
			// The labels come from the declaration module's shared resources, the same as the
			// other DSIJ parts.
			return AlteTra.Model.DeclarationDSIJ.DeclarationDSIJBaseStrings.ResourceManager;
		}
		
		/// <summary>
		/// User code for the constructor.
		/// </summary>
		private void _constructorUserCode()
		{
		}
	}
}
