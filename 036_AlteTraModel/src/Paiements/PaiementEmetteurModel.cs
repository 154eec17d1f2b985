/*
 * Declares the metadata for emitter payment records: the constructor creates one UbiProperty
 * descriptor per column of the PaiementEmetteur table, then adds keys, references and GDPR classes
 * in a fixed order. Bank coordinates, address fields and three generated byte-array results sit on
 * the same record. Each emitter is tied to one IPaiement through IdPaiement. It reaches its
 * IPaiementSalarie rows through its own InstanceId, which matches the first column of their
 * secondary key. The collection methods make lists built from this model typed as
 * IPaiementEmetteur.
 */
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using Valdera.Kernel;
using Valdera.Kernel.Meta;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using System.Resources;
using System.Security.Permissions;

namespace AlteTra.Model.Paiements {
#pragma warning disable 1591
#pragma warning disable 0184

/// <summary>
/// Abstract, so a subclass supplies world, type and name; each readonly field below is assigned
/// once in the constructor and is null until then.
/// </summary>
[Serializable]
	public abstract class PaiementEmetteurModel: PaieTransactableModel {

#region Properties
public readonly UbiProperty CleRIBProperty;
public readonly UbiProperty CodeBanqueProperty;
public readonly UbiProperty CodeGuichetProperty;
public readonly UbiProperty NoCompteProperty;
public readonly UbiProperty NoEmetteurProperty;
public readonly UbiProperty FichierCFONBProperty;
public readonly UbiProperty IdPaiementProperty;
public readonly UbiProperty EditionBordereauProperty;
public readonly UbiProperty LibelleCompteProperty;
public readonly UbiProperty LibelleEtablissementProperty;
public readonly UbiProperty DomiciliationEtablissementProperty;
public readonly UbiProperty IBANProperty;
public readonly UbiProperty CodeBICProperty;
public readonly UbiProperty FichierSEPAProperty;
public readonly UbiProperty NumeroVoieProperty;
public readonly UbiProperty ComplementProperty;
public readonly UbiProperty CodePostalProperty;
public readonly UbiProperty VilleProperty;
public readonly UbiProperty CodePaysISO2Property;
public readonly UbiProperty SiretProperty;
public readonly UbiProperty NormeSEPAProperty;
public readonly UbiProperty PaiementsSalarieProperty;
public readonly UbiProperty PaiementProperty;
#endregion

#region Constructor
		protected PaiementEmetteurModel(UbiBaseWorld world, Type type, string name):
				base(world, type, name, "PaiementEmetteur") {
			// The first argument of each string domain follows the usual field widths: bank code
			// 5, branch code 5, account number 11 and key 2 make up the French RIB, while IBAN
			// uses 34, BIC 11 and SIRET 14.
			this.CleRIBProperty = new UbiProperty(this, "CleRIB", UbiString.Domain.Make(2,UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.CodeBanqueProperty = new UbiProperty(this, "CodeBanque", UbiString.Domain.Make(5,UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.CodeGuichetProperty = new UbiProperty(this, "CodeGuichet", UbiString.Domain.Make(5,UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.NoCompteProperty = new UbiProperty(this, "NoCompte", UbiString.Domain.Make(11,UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.NoEmetteurProperty = new UbiProperty(this, "NoEmetteur", UbiString.Domain.Make(6,UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			// The three byte-array properties (CFONB file, slip edition, SEPA file) are each
			// flagged with SetIsResult right after being created.
			this.FichierCFONBProperty = new UbiProperty(this, "FichierCFONB", UbiByteArray.Domain.Make(true));
			this.FichierCFONBProperty.SetIsResult();
			// IdPaiement is the only scalar flagged NotNull; the Paiement lookup and the secondary
			// key below are both built from it.
			this.IdPaiementProperty = new UbiProperty(this, "IdPaiement", UbiGuid.DefaultDomain, UbiProperty.Flags.NotNull);
			this.EditionBordereauProperty = new UbiProperty(this, "EditionBordereau", UbiByteArray.Domain.Make(true));
			this.EditionBordereauProperty.SetIsResult();
			this.LibelleCompteProperty = new UbiProperty(this, "LibelleCompte", UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.LibelleEtablissementProperty = new UbiProperty(this, "LibelleEtablissement", UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.DomiciliationEtablissementProperty = new UbiProperty(this, "DomiciliationEtablissement", UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.IBANProperty = new UbiProperty(this, "IBAN", UbiString.Domain.Make(34,UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.CodeBICProperty = new UbiProperty(this, "CodeBIC", UbiString.Domain.Make(11,UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.FichierSEPAProperty = new UbiProperty(this, "FichierSEPA", UbiByteArray.Domain.Make(true));
			this.FichierSEPAProperty.SetIsResult();
			this.NumeroVoieProperty = new UbiProperty(this, "NumeroVoie", UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.ComplementProperty = new UbiProperty(this, "Complement", UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.CodePostalProperty = new UbiProperty(this, "CodePostal", UbiString.Domain.Make(10,UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.VilleProperty = new UbiProperty(this, "Ville", UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.CodePaysISO2Property = new UbiProperty(this, "CodePaysISO2", UbiString.Domain.Make(2,UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.SiretProperty = new UbiProperty(this, "Siret", UbiString.Domain.Make(14,UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true));
			// NormeSEPA takes its allowed values from the FormatSEPA enum.
			this.NormeSEPAProperty = new UbiProperty(this, "NormeSEPA", UbiCSharpEnum.Domain.MakeDomain(typeof(FormatSEPA), true));
			// Resolved through the IPaiementSalarie secondary-key index, with this record's
			// InstanceId as the first column and * for the rest; since that key is
			// (IdPaiementEmetteur, IdSalarie), an emitter with InstanceId G yields every salary
			// payment whose IdPaiementEmetteur is G, one per IdSalarie.
			this.PaiementsSalarieProperty = new UbiProperty(this, "PaiementsSalarie", UbiCollection.DefaultDomain, "IPaiementSalarie.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.External);
			// The referenced payment is found in the IPaiement primary-key index from the guid
			// stored in IdPaiement.
			this.PaiementProperty = new UbiProperty(this, "Paiement", UbiBaseObject.DefaultDomain, "IPaiement.IdxPrimaryKey(IdPaiement)", UbiProperty.Flags.NotNull);
			// Combines IdPaiement with InstanceId, which comes from the base model since it is not
			// declared here.
			this.MakeSecondaryKey(new UbiProperty[] { this.IdPaiementProperty, this.InstanceIdProperty }, true);
			// Declares that IdPaiement refers to an InstanceId of IPaieTransactable, named by
			// string in the thunk.
			this.IdPaiementProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk( this.WorldObject, "IPaieTransactable","InstanceId"), };

			// The table name, factory-patcher switch and GDPR list are set only after every
			// property exists, because AddGdprProperties reads the fields and would pass null for
			// any not yet assigned.
			this.TableName = "PaiementEmetteur";
			this.CanHaveFactoryPatcher = false;
			AddGdprProperties();
			ConstructorUserCode();
		}
#endregion

#region GDPR
		/// <summary>
		/// Keeps the base entries, then puts bank details, identifiers and generated files at
		/// Level3 and address, SIRET and SEPA norm at Level2; LibelleCompte, EditionBordereau and
		/// the two reference properties get no entry, so a new personal field needs its own line
		/// here.
		/// </summary>
		protected override void AddGdprProperties() {
			base.AddGdprProperties();
GdprProperties.Add(new GdprProperty(this.CleRIBProperty, GdprLevel.Level3));
GdprProperties.Add(new GdprProperty(this.CodeBanqueProperty, GdprLevel.Level3));
GdprProperties.Add(new GdprProperty(this.CodeGuichetProperty, GdprLevel.Level3));
GdprProperties.Add(new GdprProperty(this.NoCompteProperty, GdprLevel.Level3));
GdprProperties.Add(new GdprProperty(this.NoEmetteurProperty, GdprLevel.Level3));
GdprProperties.Add(new GdprProperty(this.FichierCFONBProperty, GdprLevel.Level3));
GdprProperties.Add(new GdprProperty(this.IdPaiementProperty, GdprLevel.Level3));
GdprProperties.Add(new GdprProperty(this.LibelleEtablissementProperty, GdprLevel.Level3));
GdprProperties.Add(new GdprProperty(this.DomiciliationEtablissementProperty, GdprLevel.Level3));
GdprProperties.Add(new GdprProperty(this.IBANProperty, GdprLevel.Level3));
GdprProperties.Add(new GdprProperty(this.CodeBICProperty, GdprLevel.Level3));
GdprProperties.Add(new GdprProperty(this.FichierSEPAProperty, GdprLevel.Level3));
GdprProperties.Add(new GdprProperty(this.NumeroVoieProperty, GdprLevel.Level2));
GdprProperties.Add(new GdprProperty(this.ComplementProperty, GdprLevel.Level2));
GdprProperties.Add(new GdprProperty(this.CodePostalProperty, GdprLevel.Level2));
GdprProperties.Add(new GdprProperty(this.VilleProperty, GdprLevel.Level2));
GdprProperties.Add(new GdprProperty(this.CodePaysISO2Property, GdprLevel.Level2));
GdprProperties.Add(new GdprProperty(this.SiretProperty, GdprLevel.Level2));
GdprProperties.Add(new GdprProperty(this.NormeSEPAProperty, GdprLevel.Level2));
		}
#endregion

#region Collection Management
	        /// <summary>
	        /// Hides the base method to narrow the return type; the cast holds when the base call
	        /// builds its list through the override below, otherwise it throws
	        /// InvalidCastException.
	        /// </summary>
	        public new UbiList<IPaiementEmetteur> NewCollection() { return (UbiList<IPaiementEmetteur>)base.NewCollection(); }
		/// <summary>
		/// Wraps the given contents, sort expressions, sort bits and restricting values in a list
		/// typed for IPaiementEmetteur, passing readOnly through.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
			return new UbiList<IPaiementEmetteur>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		/// <summary>
		/// The default registration key is the interface's full name.
		/// </summary>
		protected override string GetDefaultRegistrationKey() { return "AlteTra.Model.Paiements.IPaiementEmetteur"; }
		/// <summary>
		/// Shares the Paiements string resources with PaiementSalarieModel.
		/// </summary>
		public override ResourceManager GetResourceManager() { return PaiementsBaseStrings.ResourceManager; }
#endregion

/// <summary>
/// Empty hook called last by the constructor, once properties, keys and GDPR entries are in place.
/// </summary>
private void ConstructorUserCode() {
}
	}

#pragma warning restore 0184
#pragma warning restore 1591

}
