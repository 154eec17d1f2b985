/*
 * A type literal whose value is its TypeDescriptor. Unlike the other nodes, it sets its own type
 * during compilation and returns itself, so its type stays null until CompileType has run.
 */
using System;

using Valdera.Script.Compiler;
using Valdera.Script.Parser;
namespace Valdera.Script.Expressions
{
    internal class TypeExpression : Expression
    {
        private TypeDescriptor _type;
        internal TypeExpression(ParseNode parseNode, TypeDescriptor val)
          : base(parseNode)
        {
            TypeValue = val;
        }
        public override TypeDescriptor Type => _type;
        internal TypeDescriptor TypeValue { get; }
        public override Expression CompileType(TypeCompiler typeCompiler)
        {
            _type = typeCompiler.MakeType(typeof(TypeDescriptor));
            return this;
        }
        public override object GetValue(EvaluationContext context)
        {
            return TypeValue;
        }
        protected internal override bool IsConstant => false;
    }
}
