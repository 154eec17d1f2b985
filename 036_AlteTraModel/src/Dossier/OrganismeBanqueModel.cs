using System;
using System.Resources;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Dossier
{
    /// <summary>
    /// Modèle de IOrganismeBanque, stocké dans la table OrganismeBanque.
    /// </summary>
    [Serializable]
    public abstract class OrganismeBanqueModel : BanqueModel
    {
        protected OrganismeBanqueModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "OrganismeBanque")
        {
            this.TableName = "OrganismeBanque";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<IOrganismeBanque> NewCollection()
        {
            return (UbiList<IOrganismeBanque>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IOrganismeBanque>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Dossier.IOrganismeBanque";
        }

        public override ResourceManager GetResourceManager()
        {
            return DossierBaseStrings.ResourceManager;
        }
    }
}
