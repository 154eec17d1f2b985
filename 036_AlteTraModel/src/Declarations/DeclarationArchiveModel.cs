/*
 * Describes the archived declaration entity: a required description and designation, an optional
 * binary flux, archive, declaration and send dates, and an optional information text. The
 * constructor builds each property with its domain and flags, then names the table; unlike the
 * association model, it declares no index or secondary key. The overrides bind collections and the
 * registration key to IDeclarationArchive and load resource strings from the Declarations set.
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
	/// Classe Modele pour DeclarationArchive.
	/// </summary>
	[Serializable]
	public abstract class DeclarationArchiveModel : AlteTra.Model.Main.PaieTransactableModel
	{
		#region Properties

		public readonly UbiProperty DescriptionProperty;
		public readonly UbiProperty FluxDeclarationProperty;
		public readonly UbiProperty DateArchivageProperty;
		public readonly UbiProperty DateDeclarationProperty;
		public readonly UbiProperty DateEnvoiProperty;
		public readonly UbiProperty DesignationObjetPaieProperty;
		public readonly UbiProperty InfosDeclarationProperty;

		#endregion

		#region Constructor

		protected DeclarationArchiveModel(UbiBaseWorld world, System.Type type, string name)
			: base(world, type, name, "DeclarationArchive") 
		{
			DescriptionProperty = new UbiProperty(this, "Description", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.Any), UbiProperty.Flags.Required);
			// Holds the declaration content as a byte array; it has no Required flag, so an
			// archive record can be saved without content.
			FluxDeclarationProperty = new UbiProperty(this, "FluxDeclaration", UbiByteArray.Domain.Make(true));
			// DateArchivage and DateDeclaration are required, while DateEnvoi below is not, so an
			// archive record can exist with no send date.
			DateArchivageProperty = new UbiProperty(this, "DateArchivage", UbiDate.DefaultDomain, UbiProperty.Flags.Required);
			DateDeclarationProperty = new UbiProperty(this, "DateDeclaration", UbiDate.DefaultDomain, UbiProperty.Flags.Required);
			DateEnvoiProperty = new UbiProperty(this, "DateEnvoi", UbiDate.DefaultDomain);
			DesignationObjetPaieProperty = new UbiProperty(this, "DesignationObjetPaie", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.Any), UbiProperty.Flags.Required);
			// Among the string properties, only this one passes the two extra boolean arguments to
			// Make, and it carries no Required flag.
			InfosDeclarationProperty = new UbiProperty(this, "InfosDeclaration", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.Any, false, true));
			// The table name matches the entity name passed to the base constructor.
			TableName = "DeclarationArchive";
			CanHaveFactoryPatcher = false; 
			
			//#CustomCode
            //NE RIEN ECRIRE / DELETE OR MODIFY THIS LINE
            ConstructorUserCode();
            //FIN DE EcritureLibre #CustomCode

		}

		#endregion
		#region Methods

		public UbiList<AlteTra.Model.Declarations.IDeclarationArchive> NewCollection() 
		{ 
			return (UbiList<AlteTra.Model.Declarations.IDeclarationArchive>)base.NewCollection();
		}
	
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) 
		{ 
			// The element type must remain IDeclarationArchive, the type that the parameterless
			// NewCollection casts to.
			return new UbiList<AlteTra.Model.Declarations.IDeclarationArchive>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
	
		protected override System.String GetDefaultRegistrationKey()
		{
			// The key is the full name of the interface held by the collections above.
			return "AlteTra.Model.Declarations.IDeclarationArchive";
		}

		public override ResourceManager GetResourceManager()
		{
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
