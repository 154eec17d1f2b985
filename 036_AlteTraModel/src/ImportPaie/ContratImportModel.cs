/*
 * Metadata model of the ContratImport table, with three string columns: a mandatory contract id
 * and fund id of at most 15 characters, and an affiliation number of at most 100 characters built
 * with the optional-string overload. Its two-argument constructor fixes the default names and
 * marks the model abstract; the four-argument one lets a subclass choose its own name and external
 * name. The collection methods produce lists typed on IContratImport, and the strings come from
 * the ImportPaie resource manager.
 */
using System;
using System.Xml.Serialization;
using Valdera.Kernel.Core.Helper;
using System.Resources;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using static Valdera.Kernel.Core.UbiString;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.ImportPaie
{
    [System.SerializableAttribute()]
    public abstract class ContratImportModel : DonneeImportModel
    {
        /// <summary>
        /// UbiProperty for the `IContratImport.IDContrat` property.
        /// </summary>
        public readonly UbiProperty IDContratProperty;
        /// <summary>
        /// UbiProperty for the `IContratImport.IDCaisse` property.
        /// </summary>
        public readonly UbiProperty IDCaisseProperty;
        /// <summary>
        /// UbiProperty for the `IContratImport.NumeroAffiliation` property.
        /// </summary>
        public readonly UbiProperty NumeroAffiliationProperty;
        private void _constructorUserCode()
        {
            
        }
        /// <summary>
        /// The chained constructor runs first, so the columns exist before IsAbstract is set.
        /// </summary>
        protected ContratImportModel(UbiBaseWorld world, System.Type type) : 
                this(world, type, "IContratImport", "ContratImport")
        {
            this.IsAbstract = true;
        }
        /// <summary>
        /// The name and external name come from the caller, but the table name below is always
        /// "ContratImport".
        /// </summary>
        protected ContratImportModel(UbiBaseWorld world, System.Type type, string name, string externalName) : 
                base(world, type, name, externalName)
        {
            // IDContrat and IDCaisse share a mandatory domain of at most 15 printable characters.
            this.IDContratProperty = new UbiProperty(this, "IDContrat", Valdera.Kernel.Core.UbiString.Domain.Make(15, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Max, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Printable), (UbiProperty.Flags.Mandatory));
            this.IDCaisseProperty = new UbiProperty(this, "IDCaisse", Valdera.Kernel.Core.UbiString.Domain.Make(15, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Max, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Printable), (UbiProperty.Flags.Mandatory));
            // Up to 100 characters and not flagged mandatory.
            this.NumeroAffiliationProperty = new UbiProperty(this, "NumeroAffiliation", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Max, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Printable, false, true));
            this.TableName = "ContratImport";
            this._constructorUserCode();
        }
        
        public UbiList<IContratImport> NewCollection()
        {
            // The cast on this selects the UbiDomain method that this one hides; without it the
            // call would recurse.
            return ((UbiList<IContratImport>)(((Valdera.Kernel.Meta.UbiDomain)this).NewCollection()));
        }
        
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IContratImport>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.ImportPaie.IContratImport";
        }
        
        public override ResourceManager GetResourceManager()
        {
            return global::AlteTra.Model.ImportPaie.ImportPaieBaseStrings.ResourceManager;
        }
    }
}
