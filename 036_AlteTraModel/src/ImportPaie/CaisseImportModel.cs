/*
 * Defines the metadata for an imported organisation (caisse), built on the import fields of
 * DonneeImportModel. It adds a required identifier, a required organisation type enum, and
 * optional RaisonSociale, SIREN and NIC strings. There is a single constructor, and it fixes the
 * external name to "CaisseImport". It builds the properties, sets the table name and calls the
 * empty hook. NewCollection and its override produce typed UbiList<ICaisseImport> lists.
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
using AlteTra.Model.Dossier;

namespace AlteTra.Model.ImportPaie
{
    [Serializable()]
    abstract public class CaisseImportModel : DonneeImportModel
    {
        public readonly UbiProperty IDCaisseProperty;
        public readonly UbiProperty TypeOrganismeProperty;
        public readonly UbiProperty RaisonSocialeProperty;
        public readonly UbiProperty SIRENProperty;
        public readonly UbiProperty NICProperty;

		/// <summary>
		/// Passes the caller's name and "CaisseImport" to the four-argument DonneeImportModel
		/// constructor. IsAbstract is therefore left as set by that path.
		/// </summary>
		protected CaisseImportModel( UbiBaseWorld world, Type type, string name ) : base(world, type, name, "CaisseImport")
		{
            /* Instantiation properties   */
            IDCaisseProperty = new UbiProperty( this, "IDCaisse" , UbiString.Domain.Make( 15, UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, UbiString.Domain.CharConstraintEnum.Ascii) , UbiProperty.Flags.Required);
            // The domain is built from TypeOrganismeEnum, which comes from the
            // AlteTra.Model.Dossier namespace imported above.
            TypeOrganismeProperty  = new UbiProperty(this, "TypeOrganisme", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeOrganismeEnum), false), UbiProperty.Flags.Required);
            RaisonSocialeProperty = new UbiProperty( this, "RaisonSociale" , UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, UbiString.Domain.CharConstraintEnum.Ascii, false, true) );
            // SIREN is given 9 and NIC 5 as first arguments; both are optional.
            SIRENProperty = new UbiProperty( this, "SIREN" , UbiString.Domain.Make( 9, UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, UbiString.Domain.CharConstraintEnum.Ascii, false, true) );
            NICProperty = new UbiProperty( this, "NIC" , UbiString.Domain.Make( 5, UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, UbiString.Domain.CharConstraintEnum.Ascii, false, true) );
            // Replaces the "DonneeImport" table name assigned by the base constructor.
            TableName = "CaisseImport";
            _constructorUserCode();
		}

        private void _constructorUserCode()
        {
        }

        public UbiList<ICaisseImport> NewCollection()
        {
            // The UbiDomain cast makes the call reach the inherited method instead of recursing
            // into this one. The result is cast to the list type built by the override below.
            return (UbiList<ICaisseImport>) ((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }
        public override UbiCollection NewCollection( object[] contents, UKE.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly )
        {
            return new UbiList<ICaisseImport>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.ImportPaie.ICaisseImport";
        }
        public override ResourceManager GetResourceManager ()
        {
            return ImportPaieBaseStrings.ResourceManager;
        }
    }
}
