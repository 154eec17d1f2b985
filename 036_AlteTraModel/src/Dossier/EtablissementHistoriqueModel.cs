/*
 * Declares the abstract metadata for the history rows of an establishment, stored in
 * EtablissementHistorique and built on HistoriqueModel. Its only addition is a required link to
 * the tracked IEtablissement. The overrides bind the typed list, the registration key and the
 * Dossier resources.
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
    /// Modèle de IEtablissementHistorique, stocké dans la table EtablissementHistorique.
    /// </summary>
    [Serializable]
    public abstract class EtablissementHistoriqueModel : HistoriqueModel
    {
        public readonly UbiProperty EtablissementProperty;

        protected EtablissementHistoriqueModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "EtablissementHistorique")
        {
            // Like the other history models, this link keys IEtablissement.IdxPrimaryKey by
            // IdObjetPaie. The non-history models instead reach IEtablissement through their own
            // IdEtablissement Guid.
            EtablissementProperty = new UbiProperty(this, "Etablissement", UbiBaseObject.DefaultDomain, "IEtablissement.IdxPrimaryKey(IdObjetPaie)", UbiProperty.Flags.Required);
            this.TableName = "EtablissementHistorique";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<IEtablissementHistorique> NewCollection()
        {
            // Without the cast to UbiDomain, this call would resolve to this same method and never
            // return.
            return (UbiList<IEtablissementHistorique>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IEtablissementHistorique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Dossier.IEtablissementHistorique";
        }

        public override ResourceManager GetResourceManager()
        {
            return DossierBaseStrings.ResourceManager;
        }
    }
}
