/*
 * Describes the association entity that links a contact declaration to an establishment through
 * two required Guid keys. The constructor declares those keys, the two navigation properties that
 * resolve them, an index and a secondary key, then names the table. As an
 * IUbiExtendedIndirectionFactory, it lets the link be followed in either direction. The remaining
 * overrides bind collections, the registration key and resource strings to
 * IAssociationContactDeclarationEtablissement.
 */
using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;
using System;
using System.Resources;

namespace AlteTra.Model.Declarations
{
	/// <summary>
	/// Classe Modele pour AssociationContactDeclarationEtablissement.
	/// </summary>
	[Serializable]
	public abstract class AssociationContactDeclarationEtablissementModel : AlteTra.Model.Main.PaieTransactableModel, IUbiExtendedIndirectionFactory
	{
		#region Properties

		public readonly UbiProperty SourceContactDeclarationInstanceIdProperty;
		public readonly UbiProperty TargetEtablissementInstanceIdProperty;
		public readonly UbiProperty LinkToEtablissementProperty;
		public readonly UbiProperty LinkToContactDeclarationProperty;
		public readonly UbiIndex ByEtablissementIndex;

		#endregion

		#region Constructor

		protected AssociationContactDeclarationEtablissementModel(UbiBaseWorld world, System.Type type, string name)
			: base(world, type, name, "AssociationContactDeclarationEtablissement") 
		{
			SourceContactDeclarationInstanceIdProperty = new UbiProperty(this, "SourceContactDeclarationInstanceId", UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
			TargetEtablissementInstanceIdProperty = new UbiProperty(this, "TargetEtablissementInstanceId", UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
			// The expression string names TargetEtablissementInstanceId, declared just above, as
			// the key looked up in the IEtablissement primary key index; renaming that property
			// means editing this string.
			LinkToEtablissementProperty = new UbiProperty(this, "LinkToEtablissement", new UbiDomainThunk("AlteTra.Model.Dossier.IEtablissement"), "IEtablissement.IdxPrimaryKey(TargetEtablissementInstanceId)", UbiProperty.Flags.Indirection | UbiProperty.Flags.Required);
			LinkToContactDeclarationProperty = new UbiProperty(this, "LinkToContactDeclaration", new UbiDomainThunk("AlteTra.Model.Declarations.IContactDeclaration"), "IContactDeclaration.IdxPrimaryKey(SourceContactDeclarationInstanceId)", UbiProperty.Flags.Indirection | UbiProperty.Flags.Required);
			// Orders the pair by establishment first, then contact declaration, so rows can be
			// reached starting from an establishment.
			ByEtablissementIndex = new UbiIndex(this, "ByEtablissement", new UbiProperty[] {TargetEtablissementInstanceIdProperty, SourceContactDeclarationInstanceIdProperty}, true, true, "", true);
			// Keys the same pair in the opposite order, contact declaration then establishment,
			// complementing the index above.
			MakeSecondaryKey(new UbiProperty[] { SourceContactDeclarationInstanceIdProperty, TargetEtablissementInstanceIdProperty }, true);
			TableName = "AssociationContactDeclarationEtablissement";
			CanHaveFactoryPatcher = false; 
			
			//#CustomCode
            //NE RIEN ECRIRE / DELETE OR MODIFY THIS LINE
            ConstructorUserCode();
            //FIN DE EcritureLibre #CustomCode

		}

		#endregion
		#region Methods

		//#CAMELCA-DISABLE
		public UbiProperty GetIndirectionProperty(bool reverse)
		//#CAMELCA-RESTORE
		{
			// When reverse is false, returns the link to the establishment; when it is true,
			// returns the link back to the contact declaration.
			if (!reverse)
				return LinkToEtablissementProperty;
			else
				return LinkToContactDeclarationProperty;
		}

		//#CAMELCA-DISABLE
		public UbiProperty[] GetIndirectionPKProperties(bool reverse)
		//#CAMELCA-RESTORE
		{
			// Must stay paired with GetIndirectionProperty: each direction returns the Guid key
			// that the matching link expression resolves, Target when going forward and Source in
			// reverse.
			if (reverse)
				return new UbiProperty[] { SourceContactDeclarationInstanceIdProperty };
			else
				return new UbiProperty[] { TargetEtablissementInstanceIdProperty };
		}

		public UbiList<AlteTra.Model.Declarations.IAssociationContactDeclarationEtablissement> NewCollection() 
		{ 
			return (UbiList<AlteTra.Model.Declarations.IAssociationContactDeclarationEtablissement>)base.NewCollection();
		}
	
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) 
		{ 
			// The element type must remain the interface that the parameterless NewCollection
			// casts to.
			return new UbiList<AlteTra.Model.Declarations.IAssociationContactDeclarationEtablissement>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
	
		protected override System.String GetDefaultRegistrationKey()
		{
			// The key is the full name of the interface that the typed collections hold.
			return "AlteTra.Model.Declarations.IAssociationContactDeclarationEtablissement";
		}

		public override ResourceManager GetResourceManager()
		{
			// Uses the same Declarations resource set as DeclarationArchiveModel.
			return DeclarationsBaseStrings.ResourceManager;
		}

		#endregion

        #region Custom code


        //#CustomCode
        //NE RIEN ECRIRE / DELETE OR MODIFY THIS LINE
        private void ConstructorUserCode()
        {
        }
        //FIN DE EcritureLibre #CustomCode
        #endregion
    }
}
