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
    /// Historique à importer qui se construit à partir d'un fichier d'import et d'un dossier donnés
    /// </summary>
    [System.Serializable]
    public abstract class HistoriqueImportModel : DonneeImportModel
    {
        /// <summary>
        /// Connaissance publique de la propriété Nom
        /// </summary>
        public readonly UbiProperty NomProperty;

        /// <summary>
        /// Connaissance publique de la propriété DateChangement
        /// </summary>
        public readonly UbiProperty DateChangementProperty;

        /// <summary>
        /// Connaissance publique de la propriété AncienneValeur
        /// </summary>
        public readonly UbiProperty AncienneValeurProperty;

        /// <summary>
        /// Connaissance publique de la propriété MotifDADSU
        /// </summary>
        public readonly UbiProperty MotifDADSUProperty;

        /// <summary>
        /// Constructeur destiné à être appelé depuis le constructeur de la classe d'ingénierie HistoriqueImport.
        /// Il prépare la classe pour les autres modèles d'import de l'historique d'un dossier.
        /// </summary>
        protected HistoriqueImportModel(UbiBaseWorld world, Type type)
            : this(world, type, "IHistoriqueImport", "HistoriqueImport")
        {
            // Only this constructor marks the entity abstract: it stands for the common base of
            // the history imports, while subclasses use the four-argument constructor and stay
            // concrete.
            IsAbstract = true;
        }

        /// <summary>
        /// Constructeur destiné à être appelé depuis les constructeurs de classe d'entité external_table Import concrets
        /// correspondant à celle-ci (par héritage).
        /// </summary>
        protected HistoriqueImportModel(UbiBaseWorld world, Type type, string name, string externalName)
            : base(world, type, name, externalName)
        {
            // Nom accepts null and compares by user characters; it is limited to 100 characters.
            NomProperty = new UbiProperty(this, "Nom", UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.UserChars, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.DefaultConstraint), UbiProperty.Flags.AcceptsNull);
            DateChangementProperty = new UbiProperty(this, "DateChangement", UbiDate.DefaultDomain, UbiProperty.Flags.AcceptsNull);
            // AncienneValeur is stored as text of up to 100 characters whatever the type of the
            // changed field.
            AncienneValeurProperty = new UbiProperty(this, "AncienneValeur", UbiString.Domain.Make(100));
            MotifDADSUProperty = new UbiProperty(this, "MotifDADSU", UbiString.Domain.Make(15));
            // Set here, then overwritten by subclasses such as SalarieHistoriqueImportModel after
            // this constructor returns.
            TableName = "HistoriqueImport";

            // Runs after this level's properties; subclass properties are not built yet at this
            // point.
            _constructorUserCode();
        }

        /// <summary>
        /// Crée une nouvelle collection UbiList pour cette entité.
        /// </summary>
        public new UbiList<IHistoriqueImport> NewCollection()
        {
            // The cast depends on the overload below building a UbiList of IHistoriqueImport.
            return (UbiList<IHistoriqueImport>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        /// <summary>
        /// Surcharge de méthode pour créer une collection UbiList de ce type.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // Subclasses override this again so that their lists carry their own interface.
            return new UbiList<IHistoriqueImport>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Cette méthode permet de faire le lien entre une Classe export de l'étage Présentation (par exemple HistoriqueImportModel)
        /// l'interface correspondante qui doit se trouver dans l'assembly Présentation (Par exemple IHistoriqueImport).
        /// Cette interface ainsi reliée est alors utilisée si dans le Mapping de l'entité il n'est pas précisé explicitement quelle
        /// interface utiliser.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            // Must match the interface's full name for the default mapping.
            return "AlteTra.Model.ImportPaie.IHistoriqueImport";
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

        /// <summary>
        /// Empty hook called at the end of the four-argument constructor.
        /// </summary>
        private void _constructorUserCode()
        {
        }
    }
}
