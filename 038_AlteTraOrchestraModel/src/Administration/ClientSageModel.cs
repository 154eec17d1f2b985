namespace AlteTra.Orchestra.Model.Administration
{
    using System;
    using System.Resources;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Expressions;
    using AlteTra.Orchestra.Model.Main;
    
    /// <summary>
    /// Client Sage.
    /// </summary>
    [Serializable()]
    public abstract class ClientSageModel : PaieOrchestraTransactableModel
    {
        /// <summary>
        /// Code du client de paie.
        /// </summary>
        public readonly UbiProperty CodeProperty;
        
        /// <summary>
        /// Raison sociale du client de paie (libre, distrait de CIEL).
        /// </summary>
        public readonly UbiProperty RaisonSocialeProperty;
        
        /// <summary>
        /// Url du logo associé à l'utilisateur. Cette propriété n'est déclarée que dans le but de
        /// gérer cet aspect dans le metamodel à l'avenir, dans la version actuelle (XL2) elle n'est
        /// pas utilisée.
        /// </summary>
        public readonly UbiProperty LogoUrlProperty;
        
        /// <summary>
        /// Référence ISIS pour l'utilisateur.
        /// </summary>
        public readonly UbiProperty ReferenceISISProperty;
        
        /// <summary>
        /// Identifiant unique de l'utilisateur principal pour le dossier de paie.
        /// </summary>
        public readonly UbiProperty IdUtilisateurPrincipalProperty;
        
        /// <summary>
        /// Client CIEL correspondant (ISIS) - mappé via-le web service "Mnge".
        /// </summary>
        public readonly UbiProperty IsisClientCielProperty;
        
        /// <summary>
        /// Cette propriété est resultat et sert à afficher un lien vers le client ISIS CIEL.
        /// Il est jugé plus pertinent de ne pas utiliser un lien au sens pur, pour ne pas
        /// nécessiter un lien actif et donc la récupération d'un mot de passe.
        /// </summary>
        public readonly UbiProperty IdIsisClientCielProperty;
        
        /// <summary>
        /// Client Sage Maitre.
        /// </summary>
        public readonly UbiProperty IdClientSageMaitreProperty;
        
        /// <summary>
        /// LakeID identifiant le cabinet auprès du service LinkUp.
        /// </summary>
        public readonly UbiProperty IdentifiantCabinetLinkUpProperty;
        
        /// <summary>
        /// Nom du cablio de storage associé au client ciel.
        /// </summary>
        public readonly UbiProperty CloudStorageProperty;
        
        /// <summary>
        /// Utilisateur principal.
        /// </summary>
        public readonly UbiProperty UtilisateurPrincipalProperty;
        
        /// <summary>
        /// Client Sage Maitre.
        /// </summary>
        public readonly UbiProperty ClientSageMaitreProperty;
        
        /// <summary>
        /// Clients Sage esclaves du client Sage maitre.
        /// </summary>
        public readonly UbiProperty ClientSageEsclavesProperty;
        
        /// <summary>
        /// Clients paie 
        /// </summary>
        public readonly UbiProperty ClientsPaieProperty;
        
        /// <summary>
        /// Associations utilisateur-client Sage
        /// </summary>
        public readonly UbiProperty AssociationsUtilsateurClientSageProperty;
        
        /// <summary>
        /// Index IdClientMaitre.
        /// </summary>
        public readonly UbiIndex IdClientMaitreIndex;
        
        /// <summary>
        /// Index sur LakeId pour trouver le clientSage à une connexion à LinkUp.
        /// </summary>
        public readonly UbiIndex IdxIdentifiantCabinetLinkUpIndex;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ClientSageModel"/> class.
        /// </summary>
        protected ClientSageModel(UbiBaseWorld world, Type type, string name) : 
                base(world, type, name, "ClientSage")
        {
            // The code is required and capped at 50 characters. It is also the secondary key and
            // is filled from the "ClientSage" sequence, so all three settings have to stay in line
            // with each other.
            this.CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(50, false), UbiProperty.Flags.Required);
            // This uses a case-insensitive string of up to 100 characters, built with the same
            // domain settings as the other optional text fields of this class.
            this.RaisonSocialeProperty = new UbiProperty(this, "RaisonSociale", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Insensitive, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
            this.LogoUrlProperty = new UbiProperty(this, "LogoUrl", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Insensitive, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
            this.ReferenceISISProperty = new UbiProperty(this, "ReferenceISIS", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Insensitive, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
            // This guid is nullable, so a firm may have no main user. In that case the
            // UtilisateurPrincipal link has nothing to resolve.
            this.IdUtilisateurPrincipalProperty = new UbiProperty(this, "IdUtilisateurPrincipal", UbiGuid.NullableDomain);
            // This is a result property and is not a plain stored field. Its domain is named by
            // string, so the interface type is only resolved lazily.
            this.IsisClientCielProperty = new UbiProperty(this, "IsisClientCiel", new UbiDomainThunk("AlteTra.Orchestra.Model.IsisCiel.IIsisClientCiel"), UbiProperty.Flags.ResultFlags | UbiProperty.Flags.Transient);
            this.IsisClientCielProperty.SetIsResult();
            // The id of the linked ISIS client is also a result, which lets it be shown without
            // resolving the full link object.
            this.IdIsisClientCielProperty = new UbiProperty(this, "IdIsisClientCiel", UbiGuid.NullableDomain, UbiProperty.Flags.ResultFlags);
            this.IdIsisClientCielProperty.SetIsResult();
            // This nullable guid makes a firm the child of another firm. It is null for a firm
            // that has no master.
            this.IdClientSageMaitreProperty = new UbiProperty(this, "IdClientSageMaitre", UbiGuid.NullableDomain);
            // The LinkUp identifier is kept case-insensitive and allows up to 255 characters. The
            // IdxIdentifiantCabinetLinkUp index below is built on it so that a firm can be looked
            // up from that value.
            this.IdentifiantCabinetLinkUpProperty = new UbiProperty(this, "IdentifiantCabinetLinkUp", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.Insensitive, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
            this.CloudStorageProperty = new UbiProperty(this, "CloudStorage", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Insensitive, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
            // This link is resolved through the IUtilisateur primary key using
            // IdUtilisateurPrincipal. Renaming that property means updating this expression string
            // as well.
            this.UtilisateurPrincipalProperty = new UbiProperty(this, "UtilisateurPrincipal", new UbiDomainThunk("AlteTra.Orchestra.Model.Administration.IUtilisateur"), "IUtilisateur.IdxPrimaryKey(IdUtilisateurPrincipal)", UbiProperty.Flags.Public);
            // This is a self-reference to the master firm, looked up by IdClientSageMaitre through
            // the IClientSage primary key.
            this.ClientSageMaitreProperty = new UbiProperty(this, "ClientSageMaitre", new UbiDomainThunk("AlteTra.Orchestra.Model.Administration.IClientSage"), "IClientSage.IdxPrimaryKey(IdClientSageMaitre)", UbiProperty.Flags.Public);
            // The children are found through the IdClientMaitre index declared below, matching
            // their IdClientSageMaitre against this firm's InstanceId. The index name inside the
            // string has to match that declaration.
            this.ClientSageEsclavesProperty = new UbiProperty(this, "ClientSageEsclaves", UbiCollection.DefaultDomain, "IClientSage.IdClientMaitre(InstanceId)");
            // The payroll clients come from the IClientPaie IdxClientSage index, with this
            // InstanceId as the leading key and any value allowed for the rest.
            this.ClientsPaieProperty = new UbiProperty(this, "ClientsPaie", UbiCollection.DefaultDomain, "IClientPaie.IdxClientSage(InstanceId,*)");
            // This is a composition, so the user–firm links are owned by the firm. The collection
            // is read through the ByClientSage index of AssociationUtilisateurClientSage.
            this.AssociationsUtilsateurClientSageProperty = new UbiProperty(this, "AssociationsUtilsateurClientSage", UbiCollection.DefaultDomain, "IAssociationUtilisateurClientSage.ByClientSage(InstanceId,*)", UbiProperty.Flags.Composition);
            // This index on the master id is what the ClientSageEsclaves collection relies on.
            // Removing or renaming it breaks that lookup.
            this.IdClientMaitreIndex = new UbiIndex(this, "IdClientMaitre", new UbiProperty[] {
                        this.IdClientSageMaitreProperty}, false, true, "", true);
            this.IdxIdentifiantCabinetLinkUpIndex = new UbiIndex(this, "IdxIdentifiantCabinetLinkUp", new UbiProperty[] {
                        this.IdentifiantCabinetLinkUpProperty}, false, true, "", true);
            // Code is declared as a secondary key, so each firm is identified by it in addition to
            // its InstanceId.
            this.MakeSecondaryKey(new UbiProperty[] {
                        this.CodeProperty}, true);
            // These declare that the two nullable guids point at the InstanceId of a transactable
            // object.
            this.IdUtilisateurPrincipalProperty.PropertyReferences = new UbiPropertyThunk[] {
                    new UbiPropertyThunk(base.WorldObject, "IPaieOrchestraTransactable", "InstanceId")};
            this.IdClientSageMaitreProperty.PropertyReferences = new UbiPropertyThunk[] {
                    new UbiPropertyThunk(base.WorldObject, "IPaieOrchestraTransactable", "InstanceId")};
            this.TableName = "ClientSage";
            // This numbers Code from the "ClientSage" sequence with the prefix "CS" and a 13-digit
            // zero-padded counter, so a generated code is 15 characters long, well inside the
            // 50-character limit.
            this.AddSequence(new Valdera.Kernel.Meta.UbiSequenceObject.SequenceContext("ClientSage", "CS", null, "0000000000000", 0L, -1L, false), this.CodeProperty);
            // This runs last, once every property, index and key has been declared.
            this.ConstructorUserCode();
        }
        
        /// <summary>
        /// Strongly-typed version of UbiClass.NewCollection.
        /// </summary>
        public UbiList<IClientSage> NewCollection()
        {
            return ((UbiList<IClientSage>)(base.NewCollection()));
        }
        
        /// <summary>
        /// Make a derived class of UbiCollection appropriate to this class.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // This override lets collections of this class come back typed as IClientSage.
            return new UbiList<IClientSage>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        /// <summary>
        /// Get the registration key for the default implementation of interface IClientSage.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Orchestra.Model.Administration.IClientSage";
        }
        
        /// <summary>
        /// Returns the static AdministrationBaseStrings ResourceManager;Gets a ResourceManager that can        /// produce the localized strings for this UbiBaseObject.
        /// </summary>
        public override ResourceManager GetResourceManager()
        {
            return AdministrationBaseStrings.ResourceManager;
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
