/*
 * Declares the abstract metadata for profiles attached to an establishment, stored in
 * EtablissementProfil on top of ProfilModel from PlanPaie. The constructor declares the mandatory
 * establishment Guid, a navigation to IEtablissement keyed by it and an index over it. The
 * overrides give the typed list, the registration key and the Dossier resources.
 * SocieteProfilModel follows the same pattern with ISociete.
 */
using System;
using System.Resources;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Dossier
{
    /// <summary>
    /// Modèle de IEtablissementProfil, stocké dans la table EtablissementProfil.
    /// </summary>
    [Serializable]
    public abstract class EtablissementProfilModel : ProfilModel
    {
        public readonly UbiProperty IdEtablissementProperty;
        public readonly UbiProperty EtablissementProperty;
        public readonly UbiIndex IdxEtablissementIndex;

        protected EtablissementProfilModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "EtablissementProfil")
        {
            IdEtablissementProperty = new UbiProperty(this, "IdEtablissement", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
            // The navigation carries no flags and is read through IEtablissement.IdxPrimaryKey
            // using the IdEtablissement value.
            EtablissementProperty = new UbiProperty(this, "Etablissement", UbiBaseObject.DefaultDomain, "IEtablissement.IdxPrimaryKey(IdEtablissement)");
            // This index covers IdEtablissement only and uses the same flag arguments as the other
            // Idx indexes.
            IdxEtablissementIndex = new UbiIndex(this, "IdxEtablissement", new[] { IdEtablissementProperty }, true, true, "", true);
            this.TableName = "EtablissementProfil";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<IEtablissementProfil> NewCollection()
        {
            // The cast to UbiDomain stops the call from binding to this method and recursing.
            return (UbiList<IEtablissementProfil>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IEtablissementProfil>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Dossier.IEtablissementProfil";
        }

        public override ResourceManager GetResourceManager()
        {
            return DossierBaseStrings.ResourceManager;
        }
    }
}
