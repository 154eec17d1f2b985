namespace AlteTra.Orchestra.Model.Administration
{
    using System;
    using System.Resources;
    using System.Collections.Generic;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Meta.Information;
    using Valdera.Kernel.Sql;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Expressions;
    using AlteTra.Orchestra.Model.Main;
    
    /// <summary>
    /// Paramétrage Orchestra.
    /// </summary>
    [Serializable()]
    public abstract class ParametrageOrchestraModel : PaieOrchestraTransactableModel
    {
        /// <summary>
        /// Code Société de Référence.
        /// </summary>
        public readonly UbiProperty CodeBaseSocieteReferenceProperty;
        
        /// <summary>
        /// IdBaseSociete de référence.
        /// </summary>
        public readonly UbiProperty IdBaseSocieteReferenceProperty;
        
        /// <summary>
        /// Extensions des fichiers joints à une demande de rappel en HL.
        /// </summary>
        public readonly UbiProperty FileExtPJDemandeRappelHLProperty;
        
        /// <summary>
        /// Message d'alerte à afficher sur la page d'accueil d'Orchestra.
        /// </summary>
        public readonly UbiProperty AlerteHomePageProperty;
        
        /// <summary>
        /// Permet de désactiver les flux EDI.
        /// </summary>
        public readonly UbiProperty DesactivationFluxEDIProperty;
        
        /// <summary>
        /// Message d'alerte à afficher sur la page dédiée aux assistances (DSN & Autres) d'Orchestra.
        /// </summary>
        public readonly UbiProperty AlerteAssistanceHomePageProperty;
        
        /// <summary>
        /// Permet de proposer l'activation de la DSN aux nouveaux clients Orchestra.
        /// </summary>
        public readonly UbiProperty ProposerActivationDSNProperty;
        
        /// <summary>
        /// Durée de l'intervalle en minutes d'appel au web service Orchestra RT HL permettant de récupérer les dossiers sociaux.
        /// </summary>
        public readonly UbiProperty IntervalleAppelWebServiceEdiProperty;
        
        /// <summary>
        /// Permet d'activer la mise à jour automatique des nomenclatures.
        /// </summary>
        public readonly UbiProperty MajAutoNomenclaturesProperty;
        
        /// <summary>
        /// Permet d'autoriser les utilisateurs Orchestra à archiver les dossiers de leur base de données.
        /// </summary>
        public readonly UbiProperty AutoriserArchivageProperty;
        
        /// <summary>
        /// Société de référence.
        /// </summary>
        public readonly UbiProperty BaseSocieteReferenceProperty;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ParametrageOrchestraModel"/> class.
        /// </summary>
        protected ParametrageOrchestraModel(UbiBaseWorld world, Type type, string name) : 
                base(world, type, name, "ParametrageOrchestra")
        {
            // The reference code is a result and carries the ForeignKey flag, and it is limited to
            // 15 characters.
            this.CodeBaseSocieteReferenceProperty = new UbiProperty(this, "CodeBaseSocieteReference", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Insensitive, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true), UbiProperty.Flags.ForeignKey);
            this.CodeBaseSocieteReferenceProperty.SetIsResult();
            // This nullable guid means that no reference company has to be set.
            this.IdBaseSocieteReferenceProperty = new UbiProperty(this, "IdBaseSocieteReference", UbiGuid.NullableDomain);
            this.FileExtPJDemandeRappelHLProperty = new UbiProperty(this, "FileExtPJDemandeRappelHL", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Insensitive, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
            // The alert text can hold up to 255 characters. It uses the NoComplement comparison,
            // unlike the case-insensitive fields of this class.
            this.AlerteHomePageProperty = new UbiProperty(this, "AlerteHomePage", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.NoComplement, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
            // The three booleans and the interval are all required.
            this.DesactivationFluxEDIProperty = new UbiProperty(this, "DesactivationFluxEDI", UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
            this.AlerteAssistanceHomePageProperty = new UbiProperty(this, "AlerteAssistanceHomePage", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.NoComplement, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
            this.ProposerActivationDSNProperty = new UbiProperty(this, "ProposerActivationDSN", UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
            // The value is a number of minutes. The default of 480 means one call every 8 hours.
            this.IntervalleAppelWebServiceEdiProperty = new UbiProperty(this, "IntervalleAppelWebServiceEdi", UbiInteger.Int32Domain, UbiProperty.Flags.Required);
            this.IntervalleAppelWebServiceEdiProperty.DefaultValue = 480;
            this.MajAutoNomenclaturesProperty = new UbiProperty(this, "MajAutoNomenclatures", UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
            // This default applies when a row is created. Databases that already exist are handled
            // in UserDefinedSchemaPatch.
            this.MajAutoNomenclaturesProperty.DefaultValue = true;
            this.AutoriserArchivageProperty = new UbiProperty(this, "AutoriserArchivage", UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
            // This link is resolved through the IBaseSociete primary key using
            // IdBaseSocieteReference.
            this.BaseSocieteReferenceProperty = new UbiProperty(this, "BaseSocieteReference", new UbiDomainThunk("AlteTra.Orchestra.Model.Administration.IBaseSociete"), "IBaseSociete.IdxPrimaryKey(IdBaseSocieteReference)", UbiProperty.Flags.Public);
            this.IdBaseSocieteReferenceProperty.PropertyReferences = new UbiPropertyThunk[] {
                    new UbiPropertyThunk(base.WorldObject, "IPaieOrchestraTransactable", "InstanceId")};
            this.TableName = "ParametrageOrchestra";
            this.ConstructorUserCode();
        }
        
        /// <summary>
        /// Strongly-typed version of UbiClass.NewCollection.
        /// </summary>
        public UbiList<IParametrageOrchestra> NewCollection()
        {
            return ((UbiList<IParametrageOrchestra>)(base.NewCollection()));
        }
        
        /// <summary>
        /// Make a derived class of UbiCollection appropriate to this class.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IParametrageOrchestra>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        /// <summary>
        /// Get the registration key for the default implementation of interface IParametrageOrchestra.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Orchestra.Model.Administration.IParametrageOrchestra";
        }
        
        /// <summary>
        /// Returns the static AdministrationBaseStrings ResourceManager;Gets a ResourceManager that can        /// produce the localized strings for this UbiBaseObject.
        /// </summary>
        public override ResourceManager GetResourceManager()
        {
            return AdministrationBaseStrings.ResourceManager;
        }
        
        /// <summary>
        /// Says if this model requires a custom patch defined by the user and called by UserDefinedSchemaPatch.
        /// </summary>
        protected override bool DefinesUserDefinedSchemaPatch(IUbiInformation fromInfo)
        {
            // The patch runs only when the stored metamodel version is older than the current one,
            // so it does not run again on a database that is already up to date.
            return (fromInfo.VelnefenMetaModelVersion < base.WorldObject.VelnefenMetaModelVersion);
        }
        
        /// <summary>
        /// This method defined the code of the custom patch defined by the user for the schema of this model.        /// To avoid system lock, any operation performed inside this method will be executed using a system admin connection.
        /// </summary>
        protected override void UserDefinedSchemaPatch(IUbiInformation fromInfo, UbiSqlConnection cnx, UbiCache cache, string tableName, IList<string> sqlCommands)
        {
            // The base patch runs first so that any inherited schema changes are in place before
            // the data is written.
            base.UserDefinedSchemaPatch(fromInfo, cnx, cache, tableName, sqlCommands);
            // This cast assumes that the cache's main manager implements
            // IPaieOrchestraMainManager. If it does not, the cast throws.
            AlteTra.Orchestra.Model.Main.IPaieOrchestraMainManager container = ((AlteTra.Orchestra.Model.Main.IPaieOrchestraMainManager)(cache.MainManager));
            // Only databases coming from a version below 115 get the setting turned on. Databases
            // already at or above 115 keep whatever value they have.
            if ((fromInfo.VelnefenMetaModelVersion < 115))
            {
                // The change is written inside its own transaction. If Commit is not reached, the
                // scope ends without the setting being saved.
                using (UbiTransactionScope transaction = new UbiTransactionScope(container))
                {
                    container.AdministrationManager.ParametrageOrchestra.MajAutoNomenclatures = true;
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// Code supplémentaire défini par l'utilisateur appelé par le constructeur.
        /// Cette méthode est RECOMMANDEE si l'on ajoute du code dans le constructeur, pour ne pas bloquer le rebuild et la régénération ultérieurs.
        /// </summary>
        private void ConstructorUserCode()
        {
        }
    }
}
