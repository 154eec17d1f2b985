/*
 * Defines the persisted schema for the DSIJ data tied to an établissement's declaration settings:
 * an optional RIB attachment with its MIME type, an optional DSIJ contact, and a required
 * occupational-physician record flagged as a composition. Each instance is keyed by
 * IdEtablissementDeclarations through a secondary key. Both id fields are declared as references
 * to IPaieTransactable.InstanceId. All three navigation properties are read-only and resolve
 * through index expressions on their target types.
 */
using System;
using System.Resources;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;

namespace AlteTra.Model.DeclarationDSIJ
{
	#region Base Class: EtablissementDSIJModel

	[Serializable]
	public abstract class EtablissementDSIJModel : AlteTra.Model.Main.PaieTransactableModel
	{
		#region Properties

		public readonly UbiProperty IdEtablissementDeclarationsProperty;
		public readonly UbiProperty TypeMimeRIBProperty;
		public readonly UbiProperty PieceJointeRIBProperty;
		public readonly UbiProperty IdContactDSIJProperty;
		public readonly UbiProperty ContactDSIJProperty;
		public readonly UbiProperty MedecinTravailDSIJProperty;
		public readonly UbiProperty EtablissementDeclarationsProperty;

		#endregion Properties
		#region User Code
		private void _constructorUserCode ()
		{
 		}
		#endregion

		#region BuildBase
		protected EtablissementDSIJModel (UbiBaseWorld world, Type type, string name) : base (world, type, name, "EtablissementDSIJ")
		{		
			IdEtablissementDeclarationsProperty = new UbiProperty (this, "IdEtablissementDeclarations", UbiGuid.DefaultDomain, UbiProperty.Flags.NotNull);
			// TypeMimeRIB and PieceJointeRIB carry no NotNull flag, so a RIB attachment may be
			// absent.
			TypeMimeRIBProperty = new UbiProperty (this, "TypeMimeRIB", UbiString.Domain.Make (50, UbiString.Domain.CmpEnum.GreaterOrEqual, UbiString.Domain.CharConstraintEnum.Alphanumeric, false, true));
			PieceJointeRIBProperty = new UbiProperty (this, "PieceJointeRIB", UbiByteArray.Domain.Make (true));
			// IdContactDSIJ uses the nullable guid domain, and ContactDSIJ, which resolves from
			// it, is not flagged NotNull.
			IdContactDSIJProperty = new UbiProperty (this, "IdContactDSIJ", UbiGuid.NullableDomain);
			ContactDSIJProperty = new UbiProperty (this, "ContactDSIJ", new UbiDomainThunk ("AlteTra.Model.Declarations.IContactDeclaration"), "IContactDeclaration.IdxPrimaryKey(IdContactDSIJ)", UbiProperty.Flags.ReadOnly);
			// MedecinTravailDSIJ resolves through the secondary-key index of IMedecinTravailDSIJ
			// on this object's InstanceId and is flagged Composition as well as NotNull.
			MedecinTravailDSIJProperty = new UbiProperty (this, "MedecinTravailDSIJ", new UbiDomainThunk ("AlteTra.Model.DeclarationDSIJ.IMedecinTravailDSIJ"), "IMedecinTravailDSIJ.IdxSecondaryKey(InstanceId)", UbiProperty.Flags.NotNull | UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Composition);
			EtablissementDeclarationsProperty = new UbiProperty (this, "EtablissementDeclarations", new UbiDomainThunk ("AlteTra.Model.Declarations.IEtablissementDeclarations"), "IEtablissementDeclarations.IdxPrimaryKey(IdEtablissementDeclarations)", UbiProperty.Flags.NotNull | UbiProperty.Flags.ReadOnly);
			// The only key column is IdEtablissementDeclarations, which also drives the
			// EtablissementDeclarations navigation.
			MakeSecondaryKey (new UbiProperty [] {IdEtablissementDeclarationsProperty}, true);

			IdEtablissementDeclarationsProperty.PropertyReferences = new UbiPropertyThunk [] { new UbiPropertyThunk (WorldObject, "IPaieTransactable", "InstanceId") };
			IdContactDSIJProperty.PropertyReferences = new UbiPropertyThunk [] { new UbiPropertyThunk (WorldObject, "IPaieTransactable", "InstanceId") };
			TableName = "EtablissementDSIJ";
			_constructorUserCode ();
		}
		#endregion BuildBase

		#region Misc
		/// <summary>
		/// The typed overload casts the base result, and the override below builds a UbiList of
		/// IEtablissementDSIJ for that cast to match.
		/// </summary>
		public new UbiList<IEtablissementDSIJ> NewCollection () { return (UbiList<IEtablissementDSIJ>) base.NewCollection (); }
		public override UbiCollection NewCollection (object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) { return new UbiList<IEtablissementDSIJ> (this, contents, sortExpressions, sortBits, restrictingValues, readOnly);}
		protected override string GetDefaultRegistrationKey ()
		{
			return string.Concat ("AlteTra.Model.DeclarationDSIJ.IEtablissementDSIJ");
		}
		public override ResourceManager GetResourceManager ()
		{
			return DeclarationDSIJBaseStrings.ResourceManager;
		}
		#endregion Misc
	}
	#endregion Base Class
}
