using System;
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.IO;

namespace Sage.Expert.Kernel.Interpreteur
{
    /// <summary>
    /// Runs the formulas: a compiled formula runs its body on the interpreter's value stack; a
    /// formula not compiled is reported on the error stream and gives no value. While it runs,
    /// the interpreter is the current one of its thread.
    /// </summary>
    public class InterpreteGOO : Coala, IDisposable
    {
        public static InterpreteGOOClass interpreteGOOClass = new InterpreteGOOClass();

        private InterpreteGOO precedent;
        private ValueStack.TypeVal dernierResultat;

        public override CoalaClass ThisClass
        {
            get { return interpreteGOOClass; }
        }

        public ValueStack StackValues { get; } = new ValueStack();

        public ContexteExecution Contexte { get; private set; }

        internal void Entrer()
        {
            precedent = interpreteGOOClass._TheInterpreter();
            interpreteGOOClass.Courant = this;
        }

        public void Interprete_in_resultatDans_on_(FormuleGOO formule, ContexteExecution contexte, out ValueStack.TypeVal resultat, CoalaWriteStream sortie)
        {
            Interprete_in_arguments_types_resultatDans_on_(formule, contexte, new ValueStack(), out resultat, sortie);
        }

        public void Interprete_in_arguments_types_resultatDans_on_(FormuleGOO formule, ContexteExecution contexte, ValueStack arguments, out ValueStack.TypeVal resultat, CoalaWriteStream sortie)
        {
            resultat = new ValueStack.TypeVal { Type = ValueStack.TypeVal.Nil };
            if (formule == null)
                return;
            if (formule.Corps == null)
            {
                ErrorHelper.Erreur.NextPutAll_("Formule non compilée : ");
                ErrorHelper.Erreur.NextPutAll_(formule.Code ?? string.Empty);
                return;
            }
            ContexteExecution avant = Contexte;
            Contexte = contexte;
            try
            {
                resultat = formule.Corps(contexte, arguments, sortie);
            }
            finally
            {
                Contexte = avant;
            }
            dernierResultat = resultat;
        }

        /// <summary>
        /// Runs a formula inside the running one, in its context.
        /// </summary>
        public void CallFormule_(FormuleGOO formule)
        {
            Interprete_in_resultatDans_on_(formule, Contexte, out dernierResultat, null);
        }

        /// <summary>
        /// Writes the last result on the stream.
        /// </summary>
        public void ResultatOn_dans_(CoalaWriteStream ws)
        {
            if (dernierResultat.Type != ValueStack.TypeVal.Nil)
                ws.PrintOn_type_(dernierResultat.Value, dernierResultat.Type);
        }

        public void ProfilePreCall_fromRubrique_(string nom, Rubrique rub)
        {
            CoalaProfiler.coalaProfilerClass._TheProfiler()?.StartMethod_fromClass_(nom, rub.ClassName());
        }

        public void ProfilePostCall()
        {
            CoalaProfiler.coalaProfilerClass._TheProfiler()?.EndMethod();
        }

        public void Dispose()
        {
            if (interpreteGOOClass._TheInterpreter() == this)
                interpreteGOOClass.Courant = precedent;
        }
    }

    public class InterpreteGOOClass : CoalaClass
    {
        [ThreadStatic]
        private static InterpreteGOO courant;

        internal InterpreteGOO Courant
        {
            get { return courant; }
            set { courant = value; }
        }

        /// <summary>
        /// The interpreter running on this thread, null when none.
        /// </summary>
        public InterpreteGOO _TheInterpreter()
        {
            return courant;
        }

        /// <summary>
        /// A new interpreter, current until disposed.
        /// </summary>
        public override object NewInstance()
        {
            InterpreteGOO interprete = new InterpreteGOO();
            interprete.Entrer();
            return interprete;
        }

        public InterpreteGOO _NextInterprete()
        {
            return (InterpreteGOO)NewInstance();
        }

        public void _LastFunctionCalled_(string nom)
        {
            GlobalContext.LastFunctionCalled = nom;
        }
    }
}
