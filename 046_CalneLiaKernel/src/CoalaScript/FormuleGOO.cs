using System;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.CoalaScript
{
    /// <summary>
    /// A formula of the language: its source code, the types of its arguments and, once
    /// compiled, its body, which runs in a context on the interpreter's value stack.
    /// </summary>
    public class FormuleGOO : ObjetLangageGOO
    {
        public static FormuleGOOClass formuleGOOClass = new FormuleGOOClass();

        private readonly CoalaCollection typesArguments = new CoalaCollection();

        public override CoalaClass ThisClass
        {
            get { return formuleGOOClass; }
        }

        public override string Code { get; set; }

        /// <summary>
        /// Set while the formula runs, so a formula calling itself is told apart.
        /// </summary>
        public bool EnExecution { get; set; }

        /// <summary>
        /// The compiled body: given the context, the arguments and the output stream, it answers
        /// its result; null while the formula is not compiled.
        /// </summary>
        public Func<ContexteExecution, ValueStack, CoalaWriteStream, ValueStack.TypeVal> Corps { get; set; }

        public CoalaCollection TypesArguments
        {
            get { return typesArguments; }
        }

        /// <summary>
        /// Adds the type codes of the arguments to the list.
        /// </summary>
        public void TypesArgumentsDans_(CoalaCollection types)
        {
            types.AddRange(typesArguments);
        }
    }

    public class FormuleGOOClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new FormuleGOO();
        }
    }
}
