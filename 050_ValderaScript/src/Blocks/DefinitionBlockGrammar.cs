/*
 * Grammar for definition block text. Each statement is an import, a formula or a function,
 * optionally marked const, and each parameter is written as name : type. Each signature's delegate
 * builds one node, and the final signature gathers the children into a DefinitionBlock named after
 * the compilation source, adding functions and imports and dropping any other node. Parameters
 * receive their position as Index.
 */
using System.Globalization;
using System;

using Valdera.Script.Compiler;
using Valdera.Script.Expressions;
using Valdera.Script.Parser;


namespace Valdera.Script.Blocks
{
    class DefinitionBlockGrammar : ExpressionGrammar
    {
        public DefinitionBlockGrammar(string name, CultureInfo culture)
            : base(name, culture)
        {
        }

        protected override void Finish()
        {
            // The six statement forms share one signature group. _compileDefinitionBlock is
            // registered as the final signature that builds the block.
            AddSignatureGroup(new SignatureGroup(new[]
                                                 {
                                                     AddSignature("importer  _", _compileImport),
                                                     AddSignature("const  _  :=  _", _compileConstantFormula),
                                                     AddSignature("_  :=  _", _compileFormula),
                                                     AddSignature("_(_)  :=  _", _compileFunction),
                                                     AddSignature("const  _(_)  :=  _", _compileConstantFunction),
                                                     AddSignature("_  :  _", _compileParameter)
                                                 }));

            AddFinalSignature(_compileDefinitionBlock);
        }

        private CompileNode _compileImport(CompilationContext context, ParseNode parseNode)
        {
            // The first child's value is used as the imported block name. It is not checked here,
            // because the compiler resolves it when building ImportedBlocks.
            var blockName = (string)parseNode.ChildNodes[0].Value;
            return new ImportDirective(parseNode, blockName);
        }

        private CompileNode _compileFormula(CompilationContext context, ParseNode parseNode)
        {
            return _compileNewFormula(context, parseNode, false /* isConstant */);
        }

        private CompileNode _compileConstantFormula(CompilationContext context, ParseNode parseNode)
        {
            return _compileNewFormula(context, parseNode, true /* isConstant */);
        }

        /// <summary>
        /// The left side goes through _compileMember. When it yields no arguments, the result is a
        /// parameterless definition, which the compiler expands as an alias. Example: "rate := 0.2"
        /// gives the name "rate" and an empty parameter array.
        /// </summary>
        private CompileNode _compileNewFormula(CompilationContext context, ParseNode parseNode, bool isConstant)
        {
            var memberNode = parseNode.ChildNodes[0];

            string name;
            Expression[] arguments;

            _compileMember(context, memberNode, out name, out arguments);

            if (arguments == null) arguments = Expression.EmptyArray;

            // Each argument is cast to ParameterDeclaration, so the left side may contain only
            // parameter declarations.
            for (int i = 0; i < arguments.Length; i++)
            {
                ((ParameterDeclaration)arguments[i]).Index = i;
            }

            var body = CompileChild(context, parseNode, 1);

            return new FunctionDefinition(parseNode, name, arguments, body, isConstant);
        }

        private CompileNode _compileFunction(CompilationContext context, ParseNode parseNode)
        {
            return _compileNewFunction(context, parseNode, false);
        }

        private CompileNode _compileConstantFunction(CompilationContext context, ParseNode parseNode)
        {
            return _compileNewFunction(context, parseNode, true);
        }

        private CompileNode _compileNewFunction(CompilationContext context, ParseNode parseNode, bool isConstant)
        {
            var name = (string)parseNode.ChildNodes[0].Value;
            // The parameters come from child 1 and the body from child 2. Example: in f(a : x, b :
            // y) := ..., a gets Index 0 and b gets Index 1.
            var parameters = CompileChildren(context, parseNode, 1);

            for (int i = 0; i < parameters.Length; i++)
            {
                ((ParameterDeclaration)parameters[i]).Index = i;
            }

            var body = CompileChild(context, parseNode, 2);

            return new FunctionDefinition(parseNode, name, parameters, body, isConstant);
        }

        /// <summary>
        /// Builds a parameter from "name : type", and the type part is compiled as an ordinary
        /// child expression.
        /// </summary>
        protected CompileNode _compileParameter(CompilationContext context, ParseNode parseNode)
        {
            var name = (string)parseNode.ChildNodes[0].Value;
            var typeExpr = CompileChild(context, parseNode, 1);

            return new ParameterDeclaration(parseNode, name, typeExpr, null);
        }

        /// <summary>
        /// The block's name is context.SourceName rather than anything in the text. Children
        /// without a signature are skipped.
        /// </summary>
        private CompileNode _compileDefinitionBlock(CompilationContext context, ParseNode parseNode)
        {
            var block = new DefinitionBlock(context.SourceName);

            foreach(var node in parseNode.ChildNodes)
            {
                if (node.Signature != null)
                {
                    // A duplicate function name throws from AddFunction and aborts the whole
                    // block.
                    var compiled = (Expression)(node.Signature.CompileDelegate(context, node));

                    if (compiled is FunctionDefinition function)
                    {
                        block.AddFunction(function);
                    }
                    else
                    {
                        if (compiled is ImportDirective imp)
                        {
                            block.AddImport(imp);
                        }
                    }
                }
            }
            return block;
        }
    }
}
