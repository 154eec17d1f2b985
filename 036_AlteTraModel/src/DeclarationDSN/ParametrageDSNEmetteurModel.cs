using System;
using System.Resources;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

using AlteTra.Model.Main;
using AlteTra.Model.Outils;


namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>
    /// Factory pour la classe ParametrageDSNEmetteur.
    /// </summary>
    [Serializable]
    public abstract class ParametrageDSNEmetteurModel
        : AlteTra.Model.Declarations.ParametrageDeclarationEtablissementModel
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
        protected ParametrageDSNEmetteurModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "ParametrageDSNEmetteur")
        {

            // Adds no properties of its own; all fields come from the establishment declaration
            // settings base, stored in this table.
            TableName = "ParametrageDSNEmetteur";

            // Disables factory patching so the inherited property set cannot be extended at run
            // time.
            CanHaveFactoryPatcher = false;

            ConstructorUserCode();
        }
        #endregion

        /// <summary>
        /// Renvoie une collection vide.
        /// </summary>
        public UbiList<IParametrageDSNEmetteur> NewCollection()
        {
            // Safe cast only because the overload below creates UbiList of
            // IParametrageDSNEmetteur.
            return (UbiList<IParametrageDSNEmetteur>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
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
            // Every collection of this class, read-only or not, is typed to
            // IParametrageDSNEmetteur.
            return new UbiList<IParametrageDSNEmetteur>(this, contents, sortExpressions,
                                              sortBits, restrictingValues, readOnly);
        }
        #endregion

        /// <summary>
        /// Renvoie la clé d'enregistrement par défaut pour les objets métier de cette classe.
        /// </summary>
        /// <returns>Clé d'enregistrement.</returns>
        protected override string GetDefaultRegistrationKey()
        {
            // Must equal the interface's full name used at registration.
            return "AlteTra.Model.DeclarationDSN.IParametrageDSNEmetteur";
        }

        /// <summary>Retourne les informations de localisation pour afficher les erreurs.</summary>
        public override ResourceManager GetResourceManager()
        {
            // Error messages for this class are looked up in the DSN declaration resources.
            return DeclarationDSNBaseStrings.ResourceManager;
        }

        /// <summary>
        /// Runs after TableName and CanHaveFactoryPatcher are set.
        /// </summary>
        private void ConstructorUserCode()
        {

        }
    }
}
