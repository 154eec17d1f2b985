/*
 * Describes the stored link between an establishment and a body (IOrganisme). The link carries an
 * affiliation number, a default flag, a specific contributor account flag and an optional paying
 * establishment for the DSN. Navigation properties load the establishment, the body and the paying
 * establishment from their ids through each one's primary key index. GetIndirectionProperty and
 * NewCollection work as in the calculation association model, with lists typed to
 * IAssociationEtablissementOrganisme.
 */
using System;
using System.Resources;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Dossier
{
    /// <summary>
    /// Modèle de IAssociationEtablissementOrganisme, stocké dans la table AssociationEtablissementOrganisme.
    /// </summary>
    [Serializable]
    public abstract class AssociationEtablissementOrganismeModel : PaieTransactableModel, IUbiIndirectionFactory
    {
        public readonly UbiProperty IdEtablissementProperty;
        public readonly UbiProperty IdOrganismeProperty;
        public readonly UbiProperty NoAffiliationProperty;
        public readonly UbiProperty DefautProperty;
        public readonly UbiProperty IdEtablissementPayeurDSNProperty;
        public readonly UbiProperty CompteCotisantSpecifiqueProperty;
        public readonly UbiProperty EtablissementProperty;
        public readonly UbiProperty OrganismeProperty;
        public readonly UbiProperty EtablissementPayeurDSNProperty;
        public readonly UbiIndex ByOrganismeIndex;

        protected AssociationEtablissementOrganismeModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "AssociationEtablissementOrganisme")
        {
            this.TableName = "AssociationEtablissementOrganisme";
            // The establishment and body ids are mandatory, and together they also form the
            // secondary key.
            IdEtablissementProperty = new UbiProperty(this, "IdEtablissement", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
            IdOrganismeProperty = new UbiProperty(this, "IdOrganisme", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
            // The affiliation number is compared without regard to case.
            NoAffiliationProperty = new UbiProperty(this, "NoAffiliation", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
            DefautProperty = new UbiProperty(this, "Defaut", UbiBoolean.DefaultDomain);
            // Unlike the other two ids, the paying establishment id uses the nullable Guid domain,
            // and its navigation property is flagged CanBeNull, so a link may have no paying
            // establishment.
            IdEtablissementPayeurDSNProperty = new UbiProperty(this, "IdEtablissementPayeurDSN", UbiGuid.NullableDomain);
            CompteCotisantSpecifiqueProperty = new UbiProperty(this, "CompteCotisantSpecifique", UbiBoolean.DefaultDomain);
            EtablissementProperty = new UbiProperty(this, "Etablissement", new UbiDomainThunk("AlteTra.Model.Dossier.IEtablissement"), "IEtablissement.IdxPrimaryKey(IdEtablissement)");
            OrganismeProperty = new UbiProperty(this, "Organisme", new UbiDomainThunk("AlteTra.Model.Dossier.IOrganisme"), "IOrganisme.IdxPrimaryKey(IdOrganisme)");
            EtablissementPayeurDSNProperty = new UbiProperty(this, "EtablissementPayeurDSN", new UbiDomainThunk("AlteTra.Model.Dossier.IEtablissement"), "IEtablissement.IdxPrimaryKey(IdEtablissementPayeurDSN)", UbiProperty.Flags.CanBeNull);
            // The index is keyed body then establishment, the reverse of the secondary key.
            ByOrganismeIndex = new UbiIndex(this, "ByOrganisme", new UbiProperty[] { IdOrganismeProperty, IdEtablissementProperty }, true, true, "", true);
            MakeSecondaryKey(new UbiProperty[] { IdEtablissementProperty, IdOrganismeProperty }, true);
            this.CanHaveFactoryPatcher = false;
        }

        /// <summary>
        /// Forward resolves the body, reverse resolves the establishment.
        /// </summary>
        public UbiProperty GetIndirectionProperty(bool reverse)
        {
            // Forward gives the body and reverse gives the establishment; the paying establishment
            // is not reachable this way.
            return reverse ? EtablissementProperty : OrganismeProperty;
        }

        public UbiList<IAssociationEtablissementOrganisme> NewCollection()
        {
            // Typed shortcut over the base call; the cast expects the list type built by the
            // override below.
            return (UbiList<IAssociationEtablissementOrganisme>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // Contents, sorting, restricting values and the read-only flag are passed through to
            // the typed list.
            return new UbiList<IAssociationEtablissementOrganisme>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            // The key is the full name of the association interface.
            return "AlteTra.Model.Dossier.IAssociationEtablissementOrganisme";
        }

        public override ResourceManager GetResourceManager()
        {
            // Labels come from DossierBaseStrings.
            return DossierBaseStrings.ResourceManager;
        }
    }
}
