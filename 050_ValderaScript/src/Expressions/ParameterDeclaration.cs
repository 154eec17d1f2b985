/*
 * Declares a function parameter by name and type expression. FunctionDefinition compiles each
 * declaration, adds it to the compilation scope by name and sets its Index, which
 * ParameterExpression uses to fetch the argument at run time.
 */
using System;
using System.Reflection;


using Valdera.Script.Compiler;
using Valdera.Script.Parser;

namespace Valdera.Script.Expressions
{
    /// <summary>
    /// Represents a generic type parameter declaration expression.
    /// </summary>
    internal class ParameterDeclaration : Expression
    {
        private readonly Expression _typeExpression;

        internal ParameterDeclaration(ParseNode parseNode, String name, Expression typeExpression, TypeDescriptor type)
            : base(parseNode)
        {
            Name = name;
            _typeExpression = typeExpression;
            Type = type;
        }

        public string Name { get; }

        /// <summary>
        /// Zero-based position among the function's parameters, assigned during FunctionDefinition
        /// compilation.
        /// </summary>
        internal int Index { get; set; }

        /// <summary>
        /// Gets the type expression value.
        /// </summary>
        internal TypeDescriptor ParameterType => ((TypeExpression)_typeExpression).TypeValue;

        public override Expression CompileType(TypeCompiler typeCompiler)
        {
            Expression typeExpr = _typeExpression.CompileType(typeCompiler);
            // Only a compiled TypeExpression is accepted, which is what lets ParameterType cast it
            // later; an untyped one leaves the declaration uncompiled.
            if (!(typeExpr is TypeExpression))
                throw CompilationException("invalid type: " + typeExpr);
            if (typeExpr.Type == null)
                return this;
            // The declaration itself is typed as ParameterInfo, while the parameter's value type
            // stays in the type expression.
            return new ParameterDeclaration(ParseNode, Name, typeExpr, typeCompiler.MakeType(typeof (ParameterInfo)));
        }

        public override TypeDescriptor Type { get; }

        public override object GetValue(EvaluationContext context)
        {
            return this;
        }

        internal override void ClearDebugInformations()
        {
            base.ClearDebugInformations();
            _typeExpression?.ClearDebugInformations();
        }

        protected internal override bool IsConstant => true;
    }
}
