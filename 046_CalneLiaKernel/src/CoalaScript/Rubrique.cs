using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;
using Sage.Expert.Kernel.Interpreteur;

namespace CalneLia.Kernel.CoalaScript
{
    /// <summary>
    /// A rubric of a class: a named formula; a virtual one is run by the C# class of the object
    /// rather than by its formula.
    /// </summary>
    public class Rubrique : ObjetLangageGOO
    {
        public static RubriqueClass rubriqueClass = new RubriqueClass();

        public override CoalaClass ThisClass
        {
            get { return rubriqueClass; }
        }

        public override string Nom { get; set; }

        public FormuleGOO Formule { get; set; }

        public bool Virtuelle { get; set; }

        /// <summary>
        /// Name of the class the rubric is written in.
        /// </summary>
        public string NomClasse { get; set; }

        public string ClassName()
        {
            return NomClasse;
        }

        public bool EstCompilee()
        {
            return Formule != null && Formule.Corps != null;
        }

        /// <summary>
        /// Runs the formula in the context, for its effects.
        /// </summary>
        public void CalculerDans_avec_(ContexteExecution contexte, InterpreteGOO interprete)
        {
            interprete.Interprete_in_resultatDans_on_(Formule, contexte, out ValueStack.TypeVal resultat, null);
        }
    }

    public class RubriqueClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new Rubrique();
        }
    }
}
