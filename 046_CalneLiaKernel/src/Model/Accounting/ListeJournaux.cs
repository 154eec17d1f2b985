/*
 * Declares the journal list type and its class object: ThisClass on any ListeJournaux gives the
 * single static ListeJournauxClass, and that object's NewInstance makes a new list.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// The list of the journals of an exercice.
    /// </summary>
    public class ListeJournaux : ObjetLangageGOO
    {
        public static ListeJournauxClass listeJournauxClass = new ListeJournauxClass();

        public override CoalaClass ThisClass
        {
            get { return listeJournauxClass; }
        }
    }

    public class ListeJournauxClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new ListeJournaux();
        }
    }
}
