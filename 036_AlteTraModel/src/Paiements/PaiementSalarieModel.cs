/*
 * Declares the metadata for salary payment records: the constructor creates a descriptor per
 * PaiementSalarie column, links each row to its employee and to its emitter, then registers GDPR
 * classes. Each row carries one employee's bank coordinates and a payment amount. The secondary
 * key (IdPaiementEmetteur, IdSalarie) is the index that the emitter model's PaiementsSalarie
 * collection queries with its InstanceId, so each emitter reaches its rows through that key.
 */
using AlteTra.Model.Main;
using Valdera.Kernel;
using Valdera.Kernel.Meta;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using System.Resources;
using System.Security.Permissions;

namespace AlteTra.Model.Paiements {
#pragma warning disable 1591
#pragma warning disable 0184

[Serializable]
	public abstract class PaiementSalarieModel: PaieTransactableModel {

#region Properties
public readonly UbiProperty IdPaiementEmetteurProperty;
public readonly UbiProperty IdSalarieProperty;
public readonly UbiProperty CodeBanqueProperty;
public readonly UbiProperty CodeGuichetProperty;
public readonly UbiProperty NoCompteProperty;
public readonly UbiProperty DomiciliationProperty;
public readonly UbiProperty NomSalarieProperty;
public readonly UbiProperty MontantPaiementProperty;
public readonly UbiProperty CleRIBProperty;
public readonly UbiProperty NomBanqueProperty;
public readonly UbiProperty IBANProperty;
public readonly UbiProperty CodeBICProperty;
public readonly UbiProperty SalarieProperty;
public readonly UbiProperty PaiementEmetteurProperty;
#endregion

#region Constructor
		/// <summary>
		/// Builds the descriptors before the keys and references that use them, and calls
		/// AddGdprProperties only once every field is assigned so no null property is registered.
		/// </summary>
		protected PaiementSalarieModel(UbiBaseWorld world, Type type, string name):
				base(world, type, name, "PaiementSalarie") {
			// Both ids are NotNull guids; the two object references and the secondary key are
			// built from them.
			this.IdPaiementEmetteurProperty = new UbiProperty(this, "IdPaiementEmetteur", UbiGuid.DefaultDomain, UbiProperty.Flags.NotNull);
			this.IdSalarieProperty = new UbiProperty(this, "IdSalarie", UbiGuid.DefaultDomain, UbiProperty.Flags.NotNull);
			this.CodeBanqueProperty = new UbiProperty(this, "CodeBanque", UbiString.Domain.Make(5,UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.CodeGuichetProperty = new UbiProperty(this, "CodeGuichet", UbiString.Domain.Make(5,UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.NoCompteProperty = new UbiProperty(this, "NoCompte", UbiString.Domain.Make(11,UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			// Domiciliation is sized 24 here, whereas the emitter's DomiciliationEtablissement
			// uses 100, so a value copied from the emitter side can be longer than this domain
			// allows.
			this.DomiciliationProperty = new UbiProperty(this, "Domiciliation", UbiString.Domain.Make(24,UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.NomSalarieProperty = new UbiProperty(this, "NomSalarie", UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			// The amount is a NotNull decimal built with 20 and 5 and the named domain
			// DecimalMontant.
			this.MontantPaiementProperty = new UbiProperty(this, "MontantPaiement", UbiDecimal.Domain.Make(20,5, false, "DecimalMontant"), UbiProperty.Flags.NotNull);
			this.CleRIBProperty = new UbiProperty(this, "CleRIB", UbiString.Domain.Make(2,UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.NomBanqueProperty = new UbiProperty(this, "NomBanque", UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.IBANProperty = new UbiProperty(this, "IBAN", UbiString.Domain.Make(34,UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.CodeBICProperty = new UbiProperty(this, "CodeBIC", UbiString.Domain.Make(11,UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			// The employee domain is named by a string thunk; the property is flagged Agregation
			// and NotNull and is found through the ISalarie primary key by IdSalarie.
			this.SalarieProperty = new UbiProperty(this, "Salarie", new UbiDomainThunk("AlteTra.Model.Salaries.ISalarie"), "ISalarie.IdxPrimaryKey(IdSalarie)", UbiProperty.Flags.Agregation | UbiProperty.Flags.NotNull);
			// Finds the owning emitter in the IPaiementEmetteur primary-key index by
			// IdPaiementEmetteur.
			this.PaiementEmetteurProperty = new UbiProperty(this, "PaiementEmetteur", UbiBaseObject.DefaultDomain, "IPaiementEmetteur.IdxPrimaryKey(IdPaiementEmetteur)", UbiProperty.Flags.NotNull);
			// IdPaiementEmetteur comes first, the position the emitter side fills with its
			// InstanceId while leaving IdSalarie open.
			this.MakeSecondaryKey(new UbiProperty[] { this.IdPaiementEmetteurProperty, this.IdSalarieProperty }, true);
			// Both ids point at InstanceId of IPaieTransactable, the same target the emitter gives
			// its IdPaiement.
			this.IdPaiementEmetteurProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk( this.WorldObject, "IPaieTransactable","InstanceId"), };
			this.IdSalarieProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk( this.WorldObject, "IPaieTransactable","InstanceId"), };

			this.TableName = "PaiementSalarie";
			this.CanHaveFactoryPatcher = false;
			AddGdprProperties();
			ConstructorUserCode();
		}
#endregion

#region GDPR
		/// <summary>
		/// Adds Level3 entries for bank details, name and amount after the base ones; the two ids
		/// and the references get no entry here.
		/// </summary>
		protected override void AddGdprProperties() {
			base.AddGdprProperties();
GdprProperties.Add(new GdprProperty(this.CodeBanqueProperty, GdprLevel.Level3));
GdprProperties.Add(new GdprProperty(this.CodeGuichetProperty, GdprLevel.Level3));
GdprProperties.Add(new GdprProperty(this.NoCompteProperty, GdprLevel.Level3));
GdprProperties.Add(new GdprProperty(this.DomiciliationProperty, GdprLevel.Level3));
GdprProperties.Add(new GdprProperty(this.NomSalarieProperty, GdprLevel.Level3));
GdprProperties.Add(new GdprProperty(this.MontantPaiementProperty, GdprLevel.Level3));
GdprProperties.Add(new GdprProperty(this.CleRIBProperty, GdprLevel.Level3));
GdprProperties.Add(new GdprProperty(this.NomBanqueProperty, GdprLevel.Level3));
GdprProperties.Add(new GdprProperty(this.IBANProperty, GdprLevel.Level3));
GdprProperties.Add(new GdprProperty(this.CodeBICProperty, GdprLevel.Level3));
		}
#endregion

#region Collection Management
	        /// <summary>
	        /// Same narrowing as on the emitter model, with the cast depending on the override
	        /// below building an IPaiementSalarie list.
	        /// </summary>
	        public new UbiList<IPaiementSalarie> NewCollection() { return (UbiList<IPaiementSalarie>)base.NewCollection(); }
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
			return new UbiList<IPaiementSalarie>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		/// <summary>
		/// The registration key is the full name of IPaiementSalarie.
		/// </summary>
		protected override string GetDefaultRegistrationKey() { return "AlteTra.Model.Paiements.IPaiementSalarie"; }
		public override ResourceManager GetResourceManager() { return PaiementsBaseStrings.ResourceManager; }
#endregion

/// <summary>
/// Empty hook run at the end of the constructor.
/// </summary>
private void ConstructorUserCode() {
}
	}

#pragma warning restore 0184
#pragma warning restore 1591

}
