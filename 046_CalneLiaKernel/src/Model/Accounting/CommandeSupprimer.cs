/*
 * Gives the delete command one shared class object, whose NewInstance yields a new
 * CommandeSupprimer.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// Import command that deletes an object.
    /// </summary>
    public class CommandeSupprimer : ObjetLangageGOO
    {
        /// <summary>
        /// One object for the type, returned by ThisClass for every instance.
        /// </summary>
        public static CommandeSupprimerClass commandeSupprimerClass = new CommandeSupprimerClass();

        public override CoalaClass ThisClass
        {
            get { return commandeSupprimerClass; }
        }
    }

    public class CommandeSupprimerClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new CommandeSupprimer();
        }
    }
}
