/*
 * Defines the metadata for an imported work-location address, adding a required CodeLieuTravail to
 * the address fields of AdresseImportModel. Construction runs in layers: DonneeImportModel first
 * builds the import properties and indexes, then AdresseImportModel adds the address strings, then
 * this constructor adds the code and sets the final table name. Each layer runs its own private
 * empty hook at its end. NewCollection and its override produce typed
 * UbiList<ILieuTravailAdresseImport> lists.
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

namespace AlteTra.Model.ImportPaie
{
    [Serializable()]
    abstract public class LieuTravailAdresseImportModel : AdresseImportModel
    {
        public readonly UbiProperty CodeLieuTravailProperty;

        private void _constructorUserCode()
        {
        }

		/// <summary>
		/// Calls the four-argument AdresseImportModel constructor, so this model is not marked
		/// abstract. Its external name is fixed to "LieuTravailAdresseImport".
		/// </summary>
		protected LieuTravailAdresseImportModel( UbiBaseWorld world, Type type, string name ) : base(world, type, name, "LieuTravailAdresseImport")
		{
            /* Instantiation properties   */
            CodeLieuTravailProperty = new UbiProperty( this, "CodeLieuTravail" , UbiString.Domain.Make( 15, UbiString.Domain.CmpEnum.CaseAndAccentInsensitive, UbiString.Domain.CharConstraintEnum.Ascii) , UbiProperty.Flags.Required);
            // Overrides "AdresseImport", which in turn replaced "DonneeImport". This is the value
            // the finished model keeps.
            TableName = "LieuTravailAdresseImport";
            _constructorUserCode();
		}
        public UbiList<ILieuTravailAdresseImport> NewCollection()
        {
            // The UbiDomain cast reaches the inherited method without recursing into this one.
            return (UbiList<ILieuTravailAdresseImport>) ((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }
        public override UbiCollection NewCollection( object[] contents, UKE.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly )
        {
            return new UbiList<ILieuTravailAdresseImport>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.ImportPaie.ILieuTravailAdresseImport";
        }
        public override ResourceManager GetResourceManager ()
        {
            return ImportPaieBaseStrings.ResourceManager;
        }

    }
}
