/*
 * Pairs the change command with a single shared class object that creates a new CommandeModifier
 * on each NewInstance call.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// Import command that changes an object.
    /// </summary>
    public class CommandeModifier : ObjetLangageGOO
    {
        /// <summary>
        /// Created once; every instance's ThisClass returns this same object.
        /// </summary>
        public static CommandeModifierClass commandeModifierClass = new CommandeModifierClass();

        public override CoalaClass ThisClass
        {
            get { return commandeModifierClass; }
        }
    }

    public class CommandeModifierClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new CommandeModifier();
        }
    }
}
