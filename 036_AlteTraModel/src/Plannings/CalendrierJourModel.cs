using System;
using System.Resources;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Plannings
{
    /// <summary>
    /// Modèle de ICalendrierJour, stocké dans la table CalendrierJour.
    /// </summary>
    [Serializable]
    public abstract class CalendrierJourModel : PaieTransactableModel
    {
        protected CalendrierJourModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "CalendrierJour")
        {
            this.TableName = "CalendrierJour";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<ICalendrierJour> NewCollection()
        {
            return (UbiList<ICalendrierJour>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<ICalendrierJour>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Plannings.ICalendrierJour";
        }

        public override ResourceManager GetResourceManager()
        {
            return PlanningsBaseStrings.ResourceManager;
        }
    }
}
