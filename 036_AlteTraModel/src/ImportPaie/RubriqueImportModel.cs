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
    /// Rubrique d'un bulletin à importer qui se construit à partir d'un fichier d'import, d'un dossier et d'un bulletin donnés
    /// </summary>
    [System.Serializable]
    public abstract class RubriqueImportModel : DonneeImportModel
    {
        /// <summary>
        /// Connaissance publique de la propriété CodeRubrique
        /// </summary>
        public readonly UbiProperty CodeRubriqueProperty;

        /// <summary>
        /// Connaissance publique de la propriété LibelleRubrique
        /// </summary>
        public readonly UbiProperty LibelleRubriqueProperty;

        /// <summary>
        /// Connaissance publique de la propriété SensRubrique
        /// </summary>
        public readonly UbiProperty SensRubriqueProperty;

        /// <summary>
        /// Connaissance publique de la propriété TypeRubrique
        /// </summary>
        public readonly UbiProperty TypeRubriqueProperty;

        private void _constructorUserCode()
        {
        }

        /// <summary>
        /// Constructeur destiné à être appelé depuis les constructeurs de classe d'entité external_table Import concrets
        /// correspondant à celle-ci (par héritage).
        /// </summary>
        protected RubriqueImportModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "RubriqueImport")
        {
            // CodeRubrique accepts null and compares by user characters, unlike the plain
            // 15-character codes of the slip.
            CodeRubriqueProperty = new UbiProperty(this, "CodeRubrique", UbiString.Domain.Make(15, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.UserChars, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.DefaultConstraint), UbiProperty.Flags.AcceptsNull);
            LibelleRubriqueProperty = new UbiProperty(this, "LibelleRubrique", UbiString.Domain.Make(100));
            // SensRubrique and TypeRubrique take their values from the pay-plan enums; the false
            // argument is passed on to MakeDomain unchanged.
            SensRubriqueProperty = new UbiProperty(this, "SensRubrique", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.SensEnum), false), UbiProperty.Flags.AcceptsNull);
            TypeRubriqueProperty = new UbiProperty(this, "TypeRubrique", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.TypeRubriqueEnum), false), UbiProperty.Flags.AcceptsNull);
            // The table name follows the property declarations, in the same order as the other
            // import models.
            TableName = "RubriqueImport";

            // Runs last so any added code sees every property already built.
            _constructorUserCode();
        }

        /// <summary>
        /// Crée une nouvelle collection UbiList pour cette entité.
        /// </summary>
        public new UbiList<IRubriqueImport> NewCollection()
        {
            // Relies on the overload below returning a UbiList of IRubriqueImport.
            return (UbiList<IRubriqueImport>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        /// <summary>
        /// Surcharge de méthode pour créer une collection UbiList de ce type.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // The single place where this entity's collections are built.
            return new UbiList<IRubriqueImport>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Cette méthode permet de faire le lien entre une Classe export de l'étage Présentation (par exemple RubriqueImportModel)
        /// l'interface correspondante qui doit se trouver dans l'assembly Présentation (Par exemple IRubriqueImport).
        /// Cette interface ainsi reliée est alors utilisée si dans le Mapping de l'entité il n'est pas précisé explicitement quelle
        /// interface utiliser.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            // Must match the interface's full name for the default mapping.
            return "AlteTra.Model.ImportPaie.IRubriqueImport";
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
