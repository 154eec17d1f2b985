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
    /// Établissemenet à importer qui se construit à partir d'un fichier d'import et d'un dossier donnés
    /// </summary>
    [System.Serializable]
    public abstract class EtablissementImportModel : DonneeImportModel
    {
        /// <summary>
        /// Connaissance publique de la propriété Code
        /// </summary>
        public readonly UbiProperty CodeProperty;

        /// <summary>
        /// Connaissance publique de la propriété RaisonSociale
        /// </summary>
        public readonly UbiProperty RaisonSocialeProperty;

        /// <summary>
        /// Connaissance publique de la propriété SIREN
        /// </summary>
        public readonly UbiProperty SIRENProperty;

        /// <summary>
        /// Connaissance publique de la propriété NIC
        /// </summary>
        public readonly UbiProperty NICProperty;

        /// <summary>
        /// Connaissance publique de la propriété CodeAPE
        /// </summary>
        public readonly UbiProperty CodeAPEProperty;

        /// <summary>
        /// Connaissance publique de la propriété EstEtablissementPrincipal
        /// </summary>
        public readonly UbiProperty EstEtablissementPrincipalProperty;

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
        protected EtablissementImportModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "EtablissementImport")
        {
            // None of these fields is flagged AcceptsNull, so all are declared required except the
            // nullable boolean below.
            CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(15));
            RaisonSocialeProperty = new UbiProperty(this, "RaisonSociale", UbiString.Domain.Make(100));
            // SIREN is capped at 9 characters and NIC at 5; the length is the only check the
            // domain applies.
            SIRENProperty = new UbiProperty(this, "SIREN", UbiString.Domain.Make(9));
            NICProperty = new UbiProperty(this, "NIC", UbiString.Domain.Make(5));
            CodeAPEProperty = new UbiProperty(this, "CodeAPE", UbiString.Domain.Make(15));
            // A nullable boolean lets the file leave the main-establishment flag unset.
            EstEtablissementPrincipalProperty = new UbiProperty(this, "EstEtablissementPrincipal", UbiBoolean.NullableDomain);
            // The table name follows the property declarations.
            TableName = "EtablissementImport";

            _constructorUserCode();
        }

        /// <summary>
        /// Crée une nouvelle collection UbiList pour cette entité.
        /// </summary>
        public new UbiList<IEtablissementImport> NewCollection()
        {
            // Relies on the overload below returning a UbiList of IEtablissementImport.
            return (UbiList<IEtablissementImport>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        /// <summary>
        /// Surcharge de méthode pour créer une collection UbiList de ce type.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // The single place where this entity's collections are built.
            return new UbiList<IEtablissementImport>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Cette méthode permet de faire le lien entre une Classe export de l'étage Présentation (par exemple EtablissementImportModel)
        /// l'interface correspondante qui doit se trouver dans l'assembly Présentation (Par exemple IEtablissementImport).
        /// Cette interface ainsi reliée est alors utilisée si dans le Mapping de l'entité il n'est pas précisé explicitement quelle
        /// interface utiliser.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            // Must match the interface's full name for the default mapping.
            return "AlteTra.Model.ImportPaie.IEtablissementImport";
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
