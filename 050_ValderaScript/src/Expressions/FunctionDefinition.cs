/*
 * Holds a named script function or alias: its parameter declarations, its body expression and a
 * member description. Definition.CompileType marks the definition as compiling and then calls
 * CompileDefinition. CompileDefinition replaces Parameters and Body with their compiled forms and
 * numbers the parameters. It records failures as diagnoses when a compilation result exists, and
 * it warns when a function could be constant but is not declared so.
 */
using System;


using Valdera.Script.Compiler;
using Valdera.Script.Helpers;
using Valdera.Script.Interface;
using Valdera.Script.Parser;

namespace Valdera.Script.Expressions
{
    /// <summary>
    /// Represents a function definition.
    /// </summary>
    public class FunctionDefinition : Definition
    {
        internal FunctionDefinition(ParseNode parseNode, string name, Expression[] parameters, 
                                    Expression body, bool isConstant)
            : base(parseNode, name)
        {
            Parameters = parameters;
            Body = body;
            // A definition with at least one parameter is described as a function; one with none
            // is described as an alias.
            MemberDefinition = new MemberDefinition(name, parseNode.FirstToken.Begin, parseNode.Token.End,
                                                    (parameters.Length > 0) ? MemberDefinition.MemberType.Function
                                                                            : MemberDefinition.MemberType.Alias);
            IsConstant = isConstant;
        }

        protected internal override bool IsConstant { get; }

        /// <summary>
        /// True only when the body and every parameter node report constant; it is used only for
        /// the warning at the end of compilation.
        /// </summary>
        private bool _shouldBeConstant()
        {
            if (!Body.IsConstant)
                return false;

            foreach (var parameter in Parameters)
                if (!parameter.IsConstant)
                    return false;

            return true;
        }

        public MemberDefinition MemberDefinition { get; }


        public Expression[] Parameters { get;  private set; }
        
        public Expression Body { get; private set; }
        
        #region Compilation
        
        protected override void CompileDefinition(TypeCompiler compiler)
        {
            try
            {
                var parameters = compiler.CompileExpressions(Parameters);
                // A null result leaves Parameters and Body uncompiled and also skips the constant
                // warning below, since the return exits the method.
                if (parameters == null)
                    return;
                Parameters = parameters;
                using (CompilationScope scope = compiler.CreateScope())
                {
                    int paramIndex = 0;
                    foreach (ParameterDeclaration pd in Parameters)
                    {
                        scope.AddDeclaration(pd.Name, pd);
                        // Indexes run 0, 1, 2 in declaration order. ParameterExpression reads
                        // argument values by this index from the scope that FunctionCallExpression
                        // pushes with the arguments in the same order.
                        pd.Index = paramIndex++;
                    }

                    Body = Body.CompileType(compiler);
                }
            }
            catch (Exception e)
            {
                // Without a compilation result there is nowhere to record a diagnosis, so the
                // exception propagates.
                if (compiler.CompilationContext.Result == null)
                    throw;
                // When the result already has parse errors, this failure is not added. Otherwise a
                // compilation exception contributes its own details, and any other exception
                // becomes an error diagnosis at this node.
                if (!compiler.CompilationContext.Result.HasParseErrors)
                {
                    CompilationException compilationException = e as CompilationException;
                    compiler.CompilationContext.Result.Diagnoses.Add(compilationException != null
                                                                         ? compilationException.Details
                                                                         : new Diagnosis(Severity.Error, e.ToString(),
                                                                                         ParseNode));
                }
            }
            if (compiler.CompilationContext.Result != null)
                if (_shouldBeConstant() && !IsConstant)
                    compiler.CompilationContext.Result.Diagnoses.Add(new Diagnosis(Severity.Warning,
                                                                                    string.Format(ParserStrings
                                                                                                      .FunctionShouldBeConstant,
                                                                                                  Name),
                                                                                    ParseNode));
                
        }

        public override TypeDescriptor Type 
        {
            get { throw new Exception("The method or operation is not implemented.");}
        }

        /// <summary>
        /// Evaluating a definition yields the definition object itself, not a call result.
        /// </summary>
        public override object GetValue(EvaluationContext context)
        {
            return this;
        }
        #endregion

        internal override void ClearDebugInformations()
        {
            base.ClearDebugInformations();
            Body?.ClearDebugInformations();
            MemberDefinition?.ClearDebugInformations();
            if (Parameters != null)
                foreach (Expression param in Parameters)
                    param.ClearDebugInformations();
        }
    }
}
