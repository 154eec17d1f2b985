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
    /// DSIJ à importer qui se construit à partir d'un fichier d'import d'un dossier donné
    /// </summary>
    [System.Serializable]
    public abstract class DSIJImportModel : DonneeImportModel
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
        /// Connaissance publique de la propriété TypeArret
        /// </summary>
        public readonly UbiProperty TypeArretProperty;

        /// <summary>
        /// Connaissance publique de la propriété TypeAction
        /// </summary>
        public readonly UbiProperty TypeActionProperty;

        /// <summary>
        /// Connaissance publique de la propriété DateArretInitial
        /// </summary>
        public readonly UbiProperty DateArretInitialProperty;

        /// <summary>
        /// Connaissance publique de la propriété RepriseTempsPartiel
        /// </summary>
        public readonly UbiProperty RepriseTempsPartielProperty;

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
        protected DSIJImportModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "DSIJImport")
        {
            CodeSalarieProperty = new UbiProperty(this, "CodeSalarie", UbiString.Domain.Make(15, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.UserChars, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.DefaultConstraint), UbiProperty.Flags.AcceptsNull);
            // Start, end and initial stop dates carry no AcceptsNull flag, so they are declared
            // required.
            DateDebutProperty = new UbiProperty(this, "DateDebut", UbiDate.DefaultDomain);
            DateFinProperty = new UbiProperty(this, "DateFin", UbiDate.DefaultDomain);
            // Stop type and action type use the DSIJ declaration enums and may be null.
            TypeArretProperty = new UbiProperty(this, "TypeArret", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.DeclarationDSIJ.TypeArretDSIJ), false), UbiProperty.Flags.AcceptsNull);
            TypeActionProperty = new UbiProperty(this, "TypeAction", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.DeclarationDSIJ.TypeActionDSIJ), false), UbiProperty.Flags.AcceptsNull);
            DateArretInitialProperty = new UbiProperty(this, "DateArretInitial", UbiDate.DefaultDomain);
			// Unlike the nullable boolean of EstEtablissementPrincipal, this uses the default
			// boolean domain with the AcceptsNull flag.
			RepriseTempsPartielProperty = new UbiProperty(this, "RepriseTempsPartiel", UbiBoolean.DefaultDomain, UbiProperty.Flags.AcceptsNull);

            // The table name is set only after every property is declared.
            TableName = "DSIJImport";

            _constructorUserCode();
        }

        /// <summary>
        /// Crée une nouvelle collection UbiList pour cette entité.
        /// </summary>
        public new UbiList<IDSIJImport> NewCollection()
        {
            // Relies on the overload below returning a UbiList of IDSIJImport.
            return (UbiList<IDSIJImport>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        /// <summary>
        /// Surcharge de méthode pour créer une collection UbiList de ce type.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // The single place where this entity's collections are built.
            return new UbiList<IDSIJImport>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Cette méthode permet de faire le lien entre une Classe export de l'étage Présentation (par exemple DSIJImportModel)
        /// l'interface correspondante qui doit se trouver dans l'assembly Présentation (Par exemple IDSIJImport).
        /// Cette interface ainsi reliée est alors utilisée si dans le Mapping de l'entité il n'est pas précisé explicitement quelle
        /// interface utiliser.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            // Must match the interface's full name for the default mapping.
            return "AlteTra.Model.ImportPaie.IDSIJImport";
        }

        /// <summary>
        /// Retourne le ResourceManager contenant les ressources du modèle
        /// </summary>
        /// <returns></returns>
        public override ResourceManager GetResourceManager()
        {
            // Shares the import resources, not the DSIJ declaration ones.
            return ImportPaieBaseStrings.ResourceManager;
        }
    }
}
