namespace AlteTra.Model.ImportPaie
{
	using System;
	using System.Resources;
	using Valdera.Kernel;
	using Valdera.Kernel.Collections;
	using static Valdera.Kernel.Core.UbiDecimal;
	using static Valdera.Kernel.Core.UbiGuid;
	using static Valdera.Kernel.Core.UbiString;
	using Valdera.Kernel.Domains;
	using Valdera.Kernel.Expressions;
	using Valdera.Kernel.Meta;
	using Valdera.Script;
	using Valdera.Kernel.Core;

	/// <summary>
	/// Base definition for the BulletinDonneeExterneImport class.
	/// </summary>
	[Serializable()]
	public abstract class BulletinDonneeExterneImportModel : AlteTra.Model.ImportPaie.DonneeImportModel
	{
		/// <summary>
		/// Declaration of CodeCumul property metadata.
		/// </summary>
		public readonly UbiProperty CodeCumulProperty;
		/// <summary>
		/// Declaration of Valeur property metadata.
		/// </summary>
		public readonly UbiProperty ValeurProperty;
		/// <summary>
		/// Declaration of IdBulletinImport property metadata.
		/// </summary>
		public readonly UbiProperty IdBulletinImportProperty;
		/// <summary>
		/// Declaration of TypeCumul property metadata.
		/// </summary>
		public readonly UbiProperty TypeCumulProperty;
		/// <summary>
		/// Declaration of Nature property metadata.
		/// </summary>
		public readonly UbiProperty NatureProperty;
		/// <summary>
		/// Declaration of IDCaisse property metadata.
		/// </summary>
		public readonly UbiProperty IDCaisseProperty;
		/// <summary>
		/// Declaration of IDContrat property metadata.
		/// </summary>
		public readonly UbiProperty IDContratProperty;
		
		/// <summary>
		/// Base class constructor for the BulletinDonneeExterneImport class.
		/// </summary>
		protected BulletinDonneeExterneImportModel(UbiBaseWorld world, Type type, string name) : 
				base(world, type, name, "BulletinDonneeExterneImport")
		{
			// CodeCumul holds at most 30 characters and compares case- and accent-insensitively.
			// Its flags OR Not_0 in twice, which changes nothing, so the result is Disallow_Null
			// plus Not_0: a value is required and must not be zero or empty.
			this.CodeCumulProperty = new UbiProperty(this, "CodeCumul", UbiString.Domain.Make(30, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), ((UbiProperty.Flags.Disallow_Null | UbiProperty.Flags.Not_0))
							| UbiProperty.Flags.Not_0);
			// Valeur allows 30 digits in total, 5 of them after the decimal point, so the largest
			// integer part has 25 digits. It uses the "DecimalVariable" format and carries the
			// same required, non-zero flags.
			this.ValeurProperty = new UbiProperty(this, "Valeur", UbiDecimal.Domain.Make(30, 5, false, "DecimalVariable"), ((UbiProperty.Flags.Disallow_Null | UbiProperty.Flags.Not_0))
							| UbiProperty.Flags.Not_0);
			// IdBulletinImport is a required Guid that links each amount to its imported payslip.
			// With Not_0, an all-zero Guid is refused like a missing one.
			this.IdBulletinImportProperty = new UbiProperty(this, "IdBulletinImport", UbiGuid.DefaultDomain, ((UbiProperty.Flags.Disallow_Null | UbiProperty.Flags.Not_0))
							| UbiProperty.Flags.Not_0);
			// TypeCumul is restricted to the members of TypeCumulImportEnum. Adding or renaming a
			// member changes which stored values are accepted.
			this.TypeCumulProperty = new UbiProperty(this, "TypeCumul", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(TypeCumulImportEnum), false), ((UbiProperty.Flags.Disallow_Null | UbiProperty.Flags.Not_0))
							| UbiProperty.Flags.Not_0);
			// Nature, IDCaisse and IDContrat take no flags, so they may be left null. Their
			// lengths are capped at 100, 15 and 15 characters.
			this.NatureProperty = new UbiProperty(this, "Nature", UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			this.IDCaisseProperty = new UbiProperty(this, "IDCaisse", UbiString.Domain.Make(15, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			this.IDContratProperty = new UbiProperty(this, "IDContrat", UbiString.Domain.Make(15, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			// The storage table name is set after every property exists, so keep this order if
			// properties are added.
			this.TableName = "BulletinDonneeExterneImport";
			// This hook runs last, when all metadata is already built. It is empty for now.
			this._constructorUserCode();
		}
		
		/// <summary>
		/// Create a new UbiList of IBulletinDonneeExterneImport instances.
		/// </summary>
		public UbiList<IBulletinDonneeExterneImport> NewCollection()
		{
			// The cast holds only because the overload below always builds a UbiList of
			// IBulletinDonneeExterneImport. If the two disagree, this throws InvalidCastException.
			return ((UbiList<IBulletinDonneeExterneImport>)(((Valdera.Kernel.Meta.UbiDomain)this).NewCollection()));
		}
		
		/// <summary>
		/// Create a new UbiList of IBulletinDonneeExterneImport instances.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IBulletinDonneeExterneImport>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		
		/// <summary>
		/// Registration key for default properties displayed in the UbiList.AsString() method.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// This key must match the interface's full name, or the default AsString display
			// properties will not be found.
			return "AlteTra.Model.ImportPaie.IBulletinDonneeExterneImport";
		}
		
		/// <summary>
		/// Get information to get resources to create labels.
		/// </summary>
		public override ResourceManager GetResourceManager()
		{
			return AlteTra.Model.ImportPaie.ImportPaieBaseStrings.ResourceManager;
		}
		
		/// <summary>
		/// User code for the constructor.
		/// </summary>
		private void _constructorUserCode()
		{
		}
	}
}
