/*
 * Script object type for a tab stop. The static class object is what ThisClass reports for every
 * instance, and its NewInstance makes a new, empty tab stop.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.CoalaScript
{
    /// <summary>
    /// A tab stop of a sheet.
    /// </summary>
    public class Tabulation : ObjetLangageGOO
    {
        public static TabulationClass tabulationClass = new TabulationClass();

        public override CoalaClass ThisClass
        {
            get { return tabulationClass; }
        }
    }

    public class TabulationClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new Tabulation();
        }
    }
}
