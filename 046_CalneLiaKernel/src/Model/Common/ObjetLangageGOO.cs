using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.Model.Common
{
    /// <summary>
    /// An object of a script class of the site: its values are in Valeurs, and "classe" names
    /// its class.
    /// </summary>
    public class ObjetLangageGOO : ObjetGOO
    {
        public static ObjetLangageGOOClass objetLangageGOOClass = new ObjetLangageGOOClass();

        protected CoalaDictionary valeurs;

        public override CoalaDictionary Valeurs
        {
            get { return valeurs; }
            set { valeurs = value; }
        }

        public override CoalaClass ThisClass
        {
            get { return objetLangageGOOClass; }
        }

        /// <summary>
        /// The editor the object opens in; an object without its own editor has none.
        /// </summary>
        public virtual Gui.Editors.EditeurGOO Editeur()
        {
            return null;
        }

        /// <summary>
        /// Gives the object an empty set of values.
        /// </summary>
        public void InitValeurs()
        {
            Valeurs = new CoalaDictionary();
        }
    }
}
