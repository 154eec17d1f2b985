/*
 * Defines the metadata of an external fund, a kind of Tiers. The constructor registers its
 * identifying codes and its mandatory enum and boolean settings. It also registers three
 * collections reached by lookup paths into contracts, payment settings and establishment DSN
 * contributions, then names the table. The ContratExternes path depends on the IdxCaisseExterne
 * index declared by ContratExterneModel, whose first column is the contract's IdCaisseExterne. The
 * remaining members return typed lists, the interface registration key and the shared
 * LienPaieExterne resource strings.
 */
namespace AlteTra.Model.LienPaieExterne
{
    using AlteTra.Model.Dossier;
    using AlteTra.Model.Outils;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Domains;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Meta;
    [System.Serializable()]
    public abstract class CaisseExterneModel : TiersModel
    {
        public readonly UbiProperty TypeOrganismeProperty;
        
        public readonly UbiProperty CodeDestinataireProperty;
        
        public readonly UbiProperty CodeDelegataireGestionProperty;
        
        public readonly UbiProperty EstGroupeProperty;
        
        public readonly UbiProperty NePasDeclarerDADSUProperty;
        
        public readonly UbiProperty NePasDeclarerDSNProperty;
        
        public readonly UbiProperty CodeCaisseMSAProperty;
        
        public readonly UbiProperty DecalagePaieProperty;
        
        public readonly UbiProperty CodeCaisseCIBTPProperty;
        
        public readonly UbiProperty ContratExternesProperty;
        
        public readonly UbiProperty CaisseExterneParametrageVersementsProperty;
        
        public readonly UbiProperty CotisationEtablissementDSNProperty;

        protected CaisseExterneModel(UbiBaseWorld world, System.Type type, string name) : 
                base(world, type, name, "CaisseExterne")
        {
            // TypeOrganisme and DecalagePaie take their allowed values from C# enums, and both are
            // flagged mandatory.
            this.TypeOrganismeProperty = new UbiProperty(this, "TypeOrganisme", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeOrganismeEnum)), UbiProperty.Flags.IsMandatory);
            this.CodeDestinataireProperty = new UbiProperty(this, "CodeDestinataire", UbiString.Domain.Make(100));
            this.CodeDelegataireGestionProperty = new UbiProperty(this, "CodeDelegataireGestion", UbiString.Domain.Make(100));
            this.EstGroupeProperty = new UbiProperty(this, "EstGroupe", UbiBoolean.DefaultDomain, UbiProperty.Flags.IsMandatory);
            // No default is assigned to these two flags here, whereas ContratExterneModel defaults
            // its own copies to true.
            this.NePasDeclarerDADSUProperty = new UbiProperty(this, "NePasDeclarerDADSU", UbiBoolean.DefaultDomain, UbiProperty.Flags.IsMandatory);
            this.NePasDeclarerDSNProperty = new UbiProperty(this, "NePasDeclarerDSN", UbiBoolean.DefaultDomain, UbiProperty.Flags.IsMandatory);
            this.CodeCaisseMSAProperty = new UbiProperty(this, "CodeCaisseMSA", UbiString.Domain.Make(100));
            this.DecalagePaieProperty = new UbiProperty(this, "DecalagePaie", UbiCSharpEnum.Domain.MakeDomain(typeof(DecalagePaieCaisseEnum)), UbiProperty.Flags.IsMandatory);
            this.CodeCaisseCIBTPProperty = new UbiProperty(this, "CodeCaisseCIBTP", UbiString.Domain.Make(100));
            // The fund's InstanceId fills the IdCaisseExterne column of IContratExterne's
            // IdxCaisseExterne index, and the star leaves the contract's InstanceId open. The
            // lookup therefore matches contracts whose IdCaisseExterne equals this fund's
            // InstanceId, whatever their own InstanceId. Renaming that index or reordering its
            // columns breaks this path.
            this.ContratExternesProperty = new UbiProperty(this, "ContratExternes", UbiCollection.DefaultDomain, "IContratExterne.IdxCaisseExterne(InstanceId,*)", UbiProperty.Flags.IsCollection);
            // Same pattern against the secondary key of ICaisseExterneParametrageVersement, with
            // the fund's InstanceId as its first part.
            this.CaisseExterneParametrageVersementsProperty = new UbiProperty(this, "CaisseExterneParametrageVersements", UbiCollection.DefaultDomain, "ICaisseExterneParametrageVersement.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.IsCollection);
            // This lookup goes through ICotisationEtablissementDSN.Caisse with the fund's
            // InstanceId rather than through a named index.
            this.CotisationEtablissementDSNProperty = new UbiProperty(this, "CotisationEtablissementDSN", UbiCollection.DefaultDomain, "ICotisationEtablissementDSN.Caisse(InstanceId)");
            base.TableName = "CaisseExterne";
            base.CanHaveFactoryPatcher = false;
            ConstructorUserCode();
        }

        public UbiList<AlteTra.Model.LienPaieExterne.ICaisseExterne> NewCollection()
        {
            return ((UbiList<AlteTra.Model.LienPaieExterne.ICaisseExterne>)(((Valdera.Kernel.Meta.UbiDomain)this).NewCollection()));
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<AlteTra.Model.LienPaieExterne.ICaisseExterne>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.LienPaieExterne.ICaisseExterne";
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
