/*
 * Declares the abstract metadata for history rows of an establishment address, stored in
 * EtablissementAdresseHistorique and built on HistoriqueModel. The constructor adds a single
 * required link back to the tracked IEtablissementAdresse. The overrides bind the typed list, the
 * registration key and the Dossier resource strings.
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
    /// Modèle de IEtablissementAdresseHistorique, stocké dans la table EtablissementAdresseHistorique.
    /// </summary>
    [Serializable]
    public abstract class EtablissementAdresseHistoriqueModel : HistoriqueModel
    {
        public readonly UbiProperty EtablissementAdresseProperty;

        protected EtablissementAdresseHistoriqueModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "EtablissementAdresseHistorique")
        {
            // The link goes through IEtablissementAdresse.IdxPrimaryKey using IdObjetPaie, not a
            // Guid property declared in this class. Flags.Required marks the link as compulsory
            // for each history row.
            EtablissementAdresseProperty = new UbiProperty(this, "EtablissementAdresse", UbiBaseObject.DefaultDomain, "IEtablissementAdresse.IdxPrimaryKey(IdObjetPaie)", UbiProperty.Flags.Required);
            this.TableName = "EtablissementAdresseHistorique";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<IEtablissementAdresseHistorique> NewCollection()
        {
            // The cast to UbiDomain is needed because a plain NewCollection() call here would bind
            // to this same method and recurse without end.
            return (UbiList<IEtablissementAdresseHistorique>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IEtablissementAdresseHistorique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Dossier.IEtablissementAdresseHistorique";
        }

        public override ResourceManager GetResourceManager()
        {
            // Every Dossier model shares the DossierBaseStrings resource manager.
            return DossierBaseStrings.ResourceManager;
        }
    }
}
