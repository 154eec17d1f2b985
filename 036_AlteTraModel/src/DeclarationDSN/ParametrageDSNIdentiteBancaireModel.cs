using System;
using System.Resources;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using Kernel = Valdera.Kernel;


namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>
    /// Factory pour la classe ParametrageDSNIdentiteBancaire.
    /// </summary>
    [Serializable]
    public abstract class ParametrageDSNIdentiteBancaireModel
        : AlteTra.Model.Declarations.ParametrageDeclarationEtablissementModel
    {
        #region Définition des champs

        /// <summary>
        /// Computed flag, not stored; its value comes from the result policy.
        /// </summary>
        public readonly UbiProperty UI_PrendreAutreBanqueProperty;
        /// <summary>
        /// Nullable id of the alternate bank for sickness benefits; null means no alternate bank is
        /// set.
        /// </summary>
        public readonly UbiProperty IdAutreBanqueIndemniteMaladieProperty;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="world">Monde utilisé.</param>
        /// <param name="type">Type correspondant à l'implantation de cette classe.</param>
        /// <param name="name">Nom recherché pour cette classe.</param>
        protected ParametrageDSNIdentiteBancaireModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "ParametrageDSNIdentiteBancaire")
        {
            // Result policy code 1 drives how this boolean is computed; it is not read from the
            // table.
            UI_PrendreAutreBanqueProperty = new UbiProperty(this, "UI_PrendreAutreBanque", Kernel.Core.UbiBoolean.DefaultDomain, PropList.DefaultPolicy.MakeResult(1));
            // Marks the property as a result so it is not persisted with the row.
            UI_PrendreAutreBanqueProperty.SetIsResult();
            // Nullable domain, so saving a row without an alternate bank is allowed.
            IdAutreBanqueIndemniteMaladieProperty = new UbiProperty(this, "IdAutreBanqueIndemniteMaladie", Kernel.Core.UbiGuid.NullableDomain);

            // Table holding the bank identity settings per establishment.
            TableName = "ParametrageDSNIdentiteBancaire";

            // No patcher, so these two properties are the full addition to the base.
            CanHaveFactoryPatcher = false;

            ConstructorUserCode();
        }
        #endregion

        /// <summary>
        /// Renvoie une collection vide.
        /// </summary>
        public UbiList<IParametrageDSNIdentiteBancaire> NewCollection()
        {
            // Relies on the overload below returning UbiList of IParametrageDSNIdentiteBancaire.
            return (UbiList<IParametrageDSNIdentiteBancaire>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        #region Collection

        /// <summary>
        /// Crée une nouvelle collection en spécifiant les attributs.
        /// </summary>
        /// <param name="contents">Contenu de la collection.</param>
        /// <param name="sortExpressions">Expressions de tri.</param>
        /// <param name="sortBits">Bits de tri.</param>
        /// <param name="restrictingValues">Valeurs de restreinte à utiliser à la création.</param>
        /// <param name="readOnly">Indique si la collection est en lecture seule.</param>
        /// <returns>La nouvelle collection instanciée au bon type.</returns>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits,
       object[] restrictingValues, bool readOnly)
        {
            // Collections keep sorting, restriction and read-only settings as given by the caller.
            return new UbiList<IParametrageDSNIdentiteBancaire>(this, contents, sortExpressions,
                                              sortBits, restrictingValues, readOnly);
        }
        #endregion

        /// <summary>
        /// Renvoie la clé d'enregistrement par défaut pour les objets métier de cette classe.
        /// </summary>
        /// <returns>Clé d'enregistrement.</returns>
        protected override string GetDefaultRegistrationKey()
        {
            // Registration key must match the interface's full name.
            return "AlteTra.Model.DeclarationDSN.IParametrageDSNIdentiteBancaire";
        }

        /// <summary>Retourne les informations de localisation pour afficher les erreurs.</summary>
        public override ResourceManager GetResourceManager()
        {
            return DeclarationDSNBaseStrings.ResourceManager;
        }

        private void ConstructorUserCode()
        {

        }
    }
}
