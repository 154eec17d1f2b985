using System;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Meta.Information;
using Valdera.Kernel.Sql;


using System.Resources;


/// <summary>
/// Namespace des classes métier de la paie
/// </summary>
namespace AlteTra.Model.DeclarationDSN
{
    // --------------------------------------------------
    // Génération managée par "ModelObject.ueg"
    // le 17/01/2024 13:49:43
    // --------------------------------------------------

    /// <summary>
    /// Classe AutreBanqueDSNModel
    /// </summary>
    #region GeneratedCodeAttribute
    #endregion

    [Serializable()]
    public abstract class AutreBanqueDSNModel : AlteTra.Model.Outils.BanqueModel
#pragma warning disable 0436
        // ReSharper disable BitwiseOperatorOnEnumWithoutFlags
        // ReSharper disable ConditionIsAlwaysTrueOrFalse
        // ReSharper disable CSharpWarnings::CS0345
    {
        //-----------------------------------------------------------------
        // Attention ! Code généré. Toute modification manuelle sera perdue
        // lors de la prochaine régénération de l'application métier.
        //-----------------------------------------------------------------

        /// <summary>
        /// Constructeur du modèle AutreBanqueDSNModel
        /// </summary>
        #region GeneratedCodeAttribute
        #endregion
        protected AutreBanqueDSNModel(UbiBaseWorld world, System.Type type, string name) : base(world, type, name, "AutreBanqueDSN")
        {
            // set model users properties
            this.TableName = "AutreBanqueDSN";
            // Factory patchers are turned off for this extra DSN bank. Its fields and behaviour
            // come from BanqueModel alone.
            this.CanHaveFactoryPatcher = false;

            // ConstructorUserCode is empty here, but it runs after TableName is set so that any
            // added code sees the final settings.
            this.ConstructorUserCode();
        }

        /// <summary>
        /// Création d'une collection de 'IAutreBanqueDSN'
        /// </summary>
        /// <returns>La collection créée</returns>
        #region GeneratedCodeAttribute
        #endregion
        public UbiList<IAutreBanqueDSN> NewCollection()
        {
            // The cast relies on the override below, which always builds a UbiList of
            // IAutreBanqueDSN.
            return (UbiList<IAutreBanqueDSN>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        /// <summary>
        /// Création d'une collection
        /// Attention ! L'utilisation de cette méthode doit être extrêmement mesurée.
        /// </summary>
        /// <param name="contents">Le contenu de la collection</param>
        /// <param name="sortExpressions">Les expressions par lesquelles sont triés les éléments de la collection</param>
        /// <param name="sortBits">Le booléen de type de tri des expressions de tri</param>
        /// <param name="restrictingValues">Les valeurs qui restreignent le contenu de la collection</param>
        /// <param name="readOnly">Vrai si la collection est en lecture seule</param>
        /// <returns>La collection créée</returns>
        #region GeneratedCodeAttribute
        #endregion
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IAutreBanqueDSN>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Retourne la clé d'enregistrement par défaut de l'objet
        /// </summary>
        /// <returns>la clé d'enregistrement par défaut de l'objet</returns>
        #region GeneratedCodeAttribute
        #endregion
        protected override string GetDefaultRegistrationKey()
        {
            // This key has to match the interface name that the IdxPrimaryKey lookup from
            // ParametrageDSNIdentiteBancaireSpecifique resolves to.
            return "AlteTra.Model.DeclarationDSN.IAutreBanqueDSN";
        }

        /// <summary>
        /// Retourne le gestionnaire de ressources du modèle
        /// </summary>
        /// <returns>Le gestionnaire de ressources du modèle</returns>
        #region GeneratedCodeAttribute
        #endregion
        public override ResourceManager GetResourceManager()
        {
            return DeclarationDSNBaseStrings.ResourceManager;
        }

        /// <summary>
        /// Partie de code permettant d'ajouter un bout de code dans le constructeur
        /// </summary>
        #region GeneratedCodeAttribute
        #endregion
        private void ConstructorUserCode()
        {
        }
        #pragma warning restore 0436
    }
}
