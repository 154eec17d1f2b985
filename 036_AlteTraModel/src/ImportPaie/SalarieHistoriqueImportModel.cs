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
    /// Historique d'un dossier (changements de situation d'un salarié, d'un établissement ou d'un contrat).
    /// </summary>
    [System.Serializable]
    public abstract class SalarieHistoriqueImportModel : HistoriqueImportModel
    {
        /// <summary>
        /// Connaissance publique de la propriété CodeSalarie
        /// </summary>
        public readonly UbiProperty CodeSalarieProperty;

        /// <summary>
        /// Empty hook run after CodeSalarie and the table name are set.
        /// </summary>
        private void _constructorUserCode()
        {
        }

        /// <summary>
        /// Constructeur destiné à être appelé depuis les constructeurs de classe d'entité external_table Import concrets
        /// correspondant à celle-ci (par héritage).
        /// </summary>
        protected SalarieHistoriqueImportModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "SalarieHistoriqueImport")
        {
            // Adds the employee code to the inherited history fields; 15 characters, nullable,
            // compared by user characters.
            CodeSalarieProperty = new UbiProperty(this, "CodeSalarie", UbiString.Domain.Make(15, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.UserChars, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.DefaultConstraint), UbiProperty.Flags.AcceptsNull);
            // Replaces the table name set by HistoriqueImportModel, so these records are stored
            // apart from the base table.
            TableName = "SalarieHistoriqueImport";

            _constructorUserCode();
        }

        /// <summary>
        /// Crée une nouvelle collection UbiList pour cette entité.
        /// </summary>
        public new UbiList<ISalarieHistoriqueImport> NewCollection()
        {
            // Relies on the overload below returning a UbiList of ISalarieHistoriqueImport.
            return (UbiList<ISalarieHistoriqueImport>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        /// <summary>
        /// Surcharge de méthode pour créer une collection UbiList de ce type.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // Overrides the base so that lists are typed with this subclass's interface.
            return new UbiList<ISalarieHistoriqueImport>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Cette méthode permet de faire le lien entre une Classe export de l'étage Présentation (par exemple SalarieHistoriqueImportModel)
        /// l'interface correspondante qui doit se trouver dans l'assembly Présentation (Par exemple ISalarieHistoriqueImport).
        /// Cette interface ainsi reliée est alors utilisée si dans le Mapping de l'entité il n'est pas précisé explicitement quelle
        /// interface utiliser.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            // Must match the interface's full name for the default mapping.
            return "AlteTra.Model.ImportPaie.ISalarieHistoriqueImport";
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
