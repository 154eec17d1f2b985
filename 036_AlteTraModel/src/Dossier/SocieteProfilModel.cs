using System;
using System.Resources;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Collections;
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
        protected SocieteProfilModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "SocieteProfil")
        {
            this.TableName = "SocieteProfil";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<ISocieteProfil> NewCollection()
        {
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
