/*
 * Pairs the account-creating import command with one shared class object whose NewInstance builds
 * a new CommandeCreerCompte.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// Import command that creates an account.
    /// </summary>
    public class CommandeCreerCompte : ObjetLangageGOO
    {
        public static CommandeCreerCompteClass commandeCreerCompteClass = new CommandeCreerCompteClass();

        public override CoalaClass ThisClass
        {
            get { return commandeCreerCompteClass; }
        }
    }

    /// <summary>
    /// Only NewInstance is overridden; every other behaviour comes from ObjetLangageGOOClass.
    /// </summary>
    public class CommandeCreerCompteClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new CommandeCreerCompte();
        }
    }
}
