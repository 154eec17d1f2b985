/*
 * Abstract editions manager that marks itself as a manager in its constructor and then lets each
 * subclass build its sub-factories into the three list-model properties below.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;

namespace AlteTra.Model.Salaries.Editions
{
    [Serializable]
    public abstract class EditionsManagerModel : AlteTra.Model.Main.PaieTransactableModel
    {

        protected abstract void InitSubFactories();

        public ListeSalariesModel ListeSalariesModel { get; protected set; }

        public ListeSalariesCPModel ListeSalariesCPModel { get; protected set; }

        public ListeSalariesValeursModel ListeSalariesValeursModel { get; protected set; }

        protected EditionsManagerModel(UbiBaseWorld world, Type type, string name, string externalName) : base(world, type, name, externalName) {
            SetIsManager();

            // This is a virtual call from the base constructor, so it runs before the subclass
            // constructor body has assigned that subclass's own fields.
            InitSubFactories();
        }
    }
}
