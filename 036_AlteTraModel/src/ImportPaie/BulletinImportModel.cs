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
    /// Bulletin à importer qui se construit à partir d'un dossier, d'un salarié et d'un établissement donnés
    /// </summary>
    [System.Serializable]
    public abstract class BulletinImportModel : DonneeImportModel
    {
        /// <summary>
        /// Connaissance publique de la propriété CodeSalarie
        /// </summary>
        public readonly UbiProperty CodeSalarieProperty;

        /// <summary>
        /// Connaissance publique de la propriété DateDebut
        /// </summary>
        public readonly UbiProperty DateDebutProperty;

        /// <summary>
        /// Connaissance publique de la propriété DateFin
        /// </summary>
        public readonly UbiProperty DateFinProperty;

        /// <summary>
        /// Connaissance publique de la propriété Numero
        /// </summary>
        public readonly UbiProperty NumeroProperty;

        /// <summary>
        /// Connaissance publique de la propriété DatePaiement
        /// </summary>
        public readonly UbiProperty DatePaiementProperty;

        /// <summary>
        /// Hook run at the end of the constructor, after every property exists; it is empty for
        /// now.
        /// </summary>
        private void _constructorUserCode()
        {
        }

        /// <summary>
        /// Constructeur destiné à être appelé depuis les constructeurs de classe d'entité external_table Import concrets
        /// correspondant à celle-ci (par héritage).
        /// </summary>
        protected BulletinImportModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "BulletinImport")
        {
            // CodeSalarie holds at most 15 characters and, with no AcceptsNull flag, is declared
            // as required.
            CodeSalarieProperty = new UbiProperty(this, "CodeSalarie", UbiString.Domain.Make(15));
            DateDebutProperty = new UbiProperty(this, "DateDebut", UbiDate.DefaultDomain);
            DateFinProperty = new UbiProperty(this, "DateFin", UbiDate.DefaultDomain);
            // Numero is the only nullable field here, so a slip may be imported without a number.
            NumeroProperty = new UbiProperty(this, "Numero", UbiInteger.Int32Domain.MakeNullable());
            DatePaiementProperty = new UbiProperty(this, "DatePaiement", UbiDate.DefaultDomain);
            // The table name is set after the properties so that they are all declared before the
            // entity is bound to its storage.
            TableName = "BulletinImport";

            _constructorUserCode();
        }

        /// <summary>
        /// Crée une nouvelle collection UbiList pour cette entité.
        /// </summary>
        public new UbiList<IBulletinImport> NewCollection()
        {
            // The cast holds because the overload below always builds a UbiList of
            // IBulletinImport; a change of element type there must be made here too.
            return (UbiList<IBulletinImport>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        /// <summary>
        /// Surcharge de méthode pour créer une collection UbiList de ce type.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // Every collection of this entity is built here, so callers get a typed list whatever
            // overload they use.
            return new UbiList<IBulletinImport>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Cette méthode permet de faire le lien entre une Classe export de l'étage Présentation (par exemple BulletinImportModel)
        /// l'interface correspondante qui doit se trouver dans l'assembly Présentation (Par exemple IBulletinImport).
        /// Cette interface ainsi reliée est alors utilisée si dans le Mapping de l'entité il n'est pas précisé explicitement quelle
        /// interface utiliser.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            // The key must stay in step with the interface's full name, or the default interface
            // is not found when the mapping names none.
            return "AlteTra.Model.ImportPaie.IBulletinImport";
        }

        /// <summary>
        /// Retourne le ResourceManager contenant les ressources du modèle
        /// </summary>
        /// <returns></returns>
        public override ResourceManager GetResourceManager()
        {
            // Shares the resource set of the whole import package.
            return ImportPaieBaseStrings.ResourceManager;
        }
    }
}
