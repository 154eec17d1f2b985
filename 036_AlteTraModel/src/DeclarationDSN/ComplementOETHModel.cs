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
    // le 10/01/2024 11:30:54
    // --------------------------------------------------

    /// <summary>
    /// Classe ComplementOETHModel
    /// </summary>
    #region GeneratedCodeAttribute
    #endregion

    [Serializable()]
    public abstract class ComplementOETHModel : AlteTra.Model.Main.PaieTransactableModel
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
        /// La propriété CodeAccord exprimée dans le modèle
        /// </summary>
        #region GeneratedCodeAttribute
        #endregion
        public readonly UbiProperty CodeAccordProperty;
        /// <summary>
        /// La propriété TypeAccord exprimée dans le modèle
        /// </summary>
        #region GeneratedCodeAttribute
        #endregion
        public readonly UbiProperty TypeAccordProperty;
        /// <summary>
        /// La propriété NombreBOETHProperty exprimée dans le modèle
        /// </summary>
        #region GeneratedCodeAttribute
        #endregion
        public readonly UbiProperty NombreBOETHProperty;
        /// <summary>
        /// La propriété AnneeRattachement exprimée dans le modèle
        /// </summary>
        #region GeneratedCodeAttribute
        #endregion
        public readonly UbiProperty AnneeRattachementProperty;
        /// <summary>
        /// La propriété IdEtablissement exprimée dans le modèle
        /// </summary>
        #region GeneratedCodeAttribute
        #endregion
        public readonly UbiProperty IdEtablissementProperty;
        /// <summary>
        /// La propriété Etablissement exprimée dans le modèle
        /// </summary>
        #region GeneratedCodeAttribute
        #endregion
        public readonly UbiProperty EtablissementProperty;

        /// <summary>
        /// Constructeur du modèle ComplementOETHModel
        /// </summary>
        #region GeneratedCodeAttribute
        #endregion
        protected ComplementOETHModel(UbiBaseWorld world, System.Type type, string name) : base(world, type, name, "ComplementOETH")
        {
            CodeAccordProperty = new UbiProperty(this, "CodeAccord", UbiString.Domain.Make(40));
            TypeAccordProperty = new UbiProperty(this, "TypeAccord", UbiString.Domain.Make(40));
            // NombreBOETH is a decimal with 20 digits and 5 decimals, so fractional counts such as
            // 2.5 can be stored.
            NombreBOETHProperty = new UbiProperty(this, "NombreBOETH", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            // The attachment year is nullable, so a complement may have no year.
            AnneeRattachementProperty = new UbiProperty(this, "AnneeRattachement", UbiInteger.Int64Domain.MakeNullable());
            // Each complement must belong to an establishment, and Etablissement is resolved from
            // this id.
            IdEtablissementProperty = new UbiProperty(this, "IdEtablissement", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
            EtablissementProperty = new UbiProperty(this, "Etablissement", UbiBaseObject.DefaultDomain, @"IEtablissement.IdxPrimaryKey(IdEtablissement)", UbiProperty.Flags.Mandatory);
            // Establishment, agreement type, agreement code and instance id form the secondary
            // key. The instance id keeps duplicates of the first three distinct.
            this.MakeSecondaryKey(new UbiProperty[] { IdEtablissementProperty, TypeAccordProperty, CodeAccordProperty, InstanceIdProperty }, true);
            IdEtablissementProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };

            // set model users properties
            this.TableName = "ComplementOETH";
            this.CanHaveFactoryPatcher = false;

            this.ConstructorUserCode();
        }

        /// <summary>
        /// Création d'une collection de 'IComplementOETH'
        /// </summary>
        /// <returns>La collection créée</returns>
        #region GeneratedCodeAttribute
        #endregion
        public UbiList<IComplementOETH> NewCollection()
        {
            return (UbiList<IComplementOETH>)base.NewCollection();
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
            return new UbiList<IComplementOETH>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Retourne la clé d'enregistrement par défaut de l'objet
        /// </summary>
        /// <returns>la clé d'enregistrement par défaut de l'objet</returns>
        #region GeneratedCodeAttribute
        #endregion
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.DeclarationDSN.IComplementOETH";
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
        /// Retourne true si la méthode UserDefinedSchemaPatch doit être appelée en mise à jour de schéma
        /// </summary>
        /// <param name="fromInfo">information de l'objet en base</param>
        /// <returns>true si la méthode UserDefinedSchemaPatch doit être appelée en mise à jour de schéma, false sinon</returns>
        #region GeneratedCodeAttribute
        #endregion
        protected override bool DefinesUserDefinedSchemaPatch(IUbiInformation fromInfo)
        {
            return fromInfo.VelnefenMetaModelVersion < this.WorldObject.VelnefenMetaModelVersion;
        }

        /// <summary>
        /// Mise à jour métier du schéma de base de donnée
        /// </summary>
        /// <param name="fromInfo">Informations venant de la base de donnée</param>
        /// <param name="cnx">Connexion sql à la base de donnée</param>
        /// <param name="cache">Cache de la base de donnée</param>
        /// <param name="tableName">Nom de la table relative a cet objet dans la base de donnée</param>
        /// <param name="sqlCommands">Défini la liste des commandes sql qui seront envoyée a la base de donnée après avoir executé cette méthode</param>
        #region GeneratedCodeAttribute
        #endregion
        protected override void UserDefinedSchemaPatch(IUbiInformation fromInfo, UbiSqlConnection cnx, UbiCache cache, string tableName, System.Collections.Generic.IList<string> sqlCommands)
        {
            base.UserDefinedSchemaPatch(fromInfo, cnx, cache, tableName, sqlCommands);

            AlteTra.Model.Main.IPaieMainManager manager = (AlteTra.Model.Main.IPaieMainManager)cache.MainManager;

            // The web platform and the desktop platform reached this data format at different
            // metamodel versions, 127 and 116, so the threshold depends on the platform.
            bool webPlateform = AlteTra.Model.Main.PaieHelperObject.IsWebPlatform();
            if ((webPlateform && fromInfo.VelnefenMetaModelVersion < 127) ||
                (!webPlateform && fromInfo.VelnefenMetaModelVersion < 116))
            {
                using (UbiTransactionScope transaction = new UbiTransactionScope(manager))
                {
                    // Every complement is read and rewritten in a single transaction, so the whole
                    // conversion is applied together or not at all.
                    foreach (IComplementOETH complement in manager.DeclarationDSNManager.GetAllComplementOETHs())
                    {
                        // Correction Pb 40119 : mise à jour du nouveau format de la propriété
                        // 0 - Non titulaire(n’a pas d’obligation d’emploi)
                        // 1 - Titulaire
                        // 2 - Réseau
                        if (complement.TypeAccord == "0")
                        {
                            complement.TypeAccord = "01";
                        }
                        else if (complement.TypeAccord == "1")
                        {
                            complement.TypeAccord = "02";
                        }
                        else if (complement.TypeAccord == "2")
                        {
                            complement.TypeAccord = "03";
                        }
                    }
                        // The commit comes after the loop, so a failure partway through leaves no
                        // complement half-converted.
                        transaction.Commit();
                }
            }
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
