/*
 * Stands for a reference to a set of reflected members of a target, written &Target.Name. It is
 * only an intermediate node, so evaluating it always throws.
 */
using System;
using System.Reflection;


using Valdera.Script.Compiler;
using Valdera.Script.Parser;

namespace Valdera.Script.Expressions
{
    /// <summary>
    /// Represents a method name expression of the form: <c>&amp;Target.Name</c>
    /// </summary>
    internal class MethodNameExpression : Expression
    {
        private TypeDescriptor _type;

        internal MethodNameExpression(ParseNode parseNode, Expression target, MemberInfo[] members)
            : base(parseNode)
        {
            Target = target;
            Members = members;
        }
        
        /// <summary>
        /// Gets the expression that evaluate to target object.
        /// </summary>
        public Expression Target { get; }

        public MemberInfo[] Members { get; }

        public override TypeDescriptor Type => _type;

        public override Expression CompileType(TypeCompiler typeCompiler)
        {
            // Compilation changes this instance by setting its type to the MemberInfo descriptor,
            // and then returns it; before that, Type is null.
            _type = typeCompiler.MakeType(typeof(System.Reflection.MemberInfo));
            return this;
        }

        public override object GetValue(EvaluationContext context)
        {
            // The message names this node through ToString, which uses the parse node text.
            throw EvaluationException(null, string.Format(ParserStrings.CannotEvaluateIntermediateExpression, this));
        }

        internal override void ClearDebugInformations()
        {
            base.ClearDebugInformations();
            Target?.ClearDebugInformations();
        }

        protected internal override bool IsConstant => false;
    }
}
