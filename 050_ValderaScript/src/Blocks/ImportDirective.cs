/*
 * Statement node for an import inside a definition block, carrying only the name of the imported
 * block. The grammar creates it, DefinitionBlock keeps it in Imports, and DefinitionBlockCompiler
 * reads BlockName when building the imported block list. That compiler also reports import errors
 * against this node's parse node.
 */
using System;

using Valdera.Script.Parser;
using Valdera.Script.Compiler;
using Valdera.Script.Expressions;


namespace Valdera.Script.Blocks
{
    class ImportDirective : Expression
    {
        internal ImportDirective(ParseNode parseNode, string blockName)
            : base(parseNode)
        {
            BlockName = blockName;
        }

        internal string BlockName { get; }

        public override TypeDescriptor Type => throw new Exception("The method or operation is not implemented.");

        public override object GetValue(EvaluationContext context)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override Expression CompileType(TypeCompiler compiler)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        protected internal override bool IsConstant => false;
    }
}
