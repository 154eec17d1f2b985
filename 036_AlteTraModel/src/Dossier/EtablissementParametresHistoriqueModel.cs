/*
 * Declares the abstract metadata for history rows of establishment parameters, stored in
 * EtablissementParametresHistorique and built on HistoriqueModel. The constructor adds one
 * required reference to the tracked IEtablissementParametres. The overrides supply the typed list,
 * the registration key and the Dossier resource strings.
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
    /// Modèle de IEtablissementParametresHistorique, stocké dans la table EtablissementParametresHistorique.
    /// </summary>
    [Serializable]
    public abstract class EtablissementParametresHistoriqueModel : HistoriqueModel
    {
        public readonly UbiProperty EtablissementParametresProperty;

        protected EtablissementParametresHistoriqueModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "EtablissementParametresHistorique")
        {
            // The reference resolves through IEtablissementParametres.IdxPrimaryKey with
            // IdObjetPaie. Flags.Required marks it as compulsory for each history row.
            EtablissementParametresProperty = new UbiProperty(this, "EtablissementParametres", UbiBaseObject.DefaultDomain, "IEtablissementParametres.IdxPrimaryKey(IdObjetPaie)", UbiProperty.Flags.Required);
            this.TableName = "EtablissementParametresHistorique";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<IEtablissementParametresHistorique> NewCollection()
        {
            // The cast to UbiDomain reaches the inherited parameterless NewCollection; calling it
            // directly here would recurse.
            return (UbiList<IEtablissementParametresHistorique>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IEtablissementParametresHistorique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            // The key is a literal and must be edited by hand if the interface is renamed.
            return "AlteTra.Model.Dossier.IEtablissementParametresHistorique";
        }

        public override ResourceManager GetResourceManager()
        {
            return DossierBaseStrings.ResourceManager;
        }
    }
}
