/*
 * Declares the abstract metadata for history rows of an establishment's TauxAT entry, stored in
 * EtablissementTauxATHistorique and built on HistoriqueModel. The constructor adds one required
 * link to the tracked IEtablissementTauxAT. The overrides bind the typed list, the registration
 * key and the Dossier resources.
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
    /// Modèle de IEtablissementTauxATHistorique, stocké dans la table EtablissementTauxATHistorique.
    /// </summary>
    [Serializable]
    public abstract class EtablissementTauxATHistoriqueModel : HistoriqueModel
    {
        public readonly UbiProperty EtablissementTauxATProperty;

        protected EtablissementTauxATHistoriqueModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "EtablissementTauxATHistorique")
        {
            // The link resolves through IEtablissementTauxAT.IdxPrimaryKey with IdObjetPaie. It
            // pairs with the EtablissementTauxATHistoriques collection, which queries this table
            // by InstanceId.
            EtablissementTauxATProperty = new UbiProperty(this, "EtablissementTauxAT", UbiBaseObject.DefaultDomain, "IEtablissementTauxAT.IdxPrimaryKey(IdObjetPaie)", UbiProperty.Flags.Required);
            this.TableName = "EtablissementTauxATHistorique";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<IEtablissementTauxATHistorique> NewCollection()
        {
            // The cast to UbiDomain is required; without it this call recurses into itself.
            return (UbiList<IEtablissementTauxATHistorique>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IEtablissementTauxATHistorique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Dossier.IEtablissementTauxATHistorique";
        }

        public override ResourceManager GetResourceManager()
        {
            return DossierBaseStrings.ResourceManager;
        }
    }
}
