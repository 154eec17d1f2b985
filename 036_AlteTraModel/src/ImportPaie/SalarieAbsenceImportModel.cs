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
    /// Absence Salarié à importer qui se construit à partir d'un fichier d'import d'un dossier donné
    /// </summary>
    [System.Serializable]
    public abstract class SalarieAbsenceImportModel : DonneeImportModel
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
        /// Connaissance publique de la propriété MotifDADSU
        /// </summary>
        public readonly UbiProperty MotifDADSUProperty;

        /// <summary>
        /// Connaissance publique de la propriété Duree
        /// </summary>
        public readonly UbiProperty DureeProperty;

        /// <summary>
        /// Connaissance publique de la propriété Unite
        /// </summary>
        public readonly UbiProperty UniteProperty;

        /// <summary>
        /// Empty hook run after all properties are built.
        /// </summary>
        private void _constructorUserCode()
        {
        }

        /// <summary>
        /// Constructeur destiné à être appelé depuis les constructeurs de classe d'entité external_table Import concrets
        /// correspondant à celle-ci (par héritage).
        /// </summary>
        protected SalarieAbsenceImportModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "SalarieAbsenceImport")
        {
            CodeSalarieProperty = new UbiProperty(this, "CodeSalarie", UbiString.Domain.Make(15, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.UserChars, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.DefaultConstraint), UbiProperty.Flags.AcceptsNull);
            // Both dates accept null here, unlike the slip dates, so an absence can be imported
            // with an open start or end.
            DateDebutProperty = new UbiProperty(this, "DateDebut", UbiDate.DefaultDomain, UbiProperty.Flags.AcceptsNull);
            DateFinProperty = new UbiProperty(this, "DateFin", UbiDate.DefaultDomain, UbiProperty.Flags.AcceptsNull);
            MotifDADSUProperty = new UbiProperty(this, "MotifDADSU", UbiString.Domain.Make(15));
            // Duree allows 30 digits with 5 after the point, e.g. 1.50000; it uses the named
            // DecimalVariable format and may be null.
            DureeProperty = new UbiProperty(this, "Duree", UbiDecimal.Domain.Make(30, 5, false, "DecimalVariable"), UbiProperty.Flags.AcceptsNull);
            // Unite gives the meaning of Duree as a DureeEnum value; it accepts null, so the
            // duration may be read with no unit.
            UniteProperty = new UbiProperty(this, "Unite", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.Outils.DureeEnum), false), UbiProperty.Flags.AcceptsNull);
            // The table name follows the property declarations.
            TableName = "SalarieAbsenceImport";

            _constructorUserCode();
        }

        /// <summary>
        /// Crée une nouvelle collection UbiList pour cette entité.
        /// </summary>
        public new UbiList<ISalarieAbsenceImport> NewCollection()
        {
            // Relies on the overload below returning a UbiList of ISalarieAbsenceImport.
            return (UbiList<ISalarieAbsenceImport>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        /// <summary>
        /// Surcharge de méthode pour créer une collection UbiList de ce type.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // The single place where this entity's collections are built.
            return new UbiList<ISalarieAbsenceImport>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Cette méthode permet de faire le lien entre une Classe export de l'étage Présentation (par exemple SalarieAbsenceImportModel)
        /// l'interface correspondante qui doit se trouver dans l'assembly Présentation (Par exemple ISalarieAbsenceImport).
        /// Cette interface ainsi reliée est alors utilisée si dans le Mapping de l'entité il n'est pas précisé explicitement quelle
        /// interface utiliser.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            // Must match the interface's full name for the default mapping.
            return "AlteTra.Model.ImportPaie.ISalarieAbsenceImport";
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
