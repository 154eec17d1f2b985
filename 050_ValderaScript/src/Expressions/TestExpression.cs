/*
 * Chooses among cases like a multi-way conditional: each case has an optional condition and a
 * value, and the first case whose condition is absent or true supplies the result. Compilation
 * coerces conditions to boolean, compiles the values, and takes the node's type from the types the
 * values have in common.
 */
using System;

using Valdera.Script.Helpers;
using Valdera.Script.Compiler;
using Valdera.Script.Parser;
namespace Valdera.Script.Expressions
{
    internal class TestExpression : Expression
    {
        private readonly TestCase[] _cases;
        internal TestExpression(ParseNode parseNode, TestCase[] cases, TypeDescriptor type)
          : base(parseNode)
        {
            _cases = cases;
            Type = type;
        }
        public override TypeDescriptor Type { get; }
        public override Expression CompileType(TypeCompiler typeCompiler)
        {
            var condition = new Expression[_cases.Length];
            var value = new Expression[_cases.Length];
            for (int i = 0; i < _cases.Length; i++)
            {
                if (_cases[i].Condition != null)
                {
                    condition[i] = _cases[i].Condition.CompileType(typeCompiler);
                    // If any condition or value cannot be typed, the whole node is returned
                    // unchanged.
                    if (condition[i].Type == null)
                        return this;
                    condition[i] = typeCompiler.MakeBooleanArg(condition[i]);
                }
                value[i] = _cases[i].Value.CompileType(typeCompiler);
                if (value[i].Type == null)
                    return this;
            }
            var type = typeCompiler.MakeCompatibleTypes(value);
            var c = new TestCase[_cases.Length];
            for (int i = 0; i < _cases.Length; i++)
                c[i] = new TestCase(condition[i], value[i]);
            return new TestExpression(ParseNode, c, type);
        }
        public override object GetValue(EvaluationContext context)
        {
            // Cases are tried in order and stop at the first match, so a case with no condition
            // acts as a default and hides every case after it.
            foreach (var c in _cases)
                if (c.Condition == null || (bool)c.Condition.GetValue(context))
                    return c.Value.GetValue(context);
            // When no condition is true and there is no default case, evaluation throws.
            throw EvaluationException(context, "no matching condition found");
        }
        internal override void ClearDebugInformations()
        {
            base.ClearDebugInformations();
            foreach (var c in _cases)
                c.ClearDebugInformations();
        }
        protected internal override bool IsConstant => false;
    }
    /// <summary>
    /// Pairs an optional condition with its value; a null Condition makes the case always match.
    /// </summary>
    internal class TestCase : CompileNode
    {
        internal readonly Expression Condition;
        internal readonly Expression Value;
        internal TestCase(Expression condition, Expression val)
        {
            Condition = condition;
            Value = val;
        }
        internal override void ClearDebugInformations()
        {
            base.ClearDebugInformations();
            Condition?.ClearDebugInformations();
            Value?.ClearDebugInformations();
        }
        protected internal override bool IsConstant => false;
    }
}
