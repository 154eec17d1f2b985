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

namespace AlteTra.Model.DeclarationDSIJ
{
    /// <summary>
    /// Classe d'ingénierie ParametrageDSIJEmployeur
    /// </summary>
    [System.Serializable]
    public abstract class ParametrageDSIJEmployeurModel : AlteTra.Model.Declarations.ParametrageDeclarationEtablissementModel
    {
        /// <summary>
        /// Empty hook run at the end of the constructor.
        /// </summary>
        private void _constructorUserCode()
        {
        }

        /// <summary>
        /// Constructeur destiné à être appelé depuis les constructeurs de classe d'entité concrètes
        /// correspondant à celle-ci (par héritage).
        /// </summary>
        protected ParametrageDSIJEmployeurModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "ParametrageDSIJEmployeur")
        {
            // Declares no fields of its own; everything comes from
            // ParametrageDeclarationEtablissementModel, only the table differs.
            TableName = "ParametrageDSIJEmployeur";

            _constructorUserCode();
        }

        /// <summary>
        /// Crée une nouvelle collection UbiList pour cette entité.
        /// </summary>
        public new UbiList<IParametrageDSIJEmployeur> NewCollection()
        {
            // Relies on the overload below returning a UbiList of IParametrageDSIJEmployeur.
            return (UbiList<IParametrageDSIJEmployeur>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        /// <summary>
        /// Surcharge de méthode pour créer une collection UbiList de ce type.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // The single place where this entity's collections are built.
            return new UbiList<IParametrageDSIJEmployeur>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Cette méthode permet de faire le lien entre une Classe export de l'étage Présentation (par exemple ParametrageDSIJEmployeurModel)
        /// l'interface correspondante qui doit se trouver dans l'assembly Présentation (Par exemple IParametrageDSIJEmployeur).
        /// Cette interface ainsi reliée est alors utilisée si dans le Mapping de l'entité il n'est pas précisé explicitement quelle
        /// interface utiliser.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            // Key lives in the DeclarationDSIJ namespace, not ImportPaie; it must match that
            // interface's full name.
            return "AlteTra.Model.DeclarationDSIJ.IParametrageDSIJEmployeur";
        }

        /// <summary>
        /// Retourne le ResourceManager contenant les ressources du modèle
        /// </summary>
        /// <returns></returns>
        public override ResourceManager GetResourceManager()
        {
            // Uses the DSIJ declaration resources rather than the import ones.
            return DeclarationDSIJBaseStrings.ResourceManager;
        }
    }
}
