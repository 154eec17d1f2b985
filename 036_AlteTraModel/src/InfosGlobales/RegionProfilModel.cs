/*
 * Describes the stored shape of a region profile: a mandatory IdRegion GUID, the IRegion object
 * resolved from it through IRegion's primary key, and the IdxRegion index over that GUID. The
 * overrides give the kernel a typed list, the registration key and the InfosGlobales string
 * resources.
 */
using System;
using System.Resources;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
    /// <summary>
    /// Modèle de IRegionProfil, stocké dans la table RegionProfil.
    /// </summary>
    [Serializable]
    public abstract class RegionProfilModel : ProfilModel
    {
        public readonly UbiProperty IdRegionProperty;
        public readonly UbiProperty RegionProperty;
        public readonly UbiIndex IdxRegionIndex;

        protected RegionProfilModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "RegionProfil")
        {
            // Declared before Region and IdxRegion, which both use it; each profile points to one
            // region.
            IdRegionProperty = new UbiProperty(this, "IdRegion", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
            // The path names IdRegion by string, so renaming that property means editing this text
            // too.
            RegionProperty = new UbiProperty(this, "Region", UbiBaseObject.DefaultDomain, "IRegion.IdxPrimaryKey(IdRegion)");
            IdxRegionIndex = new UbiIndex(this, "IdxRegion", new[] { IdRegionProperty }, true, true, "", true);
            this.TableName = "RegionProfil";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<IRegionProfil> NewCollection()
        {
            // As in the convention-collective profile, the UbiDomain cast reaches the untyped
            // NewCollection. The cast to UbiList<IRegionProfil> throws unless the result has that
            // type, which the override below builds.
            return (UbiList<IRegionProfil>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IRegionProfil>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.InfosGlobales.IRegionProfil";
        }

        public override ResourceManager GetResourceManager()
        {
            return InfosGlobalesBaseStrings.ResourceManager;
        }
    }
}
