/*
 * Metadata model of the SalarieAdresseImport table. It extends the address import model with a
 * single employee code of at most 15 characters, names the table, produces lists typed on
 * ISalarieAdresseImport and takes its strings from the ImportPaie resource manager.
 */
using System;
using System.Resources;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core.Helper;
using static Valdera.Kernel.Core.UbiString;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.ImportPaie
{
    [System.SerializableAttribute()]
    public abstract class SalarieAdresseImportModel : AdresseImportModel
    {
        /// <summary>
        /// UbiProperty for the `ISalarieAdresseImport.CodeSalarie` property.
        /// </summary>
        public readonly UbiProperty CodeSalarieProperty;
        private void _constructorUserCode()
        {
            
        }
        protected SalarieAdresseImportModel(UbiBaseWorld world, System.Type type, string name) : 
                base(world, type, name, "SalarieAdresseImport")
        {
            // The same 15-character length as the mandatory CodeSalarie in
            // AttestationEmployeurImportModel, but built with the two-boolean overload and not
            // flagged mandatory.
            this.CodeSalarieProperty = new UbiProperty(this, "CodeSalarie", Valdera.Kernel.Core.UbiString.Domain.Make(15, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Max, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Printable, false, true));
            this.TableName = "SalarieAdresseImport";
            this._constructorUserCode();
        }
        
        public UbiList<ISalarieAdresseImport> NewCollection()
        {
            // The cast on this selects the UbiDomain method that this one hides; without it the
            // call would recurse.
            return ((UbiList<ISalarieAdresseImport>)(((Valdera.Kernel.Meta.UbiDomain)this).NewCollection()));
        }
        
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<ISalarieAdresseImport>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        /// <summary>
        /// The key is the full name of the interface.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.ImportPaie.ISalarieAdresseImport";
        }
        
        public override ResourceManager GetResourceManager()
        {
            return global::AlteTra.Model.ImportPaie.ImportPaieBaseStrings.ResourceManager;
        }
    }
}
