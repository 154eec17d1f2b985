/*
 * Metadata model of the ParametrageCalculImport table, derived from the import data model. It
 * declares a mandatory code of at most 30 characters, a mandatory declaration type taken from
 * TypeDeclarationEnum and a label of at most 100 characters. It then names the table, produces
 * lists typed on IParametrageCalculImport and takes its strings from the ImportPaie resource
 * manager.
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
using AlteTra.Model.Declarations;

namespace AlteTra.Model.ImportPaie
{
    [System.SerializableAttribute()]
    public abstract class ParametrageCalculImportModel : DonneeImportModel
    {
        /// <summary>
        /// UbiProperty for the `IParametrageCalculImport.Code` property.
        /// </summary>
        public readonly UbiProperty CodeProperty;
        /// <summary>
        /// UbiProperty for the `IParametrageCalculImport.TypeDeclaration` property.
        /// </summary>
        public readonly UbiProperty TypeDeclarationProperty;
        /// <summary>
        /// UbiProperty for the `IParametrageCalculImport.Libelle` property.
        /// </summary>
        public readonly UbiProperty LibelleProperty;
        private void _constructorUserCode()
        {
            
        }
        protected ParametrageCalculImportModel(UbiBaseWorld world, System.Type type, string name) : 
                base(world, type, name, "ParametrageCalculImport")
        {
            // The code is limited to 30 printable characters and is mandatory.
            this.CodeProperty = new UbiProperty(this, "Code", Valdera.Kernel.Core.UbiString.Domain.Make(30, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Max, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Printable), (UbiProperty.Flags.Mandatory));
            // The domain is built from the members of TypeDeclarationEnum, so only values of that
            // enum fit this column.
            this.TypeDeclarationProperty = new UbiProperty(this, "TypeDeclaration", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(TypeDeclarationEnum), false), (UbiProperty.Flags.Mandatory));
            // The label uses the two-boolean Make overload and no mandatory flag, unlike the two
            // columns above.
            this.LibelleProperty = new UbiProperty(this, "Libelle", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Max, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Printable, false, true));
            this.TableName = "ParametrageCalculImport";
            this._constructorUserCode();
        }
        
        public UbiList<IParametrageCalculImport> NewCollection()
        {
            // The cast on this reaches the UbiDomain method hidden by this one and avoids calling
            // this method again.
            return ((UbiList<IParametrageCalculImport>)(((Valdera.Kernel.Meta.UbiDomain)this).NewCollection()));
        }
        
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IParametrageCalculImport>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        /// <summary>
        /// The key is the full name of the interface, which is also the type of the lists built
        /// here.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.ImportPaie.IParametrageCalculImport";
        }
        
        public override ResourceManager GetResourceManager()
        {
            return global::AlteTra.Model.ImportPaie.ImportPaieBaseStrings.ResourceManager;
        }
    }
}
