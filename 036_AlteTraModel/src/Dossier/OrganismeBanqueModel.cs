/*
 * Declares the abstract metadata for bank records attached to an organisme, stored in
 * OrganismeBanque on top of BanqueModel. The constructor adds the mandatory IdOrganisme Guid, a
 * navigation to IOrganisme keyed by it and an index over it. The overrides give the typed list,
 * the registration key and the Dossier resources.
 */
using System;
using System.Resources;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Dossier
{
    /// <summary>
    /// Modèle de IOrganismeBanque, stocké dans la table OrganismeBanque.
    /// </summary>
    [Serializable]
    public abstract class OrganismeBanqueModel : BanqueModel
    {
        public readonly UbiProperty IdOrganismeProperty;
        public readonly UbiProperty OrganismeProperty;
        public readonly UbiIndex IdxOrganismeIndex;

        protected OrganismeBanqueModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "OrganismeBanque")
        {
            IdOrganismeProperty = new UbiProperty(this, "IdOrganisme", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
            // The Organisme navigation has no flags and is looked up through
            // IOrganisme.IdxPrimaryKey with IdOrganisme as the key value.
            OrganismeProperty = new UbiProperty(this, "Organisme", UbiBaseObject.DefaultDomain, "IOrganisme.IdxPrimaryKey(IdOrganisme)");
            // Unlike EtablissementBanqueModel, this index holds only the parent Guid and does not
            // include InstanceId.
            IdxOrganismeIndex = new UbiIndex(this, "IdxOrganisme", new[] { IdOrganismeProperty }, true, true, "", true);
            this.TableName = "OrganismeBanque";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<IOrganismeBanque> NewCollection()
        {
            // The cast to UbiDomain prevents this call from binding to the same method and
            // recursing.
            return (UbiList<IOrganismeBanque>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IOrganismeBanque>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            // The key is a literal tied to the interface's full name; renaming the interface does
            // not update it.
            return "AlteTra.Model.Dossier.IOrganismeBanque";
        }

        public override ResourceManager GetResourceManager()
        {
            return DossierBaseStrings.ResourceManager;
        }
    }
}
