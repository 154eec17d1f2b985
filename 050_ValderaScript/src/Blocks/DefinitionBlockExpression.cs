/*
 * Placeholder built while resolving a name that refers to a block or to a namespace prefix. It has
 * meaning only as the target of a further member access or call. Block is null for a namespace
 * prefix, and compiling or evaluating the expression alone raises an error naming the block or
 * namespace.
 */
using System;

using Valdera.Script.Compiler;
using Valdera.Script.Expressions;
using Valdera.Script.Parser;

namespace Valdera.Script.Blocks
{
    public class DefinitionBlockExpression : Expression
    {
        public DefinitionBlockExpression(ParseNode parseNode, DefinitionBlock block, string ns)
            : base(parseNode)
        {
            Block = block;
            Namespace = ns;
        }

        public DefinitionBlock Block { get; }

        public string Namespace { get; }

        public override Expression CompileType(TypeCompiler compiler)
        {
            throw CompilationException(compiler.CompilationContext, "Invalid use of block name " + (Block?.Name ?? Namespace));
        }

        public override object GetValue(EvaluationContext context)
        {
            throw EvaluationException(context, "Internal error: block expression cannot be evaluated");
        }

        public override TypeDescriptor Type => BasicTypeDescriptor.Void;

        protected internal override bool IsConstant => false;
    }
}
