using System;
using System.Resources;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

using AlteTra.Model.Outils;


namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>
    /// Factory pour la classe AutreBanqueIndemniteMaladie.
    /// </summary>
    [Serializable]
    public abstract class AutreBanqueIndemniteMaladieModel
        : BanqueModel
    {
        #region Définition des champs

        #endregion

        #region Constructors

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="world">Monde utilisé.</param>
        /// <param name="type">Type correspondant à l'implantation de cette classe.</param>
        /// <param name="name">Nom recherché pour cette classe.</param>
        protected AutreBanqueIndemniteMaladieModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "AutreBanqueIndemniteMaladie")
        {

            // Reuses every bank field from BanqueModel but stores rows in a separate table, apart
            // from ordinary banks.
            TableName = "AutreBanqueIndemniteMaladie";

            // No patching; the bank fields come only from the base.
            CanHaveFactoryPatcher = false;

            ConstructorUserCode();
        }
        #endregion

        /// <summary>
        /// Renvoie une collection vide.
        /// </summary>
        public UbiList<IAutreBanqueIndemniteMaladie> NewCollection()
        {
            // Cast holds because the overload below always builds a UbiList of
            // IAutreBanqueIndemniteMaladie.
            return (UbiList<IAutreBanqueIndemniteMaladie>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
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
            // Collections of alternate banks are typed apart from plain bank collections.
            return new UbiList<IAutreBanqueIndemniteMaladie>(this, contents, sortExpressions,
                                              sortBits, restrictingValues, readOnly);
        }
        #endregion

        /// <summary>
        /// Renvoie la clé d'enregistrement par défaut pour les objets métier de cette classe.
        /// </summary>
        /// <returns>Clé d'enregistrement.</returns>
        protected override string GetDefaultRegistrationKey()
        {
            // Distinct key so this class registers separately from its bank base.
            return "AlteTra.Model.DeclarationDSN.IAutreBanqueIndemniteMaladie";
        }

        /// <summary>Retourne les informations de localisation pour afficher les erreurs.</summary>
        public override ResourceManager GetResourceManager()
        {
            // Uses DSN declaration resources even though the fields come from the bank model.
            return DeclarationDSNBaseStrings.ResourceManager;
        }

        private void ConstructorUserCode()
        {

        }
    }
}
