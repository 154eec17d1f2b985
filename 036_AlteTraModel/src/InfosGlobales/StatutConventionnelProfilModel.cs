/*
 * Describes the stored shape of the profile attached to a conventional status. It holds a
 * mandatory IdStatutConventionnel GUID, the status resolved from it through IStatutConventionnel's
 * primary key, and the IdxStatutConventionnel index over that GUID. The overrides give the kernel
 * a typed list, the registration key and the InfosGlobales string resources.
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
    /// Modèle de IStatutConventionnelProfil, stocké dans la table StatutConventionnelProfil.
    /// </summary>
    [Serializable]
    public abstract class StatutConventionnelProfilModel : ProfilModel
    {
        public readonly UbiProperty IdStatutConventionnelProperty;
        public readonly UbiProperty StatutConventionnelProperty;
        public readonly UbiIndex IdxStatutConventionnelIndex;

        protected StatutConventionnelProfilModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "StatutConventionnelProfil")
        {
            IdStatutConventionnelProperty = new UbiProperty(this, "IdStatutConventionnel", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
            // The path names IdStatutConventionnel by string, so renaming that property means
            // editing this text too.
            StatutConventionnelProperty = new UbiProperty(this, "StatutConventionnel", UbiBaseObject.DefaultDomain, "IStatutConventionnel.IdxPrimaryKey(IdStatutConventionnel)");
            // The status model looks its profile up here with its own InstanceId. The GUID in a
            // profile row must therefore equal its status's InstanceId for the link to be seen
            // from both sides.
            IdxStatutConventionnelIndex = new UbiIndex(this, "IdxStatutConventionnel", new[] { IdStatutConventionnelProperty }, true, true, "", true);
            this.TableName = "StatutConventionnelProfil";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<IStatutConventionnelProfil> NewCollection()
        {
            // The cast throws unless the result is a UbiList<IStatutConventionnelProfil>, which
            // the override below builds.
            return (UbiList<IStatutConventionnelProfil>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IStatutConventionnelProfil>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.InfosGlobales.IStatutConventionnelProfil";
        }

        public override ResourceManager GetResourceManager()
        {
            return InfosGlobalesBaseStrings.ResourceManager;
        }
    }
}
