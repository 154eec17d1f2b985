/*
 * Describes the metadata of an external contract tied to one fund. The constructors register its
 * identifiers, SIREN/NIC/SIRET fields, declaration flags, validity dates, enum settings and child
 * collections. They also declare the IdxCaisseExterne index that CaisseExterneModel uses to list a
 * fund's contracts. The reference from a contract to its fund runs the other way, through
 * ICaisseExterne's primary key with IdCaisseExterne. The two-argument constructor supplies fixed
 * names and marks the model abstract, while the four-argument one lets derived models pass their
 * own.
 */
namespace AlteTra.Model.LienPaieExterne
{
    using AlteTra.Model.DeclarationDUCS;
    using AlteTra.Model.Main;
    using AlteTra.Model.Outils;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Domains;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Meta;
    [System.Serializable()]
    public abstract class ContratExterneModel : PaieTransactableModel
    {
        public readonly UbiProperty IdCaisseExterneProperty;
        
        public readonly UbiProperty IDContratProperty;
        
        public readonly UbiProperty NumeroRattachementProperty;
        
        public readonly UbiProperty CodeDelegataireGestionProperty;
        
        public readonly UbiProperty CodeDestinataireProperty;
        
        public readonly UbiProperty SirenStockeProperty;
        
        public readonly UbiProperty NicStockeProperty;
        
        public readonly UbiProperty SiretProperty;
        
        public readonly UbiProperty SirenProperty;
        
        public readonly UbiProperty NicProperty;
        
        public readonly UbiProperty ModePaiementProperty;
        
        public readonly UbiProperty NePasDeclarerDSNProperty;
        
        public readonly UbiProperty NePasDeclarerDADSUProperty;
        
        public readonly UbiProperty CodeCaisseMSAProperty;
        
        public readonly UbiProperty DateDebutValiditeProperty;
        
        public readonly UbiProperty DateFinValiditeProperty;
        
        public readonly UbiProperty DecalagePaieProperty;
        
        public readonly UbiProperty IdEtablissementDeclarantProperty;
        
        public readonly UbiProperty IntituleProperty;
        
        public readonly UbiProperty NumeroAffiliationProperty;
        
        public readonly UbiProperty CodeCaisseCIBTPProperty;
        
        public readonly UbiProperty ContratExterneEvenementsProperty;
        
        public readonly UbiProperty ContratExterneBanquesProperty;
        
        public readonly UbiProperty ContratExterneParametrageVersementsProperty;
        
        public readonly UbiProperty CaisseExterneProperty;
        
        public readonly UbiIndex IdxCaisseExterneIndex;

        /// <summary>
        /// Chains to the full constructor, so IsAbstract is set only after every property, the
        /// index and ConstructorUserCode have run.
        /// </summary>
        protected ContratExterneModel(UbiBaseWorld world, System.Type type) : 
                this(world, type, "IContratExterne", "ContratExterne")
        {
            this.IsAbstract = true;
        }

        /// <summary>
        /// Derived models call this directly with their own name and external name, and this path
        /// does not set IsAbstract.
        /// </summary>
        protected ContratExterneModel(UbiBaseWorld world, System.Type type, string name, string externalName) : 
                base(world, type, name, externalName)
        {
            // Mandatory and non-nullable, unlike the nullable IdCaisseExterne on the DADSU
            // cumulative record. It is the first column of IdxCaisseExterne and the value
            // CaisseExterne resolves by.
            this.IdCaisseExterneProperty = new UbiProperty(this, "IdCaisseExterne", UbiGuid.DefaultDomain, UbiProperty.Flags.IsMandatory);
            this.IDContratProperty = new UbiProperty(this, "IDContrat", UbiString.Domain.Make(100));
            this.NumeroRattachementProperty = new UbiProperty(this, "NumeroRattachement", UbiString.Domain.Make(100));
            this.CodeDelegataireGestionProperty = new UbiProperty(this, "CodeDelegataireGestion", UbiString.Domain.Make(100));
            this.CodeDestinataireProperty = new UbiProperty(this, "CodeDestinataire", UbiString.Domain.Make(100));
            // The sizes 9, 5 and 14 match a SIREN, a NIC and a SIRET, where SIREN plus NIC gives
            // the 14 characters.
            this.SirenStockeProperty = new UbiProperty(this, "SirenStocke", UbiString.Domain.Make(9));
            this.NicStockeProperty = new UbiProperty(this, "NicStocke", UbiString.Domain.Make(5));
            this.SiretProperty = new UbiProperty(this, "Siret", UbiString.Domain.Make(14));
            // Siren and Nic are built with IsReferenced and then marked as results, unlike their
            // stored counterparts above.
            this.SirenProperty = new UbiProperty(this, "Siren", UbiString.Domain.Make(9), UbiProperty.Flags.IsReferenced);
            this.SirenProperty.SetIsResult();
            this.NicProperty = new UbiProperty(this, "Nic", UbiString.Domain.Make(5), UbiProperty.Flags.IsReferenced);
            this.NicProperty.SetIsResult();
            this.ModePaiementProperty = new UbiProperty(this, "ModePaiement", UbiCSharpEnum.Domain.MakeDomain(typeof(ModePaiementDUCSEnum)), UbiProperty.Flags.IsMandatory);
            this.NePasDeclarerDSNProperty = new UbiProperty(this, "NePasDeclarerDSN", UbiBoolean.DefaultDomain, UbiProperty.Flags.IsMandatory);
            // Each default is set right after its property is created, so a new contract starts
            // with both the DSN and DADSU declaration flags true.
            this.NePasDeclarerDSNProperty.DefaultValue = true;
            this.NePasDeclarerDADSUProperty = new UbiProperty(this, "NePasDeclarerDADSU", UbiBoolean.DefaultDomain, UbiProperty.Flags.IsMandatory);
            this.NePasDeclarerDADSUProperty.DefaultValue = true;
            this.CodeCaisseMSAProperty = new UbiProperty(this, "CodeCaisseMSA", UbiString.Domain.Make(100));
            // Both validity dates use the plain date domain with no mandatory flag, and nothing
            // here checks that the start precedes the end.
            this.DateDebutValiditeProperty = new UbiProperty(this, "DateDebutValidite", UbiDate.DefaultDomain);
            this.DateFinValiditeProperty = new UbiProperty(this, "DateFinValidite", UbiDate.DefaultDomain);
            this.DecalagePaieProperty = new UbiProperty(this, "DecalagePaie", UbiCSharpEnum.Domain.MakeDomain(typeof(DecalagePaieCaisseEnum)), UbiProperty.Flags.IsMandatory);
            this.IdEtablissementDeclarantProperty = new UbiProperty(this, "IdEtablissementDeclarant", UbiGuid.NullableDomain);
            this.IntituleProperty = new UbiProperty(this, "Intitule", UbiString.Domain.Make(100));
            this.NumeroAffiliationProperty = new UbiProperty(this, "NumeroAffiliation", UbiString.Domain.Make(100));
            this.CodeCaisseCIBTPProperty = new UbiProperty(this, "CodeCaisseCIBTP", UbiString.Domain.Make(100));
            // The only collection also flagged mandatory; its path fills the first of three
            // secondary key parts with the contract's InstanceId.
            this.ContratExterneEvenementsProperty = new UbiProperty(this, "ContratExterneEvenements", UbiCollection.DefaultDomain, "IContratExterneEvenement.IdxSecondaryKey(InstanceId,*,*)", (UbiProperty.Flags.IsMandatory | UbiProperty.Flags.IsCollection));
            this.ContratExterneBanquesProperty = new UbiProperty(this, "ContratExterneBanques", UbiCollection.DefaultDomain, "IContratExterneBanque.IdxContratExterne(InstanceId,*)", UbiProperty.Flags.IsCollection);
            this.ContratExterneParametrageVersementsProperty = new UbiProperty(this, "ContratExterneParametrageVersements", UbiCollection.DefaultDomain, "IContratExterneParametrageVersement.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.IsCollection);
            // Resolves the owning fund through ICaisseExterne's primary key using IdCaisseExterne.
            this.CaisseExterneProperty = new UbiProperty(this, "CaisseExterne", UbiBaseObject.DefaultDomain, "ICaisseExterne.IdxPrimaryKey(IdCaisseExterne)", UbiProperty.Flags.IsMandatory);
            // Orders IdCaisseExterne before InstanceId, which is what lets CaisseExterneModel
            // query it with the fund's InstanceId and a star. The boolean and empty-string
            // arguments are passed as they stand.
            this.IdxCaisseExterneIndex = new UbiIndex(this, "IdxCaisseExterne", new UbiProperty[] {
                        this.IdCaisseExterneProperty,
                        this.InstanceIdProperty}, true, true, "", true);
            // Assigned after the property and the index exist; the reference names
            // IPaieTransactable's InstanceId, not the fund type.
            this.IdCaisseExterneProperty.PropertyReferences = new UbiPropertyThunk[] {
                    new UbiPropertyThunk(base.WorldObject, "IPaieTransactable", "InstanceId")};
            base.TableName = "ContratExterne";
            base.CanHaveFactoryPatcher = false;
            ConstructorUserCode();
        }

        public UbiList<AlteTra.Model.LienPaieExterne.IContratExterne> NewCollection()
        {
            // Uses base rather than a cast to reach the inherited parameterless method; calling
            // NewCollection() unqualified here would recurse.
            return ((UbiList<AlteTra.Model.LienPaieExterne.IContratExterne>)(base.NewCollection()));
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<AlteTra.Model.LienPaieExterne.IContratExterne>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            // A plain string, so renaming or moving the IContratExterne interface does not update
            // it.
            return "AlteTra.Model.LienPaieExterne.IContratExterne";
        }

        public override System.Resources.ResourceManager GetResourceManager()
        {
            return LienPaieExterneBaseStrings.ResourceManager;
        }

        private void ConstructorUserCode()
        {
        }
    }
}
