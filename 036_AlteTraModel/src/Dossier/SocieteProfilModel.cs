/*
 * Declares the abstract metadata for profiles attached to a company, stored in SocieteProfil on
 * top of ProfilModel. The constructor declares the mandatory IdSociete Guid, a navigation to
 * ISociete through ISociete.IdxPrimaryKey and an index on the Guid. The overrides give the typed
 * list, the registration key and the Dossier resources. It mirrors EtablissementProfilModel, with
 * ISociete in place of IEtablissement.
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
    /// Modèle de ISocieteProfil, stocké dans la table SocieteProfil.
    /// </summary>
    [Serializable]
    public abstract class SocieteProfilModel : ProfilModel
    {
        public readonly UbiProperty IdSocieteProperty;
        public readonly UbiProperty SocieteProperty;
        public readonly UbiIndex IdxSocieteIndex;

        protected SocieteProfilModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "SocieteProfil")
        {
            IdSocieteProperty = new UbiProperty(this, "IdSociete", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
            // The Societe navigation carries no flags; its lookup uses the IdSociete value as the
            // key.
            SocieteProperty = new UbiProperty(this, "Societe", UbiBaseObject.DefaultDomain, "ISociete.IdxPrimaryKey(IdSociete)");
            // IdxSociete covers IdSociete alone, with the same flag arguments as the other Idx
            // indexes.
            IdxSocieteIndex = new UbiIndex(this, "IdxSociete", new[] { IdSocieteProperty }, true, true, "", true);
            this.TableName = "SocieteProfil";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<ISocieteProfil> NewCollection()
        {
            // Calling NewCollection() without the UbiDomain cast would bind to this method and
            // recurse without end.
            return (UbiList<ISocieteProfil>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<ISocieteProfil>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Dossier.ISocieteProfil";
        }

        public override ResourceManager GetResourceManager()
        {
            return DossierBaseStrings.ResourceManager;
        }
    }
}
