using System;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Meta.Information;
using Valdera.Kernel.Sql;


using System.Resources;

using System.ComponentModel;

/// <summary>
/// Namespace des classes métier de la paie
/// </summary>
namespace AlteTra.Model.DeclarationDSN
{
    // --------------------------------------------------
    // Génération managée par "ModelObject.ueg"
    // le 19/01/2024 09:52:35
    // --------------------------------------------------

    /// <summary>
    /// Classe ParametrageDSNIdentiteBancaireSpecifiqueModel
    /// </summary>
    #region GeneratedCodeAttribute
    #endregion

    [Serializable()]
    public abstract class ParametrageDSNIdentiteBancaireSpecifiqueModel : AlteTra.Model.Declarations.ParametrageDeclarationEtablissementModel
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
        /// La propriété IdAutreBanque exprimée dans le modèle
        /// </summary>
        #region GeneratedCodeAttribute
        #endregion
        public readonly UbiProperty IdAutreBanqueProperty;
        /// <summary>
        /// La propriété UI_PrendreAutreBanque exprimée dans le modèle
        /// </summary>
        #region GeneratedCodeAttribute
        #endregion
        public readonly UbiProperty UI_PrendreAutreBanqueProperty;
        /// <summary>
        /// La propriété TypePaiement exprimée dans le modèle
        /// </summary>
        #region GeneratedCodeAttribute
        #endregion
        public readonly UbiProperty TypePaiementProperty;
        /// <summary>
        /// La propriété AutreBanqueDSN exprimée dans le modèle
        /// </summary>
        #region GeneratedCodeAttribute
        #endregion
        public readonly UbiProperty AutreBanqueDSNProperty;

        /// <summary>
        /// Constructeur du modèle ParametrageDSNIdentiteBancaireSpecifiqueModel
        /// </summary>
        #region GeneratedCodeAttribute
        #endregion
        protected ParametrageDSNIdentiteBancaireSpecifiqueModel(UbiBaseWorld world, System.Type type, string name) : base(world, type, name, "ParametrageDSNIdentiteBancaireSpecifique")
        {
            // IdAutreBanque is nullable: a null value means no extra bank account is attached, and
            // AutreBanqueDSN then resolves to nothing.
            IdAutreBanqueProperty = new UbiProperty(this, "IdAutreBanque", UbiGuid.NullableDomain);
            // UI_PrendreAutreBanque is mandatory but marked as a result, so it is computed and not
            // entered directly.
            UI_PrendreAutreBanqueProperty = new UbiProperty(this, "UI_PrendreAutreBanque", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory | UbiProperty.Flags.SubModuleInibited);
            UI_PrendreAutreBanqueProperty.SetIsResult();
            // The payment type is mandatory because it is the first part of the secondary key that
            // tells the specific settings apart.
            TypePaiementProperty = new UbiProperty(this, "TypePaiement", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.DeclarationDSN.TypePaiementDSN), false), UbiProperty.Flags.Mandatory);
            // AutreBanqueDSN is read-only and unary, resolved through the IdAutreBanque lookup, so
            // set IdAutreBanque to change the account instead of this property.
            AutreBanqueDSNProperty = new UbiProperty(this, "AutreBanqueDSN", new UbiDomainThunk("AlteTra.Model.DeclarationDSN.IAutreBanqueDSN"), @"IAutreBanqueDSN.IdxPrimaryKey(IdAutreBanque)", UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Unary);
            // Type, fixed establishment and instance id form the secondary key. The instance id
            // keeps the key distinct even when the first two repeat.
            this.MakeSecondaryKey(new UbiProperty[] { TypePaiementProperty, IdEtablissementFixeProperty, InstanceIdProperty }, true);
            // IdAutreBanque points at an IPaieTransactable InstanceId, which is why the upgrade
            // sets it from the new bank's InstanceId.
            IdAutreBanqueProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };

            // set model users properties
            this.TableName = "ParametrageDSNIdentiteBancaireSpecifique";
            this.CanHaveFactoryPatcher = false;

            this.ConstructorUserCode();
        }

        /// <summary>
        /// Création d'une collection de 'IParametrageDSNIdentiteBancaireSpecifique'
        /// </summary>
        /// <returns>La collection créée</returns>
        #region GeneratedCodeAttribute
        #endregion
        public UbiList<IParametrageDSNIdentiteBancaireSpecifique> NewCollection()
        {
            return (UbiList<IParametrageDSNIdentiteBancaireSpecifique>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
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
            return new UbiList<IParametrageDSNIdentiteBancaireSpecifique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Retourne la clé d'enregistrement par défaut de l'objet
        /// </summary>
        /// <returns>la clé d'enregistrement par défaut de l'objet</returns>
        #region GeneratedCodeAttribute
        #endregion
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.DeclarationDSN.IParametrageDSNIdentiteBancaireSpecifique";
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
            // The business patch runs only when the stored data predates the current metamodel
            // version. The version check inside the patch then picks which steps apply.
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
            // The base patch runs first so that inherited upgrades are applied before this type's
            // own data is migrated.
            base.UserDefinedSchemaPatch(fromInfo, cnx, cache, tableName, sqlCommands);

            AlteTra.Model.Main.IPaieMainManager manager = (AlteTra.Model.Main.IPaieMainManager)cache.MainManager;

            // Stores older than version 113 had only one general bank-identity setting. Without
            // that setting there is nothing to carry over, so no specific record is created.
            if ((fromInfo.VelnefenMetaModelVersion < 113)
                && (manager.DeclarationDSNManager.ParametrageDSNIdentiteBancaire != null))
            {
                // Préservation de la détermination précédente de l'établissement dans le nouveau paramétrage identité bancaire spécifique d'indemnité maladie
                using (UbiTransactionScope transaction = new UbiTransactionScope(manager))
                {
                    // This flag records whether a bank was copied. The default rule below must not
                    // override a record that already points at a bank.
                    bool creerAutreBanqueSpecifique = false;
                    // A new sick-pay record copies the choice of establishment from the general
                    // setting, so upgraded files keep paying where they did before.
                    IParametrageDSNIdentiteBancaireSpecifique paramIdBancaireIndemniteMaladieSpecifique = manager.DeclarationDSNManager.CreateParametrageDSNIdentiteBancaireSpecifique();
                    paramIdBancaireIndemniteMaladieSpecifique.TypePaiement = TypePaiementDSN.IndemniteMaladie;
                    paramIdBancaireIndemniteMaladieSpecifique.PrendreEtablissementPrincipal = manager.DeclarationDSNManager.ParametrageDSNIdentiteBancaire.PrendreEtablissementPrincipal;
                    paramIdBancaireIndemniteMaladieSpecifique.PrendreEtablissementSalarie = manager.DeclarationDSNManager.ParametrageDSNIdentiteBancaire.PrendreEtablissementSalarie;
                    paramIdBancaireIndemniteMaladieSpecifique.IdEtablissementFixe = manager.DeclarationDSNManager.ParametrageDSNIdentiteBancaire.IdEtablissementFixe;
                    paramIdBancaireIndemniteMaladieSpecifique.IdTiersDeclarant = manager.DeclarationDSNManager.ParametrageDSNIdentiteBancaire.IdTiersDeclarant;

                    // Both null and Guid.Empty count as no sick-pay bank, so neither one leads to
                    // a copy.
                    if (manager.DeclarationDSNManager.ParametrageDSNIdentiteBancaire.IdAutreBanqueIndemniteMaladie != null &&
                        manager.DeclarationDSNManager.ParametrageDSNIdentiteBancaire.IdAutreBanqueIndemniteMaladie != Guid.Empty)
                    {
                        AlteTra.Model.DeclarationDSN.IAutreBanqueIndemniteMaladie autreBanqueIndemniteMaladie = manager.DeclarationDSNManager.AutreBanqueIndemniteMaladie;
                        // A stored id with no matching sick-pay bank object is skipped, and the
                        // record then falls back to the establishment rules.
                        if (autreBanqueIndemniteMaladie != null)
                        {

                            creerAutreBanqueSpecifique = true;
                            // A separate AutreBanqueDSN copy is made so the new record owns its
                            // own bank data and does not depend on the old sick-pay bank object.
                            AlteTra.Model.DeclarationDSN.IAutreBanqueDSN autreBanque = manager.DeclarationDSNManager.CreateAutreBanqueDSN();

                            // The link is set before the fields are filled. Both steps happen
                            // inside the same transaction, so the order is not seen from outside.
                            paramIdBancaireIndemniteMaladieSpecifique.IdAutreBanque = autreBanque.InstanceId;

                            // Every bank, RIB and IBAN field is copied one by one. A field added
                            // to the bank model and not listed here would be lost on upgrade.
                            autreBanque.Banque = autreBanqueIndemniteMaladie.Banque;
                            autreBanque.CleRIB = autreBanqueIndemniteMaladie.CleRIB;
                            autreBanque.CodeBanque = autreBanqueIndemniteMaladie.CodeBanque;
                            autreBanque.CodeBIC = autreBanqueIndemniteMaladie.CodeBIC;
                            autreBanque.CodeGuichet = autreBanqueIndemniteMaladie.CodeGuichet;
                            autreBanque.Domiciliation = autreBanqueIndemniteMaladie.Domiciliation;
                            autreBanque.IBAN1 = autreBanqueIndemniteMaladie.IBAN1;
                            autreBanque.IBAN2 = autreBanqueIndemniteMaladie.IBAN2;
                            autreBanque.IBAN3 = autreBanqueIndemniteMaladie.IBAN3;
                            autreBanque.IBAN4 = autreBanqueIndemniteMaladie.IBAN4;
                            autreBanque.IBAN5 = autreBanqueIndemniteMaladie.IBAN5;
                            autreBanque.IBAN6 = autreBanqueIndemniteMaladie.IBAN6;
                            autreBanque.IBAN7 = autreBanqueIndemniteMaladie.IBAN7;
                            autreBanque.IBAN8 = autreBanqueIndemniteMaladie.IBAN8;
                            autreBanque.IBANCle = autreBanqueIndemniteMaladie.IBANCle;
                            autreBanque.IBANStocke = autreBanqueIndemniteMaladie.IBANStocke;
                            autreBanque.IdPays = autreBanqueIndemniteMaladie.IdPays;
                            autreBanque.NoCompte = autreBanqueIndemniteMaladie.NoCompte;
                            autreBanque.NoEmetteur = autreBanqueIndemniteMaladie.NoEmetteur;
                            autreBanque.Numero = autreBanqueIndemniteMaladie.Numero;
                            autreBanque.Pays = autreBanqueIndemniteMaladie.Pays;
                            autreBanque.SaisieIBAN = autreBanqueIndemniteMaladie.SaisieIBAN;
                            autreBanque.Titulaire = autreBanqueIndemniteMaladie.Titulaire;
                        }
                    }

                    // si ni l'établissement ni l'autre banque n'ont été renseignés dans le paramétrage d'identité bancaire indemnités journalières alors je prends l'établissement principal
                    bool etabEstPasDefini = (!paramIdBancaireIndemniteMaladieSpecifique.IdEtablissementFixe.HasValue || paramIdBancaireIndemniteMaladieSpecifique.IdEtablissementFixe == Guid.Empty);
                    // As with the establishment, a null or Guid.Empty declaring third party counts
                    // as not set.
                    bool idTiersEstPasDefini = (!paramIdBancaireIndemniteMaladieSpecifique.IdTiersDeclarant.HasValue || paramIdBancaireIndemniteMaladieSpecifique.IdTiersDeclarant == Guid.Empty);
                    // The main establishment is used only when no flag, no fixed establishment, no
                    // third party and no copied bank is set. Otherwise the record would have no
                    // payment source.
                    if (((!paramIdBancaireIndemniteMaladieSpecifique.PrendreEtablissementPrincipal
                        && !paramIdBancaireIndemniteMaladieSpecifique.PrendreEtablissementSalarie) && (etabEstPasDefini
                        && idTiersEstPasDefini)) && !creerAutreBanqueSpecifique)
                    {
                        paramIdBancaireIndemniteMaladieSpecifique.PrendreEtablissementPrincipal = true;
                    }
                    // Commit is called only on the normal path. An exception before it leaves the
                    // scope without a commit, so nothing is created.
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
