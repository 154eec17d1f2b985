using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Xml;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.CoalaScript
{
    /// <summary>
    /// A version of script of a class: its variables and its pages, in its group.
    /// </summary>
    public class Classe : ObjetLangageGOO
    {
        public static ClasseClass classeClass = new ClasseClass();

        private readonly System.Collections.Generic.List<Feuille> pages = new System.Collections.Generic.List<Feuille>();
        private Tiroir variablesClasse;

        public override CoalaClass ThisClass
        {
            get { return classeClass; }
        }

        public GroupeDeClasses Groupe { get; set; }

        public override Tiroir Variables
        {
            get { return variablesClasse ?? (variablesClasse = Tiroir.tiroirClass._Nom_dans_(Groupe?.Nom, null)); }
            set { variablesClasse = value; }
        }

        /// <summary>
        /// The pages of the class, a Feuille each.
        /// </summary>
        public System.Collections.Generic.List<Feuille> Pages()
        {
            return pages;
        }

        /// <summary>
        /// The rubric of that name of the class.
        /// </summary>
        public Rubrique FonctionDeNom_(string nomRub)
        {
            return Groupe?.FonctionDeNom_(nomRub);
        }

        public Tiroir TrouverVariableDeNom_(string nomVariable)
        {
            return Variables.TrouverVariableDeNom_(nomVariable);
        }

        public void XmlOn_(XMLGenerator gen)
        {
            Variables.XmlOn_(gen);
        }
    }

    public class ClasseClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new Classe();
        }
    }
}
