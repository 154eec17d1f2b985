using System;
using System.Resources;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Plannings
{
    /// <summary>
    /// Modèle de ICalendrier, stocké dans la table Calendrier.
    /// </summary>
    [Serializable]
    public abstract class CalendrierModel : PaieTransactableModel
    {
        protected CalendrierModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "Calendrier")
        {
            this.TableName = "Calendrier";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<ICalendrier> NewCollection()
        {
            return (UbiList<ICalendrier>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<ICalendrier>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Plannings.ICalendrier";
        }

        public override ResourceManager GetResourceManager()
        {
            return PlanningsBaseStrings.ResourceManager;
        }
    }
}
