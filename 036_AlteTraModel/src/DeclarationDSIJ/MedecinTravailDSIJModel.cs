/*
 * Defines the metadata for MedecinTravailDSIJ rows, each tied to one EtablissementDSIJ. It holds a
 * required establishment identifier, a required establishment reference, and optional name and
 * address strings. The constructor creates all properties and then the secondary key over the
 * identifier. It then links the identifier to IPaieTransactable.InstanceId, names the table and
 * calls the empty hook. NewCollection and its override produce typed UbiList<IMedecinTravailDSIJ>
 * lists. Strings resolve through the DeclarationDSIJ resource manager shared with
 * DSIJPieceJointeModel.
 */
using System;
using System.Resources;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using UCK = Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using UKE = Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using UKD = Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;
using UKDT = Valdera.Kernel.DateTime;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDSIJ {
	[Serializable()]
	abstract public class MedecinTravailDSIJModel : PaieTransactableModel {
		public readonly UbiProperty IdEtablissementDSIJProperty;
		public readonly UbiProperty NomVoieProperty;
		public readonly UbiProperty MentionDistributionProperty;
		public readonly UbiProperty NomPaysProperty;
		public readonly UbiProperty CiviliteProperty;
		public readonly UbiProperty NomFamilleProperty;
		public readonly UbiProperty PrenomProperty;
		public readonly UbiProperty CodePostalProperty;
		public readonly UbiProperty VilleProperty;
		public readonly UbiProperty EtablissementDSIJProperty;
	
		/// <summary>
		/// Passes the fixed external name "MedecinTravailDSIJ" to PaieTransactableModel, together
		/// with the caller's type and name.
		/// </summary>
		protected MedecinTravailDSIJModel( UbiBaseWorld world, Type type, string name ) : base(world, type, name, "MedecinTravailDSIJ")
		{
			/* Instantiation properties   */
			IdEtablissementDSIJProperty = new UbiProperty( this, "IdEtablissementDSIJ" , UbiGuid.DefaultDomain , UbiProperty.Flags.Required);
			// Every string property up to Ville uses the same domain shape with the two trailing
			// arguments false, true, and none has the Required flag. Only the first argument
			// varies: 100 for most, 15 for Civilite and 10 for CodePostal.
			NomVoieProperty = new UbiProperty( this, "NomVoie" , UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, UbiString.Domain.CharConstraintEnum.Ascii, false, true) );
			MentionDistributionProperty = new UbiProperty( this, "MentionDistribution" , UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, UbiString.Domain.CharConstraintEnum.Ascii, false, true) );
			NomPaysProperty = new UbiProperty( this, "NomPays" , UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, UbiString.Domain.CharConstraintEnum.Ascii, false, true) );
			CiviliteProperty = new UbiProperty( this, "Civilite" , UbiString.Domain.Make( 15, UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, UbiString.Domain.CharConstraintEnum.Ascii, false, true) );
			NomFamilleProperty = new UbiProperty( this, "NomFamille" , UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, UbiString.Domain.CharConstraintEnum.Ascii, false, true) );
			PrenomProperty = new UbiProperty( this, "Prenom" , UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, UbiString.Domain.CharConstraintEnum.Ascii, false, true) );
			CodePostalProperty = new UbiProperty( this, "CodePostal" , UbiString.Domain.Make( 10, UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, UbiString.Domain.CharConstraintEnum.Ascii, false, true) );
			VilleProperty = new UbiProperty( this, "Ville" , UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, UbiString.Domain.CharConstraintEnum.Ascii, false, true) );
			// Unlike DSIJ in DSIJPieceJointeModel, this reference takes its domain from a
			// UbiDomainThunk keyed by the interface name string instead of
			// UbiBaseObject.DefaultDomain. It also adds the IsReferenced flag on top of Required.
			// The target is looked up through IEtablissementDSIJ.IdxPrimaryKey with the
			// IdEtablissementDSIJ value.
			EtablissementDSIJProperty = new UbiProperty( this, "EtablissementDSIJ" , new UbiDomainThunk("AlteTra.Model.DeclarationDSIJ.IEtablissementDSIJ") , "IEtablissementDSIJ.IdxPrimaryKey(IdEtablissementDSIJ)", UbiProperty.Flags.Required |	UbiProperty.Flags.IsReferenced);
			// The key holds IdEtablissementDSIJ alone, whereas DSIJPieceJointeModel pairs its
			// identifier with InstanceId. Changing the array changes which rows the key treats as
			// matching.
			MakeSecondaryKey(new UbiProperty[] { IdEtablissementDSIJProperty }, true);
			// Marks IdEtablissementDSIJ as carrying an IPaieTransactable InstanceId, the same
			// pattern DSIJPieceJointeModel applies to IdDSIJ.
			IdEtablissementDSIJProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")};
			TableName = "MedecinTravailDSIJ";
			_constructorUserCode();
		}
		/// <summary>
		/// The cast relies on the inherited call returning the list built by the override below. If
		/// that override changes its element type, this line throws InvalidCastException.
		/// </summary>
		public UbiList<IMedecinTravailDSIJ> NewCollection() {
			return (UbiList<IMedecinTravailDSIJ>) base.NewCollection();
		}
		/// <summary>
		/// Wraps the given contents, sort expressions, sort bits, restricting values and read-only
		/// flag in a list whose element type is IMedecinTravailDSIJ.
		/// </summary>
		public override UbiCollection NewCollection( object[] contents, UKE.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly ) {
			return new UbiList<IMedecinTravailDSIJ>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		protected override string GetDefaultRegistrationKey() {
			return "AlteTra.Model.DeclarationDSIJ.IMedecinTravailDSIJ";
		}
		public override ResourceManager GetResourceManager () {
			return DeclarationDSIJBaseStrings.ResourceManager;
		}
		/// <summary>
		/// Runs after TableName is set, as the final step of construction.
		/// </summary>
		private void _constructorUserCode()
		{
		}
	}
}
