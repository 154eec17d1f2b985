using System;
using System.Resources;

using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using static Valdera.Kernel.Core.UbiString;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Script;

using BoolType = System.Int16;

namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Variable à importer qui se construit à partir d'un fichier d'import et d'un dossier donnés
    /// </summary>
    [System.Serializable]
    public abstract class VariableImportModel : DonneeImportModel
    {
        /// <summary>
        /// Connaissance publique de la propriété CodeVariable
        /// </summary>
        public readonly UbiProperty CodeVariableProperty;

        /// <summary>
        /// Connaissance publique de la propriété LibelleVariable
        /// </summary>
        public readonly UbiProperty LibelleVariableProperty;

        /// <summary>
        /// Empty hook run after both properties are built.
        /// </summary>
        private void _constructorUserCode()
        {
        }

        /// <summary>
        /// Constructeur destiné à être appelé depuis les constructeurs de classe d'entité external_table Import concrets
        /// correspondant à celle-ci (par héritage).
        /// </summary>
        protected VariableImportModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "VariableImport")
        {
            // CodeVariable accepts null and compares by user characters; 15 characters at most.
            CodeVariableProperty = new UbiProperty(this, "CodeVariable", UbiString.Domain.Make(15, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.UserChars, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.DefaultConstraint), UbiProperty.Flags.AcceptsNull);
            // The label is declared required, up to 100 characters.
            LibelleVariableProperty = new UbiProperty(this, "LibelleVariable", UbiString.Domain.Make(100));
            TableName = "VariableImport";

            _constructorUserCode();
        }

        /// <summary>
        /// Crée une nouvelle collection UbiList pour cette entité.
        /// </summary>
        public new UbiList<IVariableImport> NewCollection()
        {
            // Relies on the overload below returning a UbiList of IVariableImport.
            return (UbiList<IVariableImport>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        /// <summary>
        /// Surcharge de méthode pour créer une collection UbiList de ce type.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // The single place where this entity's collections are built.
            return new UbiList<IVariableImport>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Cette méthode permet de faire le lien entre une Classe export de l'étage Présentation (par exemple VariableImportModel)
        /// l'interface correspondante qui doit se trouver dans l'assembly Présentation (Par exemple IVariableImport).
        /// Cette interface ainsi reliée est alors utilisée si dans le Mapping de l'entité il n'est pas précisé explicitement quelle
        /// interface utiliser.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            // Must match the interface's full name for the default mapping.
            return "AlteTra.Model.ImportPaie.IVariableImport";
        }

        /// <summary>
        /// Retourne le ResourceManager contenant les ressources du modèle
        /// </summary>
        /// <returns></returns>
        public override ResourceManager GetResourceManager()
        {
            // Texts come from the shared import resources.
            return ImportPaieBaseStrings.ResourceManager;
        }
    }
}
