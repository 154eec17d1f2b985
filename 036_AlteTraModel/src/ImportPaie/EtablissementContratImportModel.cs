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
    /// Contrat d'un salarié établissement à importer qui se construit à partir d'un fichier d'import et d'un dossier donnés
    /// </summary>
    [System.Serializable]
    public abstract class EtablissementContratImportModel : ContratImportModel
    {
        /// <summary>
        /// Connaissance publique de la propriété CodeEtablissement
        /// </summary>
        public readonly UbiProperty CodeEtablissementProperty;

        /// <summary>
        /// Empty hook run after the establishment code is built.
        /// </summary>
        private void _constructorUserCode()
        {
        }

        /// <summary>
        /// Constructeur destiné à être appelé depuis les constructeurs de classe d'entité external_table Import concrets
        /// correspondant à celle-ci (par héritage).
        /// </summary>
        protected EtablissementContratImportModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "EtablissementContratImport")
        {
            // Adds the establishment code to the fields inherited from ContratImportModel;
            // nullable, 15 characters.
            CodeEtablissementProperty = new UbiProperty(this, "CodeEtablissement", UbiString.Domain.Make(15, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.UserChars, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.DefaultConstraint), UbiProperty.Flags.AcceptsNull);
            // Replaces whatever table name ContratImportModel set, since this constructor runs
            // after the base one.
            TableName = "EtablissementContratImport";

            _constructorUserCode();
        }

        /// <summary>
        /// Crée une nouvelle collection UbiList pour cette entité.
        /// </summary>
        public new UbiList<IEtablissementContratImport> NewCollection()
        {
            // Relies on the overload below returning a UbiList of IEtablissementContratImport.
            return (UbiList<IEtablissementContratImport>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        /// <summary>
        /// Surcharge de méthode pour créer une collection UbiList de ce type.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // Overrides the base so that lists are typed with this subclass's interface.
            return new UbiList<IEtablissementContratImport>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Cette méthode permet de faire le lien entre une Classe export de l'étage Présentation (par exemple EtablissementContratImportModel)
        /// l'interface correspondante qui doit se trouver dans l'assembly Présentation (Par exemple IEtablissementContratImport).
        /// Cette interface ainsi reliée est alors utilisée si dans le Mapping de l'entité il n'est pas précisé explicitement quelle
        /// interface utiliser.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            // Must match the interface's full name for the default mapping.
            return "AlteTra.Model.ImportPaie.IEtablissementContratImport";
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
