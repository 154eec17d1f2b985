/*
 * Declares the abstract metadata for bank records attached to an establishment, stored in
 * EtablissementBanque on top of BanqueModel. The constructor adds the mandatory establishment
 * Guid, a navigation to IEtablissement through that Guid and an index over it. The overrides give
 * the typed list, the registration key and the Dossier resources.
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
    /// Modèle de IEtablissementBanque, stocké dans la table EtablissementBanque.
    /// </summary>
    [Serializable]
    public abstract class EtablissementBanqueModel : BanqueModel
    {
        public readonly UbiProperty IdEtablissementProperty;
        public readonly UbiProperty EtablissementProperty;
        public readonly UbiIndex IdxEtablissementIndex;

        protected EtablissementBanqueModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "EtablissementBanque")
        {
            IdEtablissementProperty = new UbiProperty(this, "IdEtablissement", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
            // The Etablissement navigation is looked up through IEtablissement.IdxPrimaryKey with
            // IdEtablissement as the key value.
            EtablissementProperty = new UbiProperty(this, "Etablissement", UbiBaseObject.DefaultDomain, "IEtablissement.IdxPrimaryKey(IdEtablissement)");
            // Unlike the address and profile models, this index pairs IdEtablissement with
            // InstanceIdProperty, a property not declared in this class. IdEtablissementProperty
            // must be assigned before this line or the array would hold null.
            IdxEtablissementIndex = new UbiIndex(this, "IdxEtablissement", new[] { IdEtablissementProperty, InstanceIdProperty }, true, true, "", true);
            this.TableName = "EtablissementBanque";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<IEtablissementBanque> NewCollection()
        {
            // The cast to UbiDomain avoids binding back to this method, which would recurse.
            return (UbiList<IEtablissementBanque>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // All five arguments pass through unchanged, with this model as the owner of the new
            // list.
            return new UbiList<IEtablissementBanque>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Dossier.IEtablissementBanque";
        }

        public override ResourceManager GetResourceManager()
        {
            return DossierBaseStrings.ResourceManager;
        }
    }
}
