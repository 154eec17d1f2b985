/*
 * Describes the stored shape of a convention-collective profile. The constructor declares a
 * mandatory GUID, the IConventionCollective object resolved from it and an index over that GUID,
 * then names the table. The overrides hand the kernel a typed list, the registration key and the
 * InfosGlobales string resources. RegionProfilModel and StatutConventionnelProfilModel follow the
 * same pattern for other targets.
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
    /// Modèle de IConventionCollectiveProfil, stocké dans la table ConventionCollectiveProfil.
    /// </summary>
    [Serializable]
    public abstract class ConventionCollectiveProfilModel : ProfilModel
    {
        public readonly UbiProperty IdConventionCollectiveProperty;
        public readonly UbiProperty ConventionCollectiveProperty;
        public readonly UbiIndex IdxConventionCollectiveIndex;

        protected ConventionCollectiveProfilModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "ConventionCollectiveProfil")
        {
            // Declared first because the path string below names it and the index takes this
            // field, which would still be null if it were assigned later.
            IdConventionCollectiveProperty = new UbiProperty(this, "IdConventionCollective", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
            // The path names IdConventionCollective by string, so renaming that property means
            // editing this text as well.
            ConventionCollectiveProperty = new UbiProperty(this, "ConventionCollective", UbiBaseObject.DefaultDomain, "IConventionCollective.IdxPrimaryKey(IdConventionCollective)");
            IdxConventionCollectiveIndex = new UbiIndex(this, "IdxConventionCollective", new[] { IdConventionCollectiveProperty }, true, true, "", true);
            // Repeats the name already passed to the base constructor.
            this.TableName = "ConventionCollectiveProfil";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<IConventionCollectiveProfil> NewCollection()
        {
            // Casting this to UbiDomain selects UbiDomain's untyped NewCollection instead of the
            // typed one on this class. The result must be a UbiList<IConventionCollectiveProfil>,
            // the type the override below builds, or the cast throws.
            return (UbiList<IConventionCollectiveProfil>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IConventionCollectiveProfil>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.InfosGlobales.IConventionCollectiveProfil";
        }

        public override ResourceManager GetResourceManager()
        {
            // Same resource manager as the other InfosGlobales models, so their labels come from
            // one string table.
            return InfosGlobalesBaseStrings.ResourceManager;
        }
    }
}
