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
	/// Base definition for the DSIJEmployeur class.
	/// </summary>
	[Serializable()]
	public abstract class DSIJEmployeurModel : AlteTra.Model.Main.PaieTransactableModel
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
		/// Declaration of NomVoie property metadata.
		/// </summary>
		public readonly UbiProperty NomVoieProperty;
		/// <summary>
		/// Declaration of MentionDistribution property metadata.
		/// </summary>
		public readonly UbiProperty MentionDistributionProperty;
		/// <summary>
		/// Declaration of NomPays property metadata.
		/// </summary>
		public readonly UbiProperty NomPaysProperty;
		/// <summary>
		/// Declaration of Telephone property metadata.
		/// </summary>
		public readonly UbiProperty TelephoneProperty;
		/// <summary>
		/// Declaration of RaisonSociale property metadata.
		/// </summary>
		public readonly UbiProperty RaisonSocialeProperty;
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
		/// Declaration of TypePersonneMorale property metadata.
		/// </summary>
		public readonly UbiProperty TypePersonneMoraleProperty;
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
		/// Base class constructor for the DSIJEmployeur class.
		/// </summary>
		protected DSIJEmployeurModel(UbiBaseWorld world, Type type, string name) : 
				base(world, type, name, "DSIJEmployeur")
		{
			// IdDSIJ is the required, non-zero Guid of the owning declaration. All other data
			// fields have no flags and may be null.
			this.IdDSIJProperty = new UbiProperty(this, "IdDSIJ", UbiGuid.DefaultDomain, ((UbiProperty.Flags.Disallow_Null | UbiProperty.Flags.Not_0))
							| UbiProperty.Flags.Not_0);
			// Siret is limited to 14 characters with no character constraint, so non-digit text is
			// not rejected here.
			this.SiretProperty = new UbiProperty(this, "Siret", UbiString.Domain.Make(14, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			this.NomVoieProperty = new UbiProperty(this, "NomVoie", UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			this.MentionDistributionProperty = new UbiProperty(this, "MentionDistribution", UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			this.NomPaysProperty = new UbiProperty(this, "NomPays", UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			// Telephone allows 100 characters of free text, and its format is not validated.
			this.TelephoneProperty = new UbiProperty(this, "Telephone", UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			this.RaisonSocialeProperty = new UbiProperty(this, "RaisonSociale", UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			this.CiviliteProperty = new UbiProperty(this, "Civilite", UbiString.Domain.Make(15, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			this.NomUsageProperty = new UbiProperty(this, "NomUsage", UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			this.PrenomProperty = new UbiProperty(this, "Prenom", UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			this.NomFamilleProperty = new UbiProperty(this, "NomFamille", UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			// TypePersonneMorale and Civilite are short 15-character codes stored as plain strings
			// and are not tied to an enum.
			this.TypePersonneMoraleProperty = new UbiProperty(this, "TypePersonneMorale", UbiString.Domain.Make(15, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			// CodePostal is capped at 10 characters and its content is not checked.
			this.CodePostalProperty = new UbiProperty(this, "CodePostal", UbiString.Domain.Make(10, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			this.VilleProperty = new UbiProperty(this, "Ville", UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			// This navigation to the parent declaration is resolved by primary-key lookup on
			// IdDSIJ. It is marked Not_Serialized, so only the Guid travels with the row. The
			// thunk names the interface and defers resolving its domain.
			this.DSIJProperty = new UbiProperty(this, "DSIJ", new UbiDomainThunk("AlteTra.Model.DeclarationDSIJ.IDSIJ"), "IDSIJ.IdxPrimaryKey(IdDSIJ)", ((UbiProperty.Flags.Not_Serialized | UbiProperty.Flags.Disallow_Null)
							| UbiProperty.Flags.Not_0));
			// The unique key on IdDSIJ alone means each declaration has at most one employer
			// record.
			this.MakeSecondaryKey(new UbiProperty[] {
						this.IdDSIJProperty}, true);
			// IdDSIJ is registered as referencing IPaieTransactable.InstanceId.
			this.IdDSIJProperty.PropertyReferences = new UbiPropertyThunk[] {
					new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
			this.TableName = "DSIJEmployeur";
			this._constructorUserCode();
		}
		
		/// <summary>
		/// Create a new UbiList of IDSIJEmployeur instances.
		/// </summary>
		public UbiList<IDSIJEmployeur> NewCollection()
		{
			// The cast holds only while the overload below builds a UbiList of IDSIJEmployeur.
			return ((UbiList<IDSIJEmployeur>)(base.NewCollection()));
		}
		
		/// <summary>
		/// Create a new UbiList of IDSIJEmployeur instances.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IDSIJEmployeur>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		
		/// <summary>
		/// Registration key for default properties displayed in the UbiList.AsString() method.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// This key must be the interface's full name for the AsString defaults to apply.
			return "AlteTra.Model.DeclarationDSIJ.IDSIJEmployeur";
		}
		
		/// <summary>
		/// Get information to get resources to create labels.
		/// </summary>
		public override ResourceManager GetResourceManager()
		{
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
