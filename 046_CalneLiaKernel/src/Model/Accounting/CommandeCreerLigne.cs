/*
 * Binds the line-creating import command to one shared class object whose NewInstance returns a
 * fresh CommandeCreerLigne.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// Import command that creates an accounting line.
    /// </summary>
    public class CommandeCreerLigne : ObjetLangageGOO
    {
        public static CommandeCreerLigneClass commandeCreerLigneClass = new CommandeCreerLigneClass();

        public override CoalaClass ThisClass
        {
            get { return commandeCreerLigneClass; }
        }
    }

    /// <summary>
    /// Only the factory is overridden; all other behaviour is ObjetLangageGOOClass's.
    /// </summary>
    public class CommandeCreerLigneClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new CommandeCreerLigne();
        }
    }
}
