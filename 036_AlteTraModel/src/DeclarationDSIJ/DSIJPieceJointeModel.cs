/*
 * Defines the metadata for attachment records linked to a DSIJ, stored in the DSIJPieceJointe
 * table: a required IdDSIJ identifier, NomFichier and TypeMime strings, Fichier as a byte array,
 * and a required DSIJ object reference. The constructor builds every property first. It then adds
 * the secondary key and the reference metadata that point at those properties, sets the table
 * name, and runs the empty user hook. The two NewCollection methods together produce typed
 * UbiList<IDSIJPieceJointe> lists. The registration key and resource manager tie the model to its
 * interface name and to the DeclarationDSIJ strings.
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
	abstract public class DSIJPieceJointeModel : PaieTransactableModel {
		public readonly UbiProperty IdDSIJProperty;
		public readonly UbiProperty NomFichierProperty;
		public readonly UbiProperty TypeMimeProperty;
		public readonly UbiProperty FichierProperty;
		public readonly UbiProperty DSIJProperty;
	
		protected DSIJPieceJointeModel( UbiBaseWorld world, Type type, string name ) : base(world, type, name, "DSIJPieceJointe")
		{
			/* Instantiation properties   */
			IdDSIJProperty = new UbiProperty( this, "IdDSIJ" , UbiGuid.DefaultDomain , UbiProperty.Flags.Required);
			NomFichierProperty = new UbiProperty( this, "NomFichier" , UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, UbiString.Domain.CharConstraintEnum.Ascii, false, true) );
			TypeMimeProperty = new UbiProperty( this, "TypeMime" , UbiString.Domain.Make( 50, UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, UbiString.Domain.CharConstraintEnum.Ascii, false, true) );
			FichierProperty = new UbiProperty( this, "Fichier" , UbiByteArray.Domain.Make( true ) );
			// DSIJ is resolved through the IDSIJ IdxPrimaryKey index using the IdDSIJ value.
			// IdDSIJ is built above, and both properties are Required.
			DSIJProperty = new UbiProperty( this, "DSIJ" , UbiBaseObject.DefaultDomain , "IDSIJ.IdxPrimaryKey(IdDSIJ)" , UbiProperty.Flags.Required);
			MakeSecondaryKey(new UbiProperty[] { IdDSIJProperty, InstanceIdProperty }, true);
			// Declares IdDSIJ as holding the InstanceId of an IPaieTransactable, resolved by name
			// through a thunk on the world object.
			IdDSIJProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")};
			TableName = "DSIJPieceJointe";
			_constructorUserCode();
		}
		/// <summary>
		/// Hides the inherited parameterless method to give callers a typed list. The cast holds
		/// only if the inherited call returns the UbiList&lt;IDSIJPieceJointe&gt; built by the
		/// override below; otherwise it throws InvalidCastException.
		/// </summary>
		public UbiList<IDSIJPieceJointe> NewCollection() {
			return (UbiList<IDSIJPieceJointe>) base.NewCollection();
		}
		public override UbiCollection NewCollection( object[] contents, UKE.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly ) {
			return new UbiList<IDSIJPieceJointe>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		protected override string GetDefaultRegistrationKey() {
			return "AlteTra.Model.DeclarationDSIJ.IDSIJPieceJointe";
		}
		public override ResourceManager GetResourceManager () {
			return DeclarationDSIJBaseStrings.ResourceManager;
		}
		/// <summary>
		/// Called last in the constructor, so any code added here sees every property, the key and
		/// TableName already set.
		/// </summary>
		private void _constructorUserCode()
		{
		}
	}
}
