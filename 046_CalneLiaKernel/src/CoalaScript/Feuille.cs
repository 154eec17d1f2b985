using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.CoalaScript
{
    /// <summary>
    /// A sheet of a report: its background and its variable parts.
    /// </summary>
    public class Feuille : ObjetLangageGOO
    {
        public static FeuilleClass feuilleClass = new FeuilleClass();

        public override CoalaClass ThisClass
        {
            get { return feuilleClass; }
        }

        public override string Nom { get; set; }

        /// <summary>
        /// File of the background of the sheet.
        /// </summary>
        public string FicFond { get; set; }

        /// <summary>
        /// File of the variable parts of the sheet.
        /// </summary>
        public string FicVar { get; set; }
    }

    public class FeuilleClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new Feuille();
        }
    }
}
