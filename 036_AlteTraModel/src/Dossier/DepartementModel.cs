using System;
using System.Resources;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Dossier
{
    /// <summary>
    /// Modèle de IDepartement, stocké dans la table Departement.
    /// </summary>
    [Serializable]
    public abstract class DepartementModel : PaieTransactableModel
    {
        protected DepartementModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "Departement")
        {
            this.TableName = "Departement";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<IDepartement> NewCollection()
        {
            return (UbiList<IDepartement>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IDepartement>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Dossier.IDepartement";
        }

        public override ResourceManager GetResourceManager()
        {
            return DossierBaseStrings.ResourceManager;
        }
    }
}
