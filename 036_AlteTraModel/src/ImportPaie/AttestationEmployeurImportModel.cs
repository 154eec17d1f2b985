/*
 * Metadata model of the AttestationEmployeurImport table, derived from the import data model. It
 * declares three mandatory columns: an employee code of at most 15 printable characters, an exit
 * date and a start date. It then names the table, produces lists typed on
 * IAttestationEmployeurImport and takes its strings from the ImportPaie resource manager.
 */
using System;
using System.Xml.Serialization;
using Valdera.Kernel.Core.Helper;
using System.Resources;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;
using static Valdera.Kernel.Core.UbiString;

namespace AlteTra.Model.ImportPaie
{
    [System.SerializableAttribute()]
    public abstract class AttestationEmployeurImportModel : DonneeImportModel
    {
        /// <summary>
        /// UbiProperty for the `IAttestationEmployeurImport.CodeSalarie` property.
        /// </summary>
        public readonly UbiProperty CodeSalarieProperty;
        /// <summary>
        /// UbiProperty for the `IAttestationEmployeurImport.DateSortie` property.
        /// </summary>
        public readonly UbiProperty DateSortieProperty;
        /// <summary>
        /// UbiProperty for the `IAttestationEmployeurImport.DateDebut` property.
        /// </summary>
        public readonly UbiProperty DateDebutProperty;
        private void _constructorUserCode()
        {
            
        }
        /// <summary>
        /// All three columns are created before the table name is set and the empty user hook runs.
        /// </summary>
        protected AttestationEmployeurImportModel(UbiBaseWorld world, System.Type type, string name) : 
                base(world, type, name, "AttestationEmployeurImport")
        {
            // Same 15-character domain as CodeSalarie in SalarieAdresseImportModel, but mandatory
            // here.
            this.CodeSalarieProperty = new UbiProperty(this, "CodeSalarie", Valdera.Kernel.Core.UbiString.Domain.Make(15, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Max, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Printable), (UbiProperty.Flags.Mandatory));
            // Both dates use the default date domain and are mandatory.
            this.DateSortieProperty = new UbiProperty(this, "DateSortie", Valdera.Kernel.DateTime.UbiDate.DefaultDomain, (UbiProperty.Flags.Mandatory));
            this.DateDebutProperty = new UbiProperty(this, "DateDebut", Valdera.Kernel.DateTime.UbiDate.DefaultDomain, (UbiProperty.Flags.Mandatory));
            this.TableName = "AttestationEmployeurImport";
            this._constructorUserCode();
        }
        
        public UbiList<IAttestationEmployeurImport> NewCollection()
        {
            // Casting to UbiDomain reaches the base method that this one hides, instead of
            // recursing into itself.
            return ((UbiList<IAttestationEmployeurImport>)(((Valdera.Kernel.Meta.UbiDomain)this).NewCollection()));
        }
        
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IAttestationEmployeurImport>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        /// <summary>
        /// The key is the full name of the interface, which is also the type of the lists built
        /// above.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.ImportPaie.IAttestationEmployeurImport";
        }
        
        public override ResourceManager GetResourceManager()
        {
            return global::AlteTra.Model.ImportPaie.ImportPaieBaseStrings.ResourceManager;
        }
    }
}
