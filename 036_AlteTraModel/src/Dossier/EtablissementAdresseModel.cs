/*
 * Declares the abstract metadata for addresses attached to an establishment, stored in
 * EtablissementAdresse on top of AdresseModel. The constructor declares the mandatory
 * establishment Guid, a navigation to IEtablissement that reads it, a collection of
 * IEtablissementAdresseHistorique rows and an index on the Guid. The overrides supply the typed
 * list, the registration key and the Dossier resources.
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
    /// Modèle de IEtablissementAdresse, stocké dans la table EtablissementAdresse.
    /// </summary>
    [Serializable]
    public abstract class EtablissementAdresseModel : AdresseModel
    {
        public readonly UbiProperty IdEtablissementProperty;
        public readonly UbiProperty EtablissementProperty;
        public readonly UbiProperty EtablissementAdresseHistoriquesProperty;
        public readonly UbiIndex IdxEtablissementIndex;

        protected EtablissementAdresseModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "EtablissementAdresse")
        {
            this.TableName = "EtablissementAdresse";
            // IdEtablissement is the value that both the Etablissement navigation and
            // IdxEtablissement are built on.
            IdEtablissementProperty = new UbiProperty(this, "IdEtablissement", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
            // The Etablissement navigation carries no flags and is looked up through
            // IEtablissement.IdxPrimaryKey with IdEtablissement as the key value.
            EtablissementProperty = new UbiProperty(this, "Etablissement", UbiBaseObject.DefaultDomain, "IEtablissement.IdxPrimaryKey(IdEtablissement)");
            // The history collection queries IEtablissementAdresseHistorique.IdxSecondaryKey with
            // this row's InstanceId and wildcards in the other two key positions. This pairs with
            // the IdObjetPaie link declared in EtablissementAdresseHistoriqueModel.
            EtablissementAdresseHistoriquesProperty = new UbiProperty(this, "EtablissementAdresseHistoriques", UbiCollection.DefaultDomain, "IEtablissementAdresseHistorique.IdxSecondaryKey(InstanceId,*,*)");
            // This index holds IdEtablissement alone, whereas EtablissementBanqueModel adds
            // InstanceId to its index. The flag arguments match those of the other Idx indexes.
            IdxEtablissementIndex = new UbiIndex(this, "IdxEtablissement", new[] { IdEtablissementProperty }, true, true, "", true);
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<IEtablissementAdresse> NewCollection()
        {
            // The cast to UbiDomain stops this call from binding to the method itself and
            // recursing.
            return (UbiList<IEtablissementAdresse>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IEtablissementAdresse>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Dossier.IEtablissementAdresse";
        }

        public override ResourceManager GetResourceManager()
        {
            return DossierBaseStrings.ResourceManager;
        }
    }
}
