/*
 * Compiles and evaluates the unary operators not, plus, minus and is-empty. Compilation types the
 * operand, coerces it to the kind the operator needs, and picks an evaluation delegate for its
 * type. Run time then only evaluates the operand and applies that delegate. Plus needs no delegate
 * and returns the coerced operand itself.
 */
using System;
using System.Collections;

using Valdera.Script.Helpers;
using Valdera.Script.Compiler;
using Valdera.Script.Parser;
namespace Valdera.Script.Expressions
{
    public sealed class UnaryExpression : Expression
    {
        internal UnaryExpression(ParseNode parseNode, Expression arg, UnaryOperator op, TypeDescriptor type, UnaryEvalDelegate eval)
                  : base(parseNode)
        {
            Arg = arg;
            Operator = op;
            Type = type;
            _eval = eval;
        }
        public Expression Arg { get; }
        public UnaryOperator Operator { get; }
        public override TypeDescriptor Type { get; }
        public override Expression CompileType(TypeCompiler typeCompiler)
        {
            var arg = Arg.CompileType(typeCompiler);
            // An operand that cannot be typed yet leaves the node unchanged.
            if (arg.Type == null)
                return this;
            switch (Operator)
            {
                case UnaryOperator.Not:
                    return _compileUnaryNot(typeCompiler, arg);
                case UnaryOperator.Plus:
                    return _compileUnaryPlus(typeCompiler, arg);
                case UnaryOperator.Minus:
                    return _compileUnaryMinus(typeCompiler, arg);
                case UnaryOperator.IsEmpty:
                    return _compileIsEmpty(typeCompiler, arg);
            }
            // Any operator other than the four handled above throws a compilation error.
            throw CompilationException(string.Format(ParserStrings.InvalidUnaryOperator, Operator));
        }
        private Expression _compileUnaryNot(TypeCompiler typeCompiler, Expression arg)
        {
            arg = typeCompiler.MakeBooleanArg(arg);
            return new UnaryExpression(ParseNode, arg, UnaryOperator.Not, arg.Type, delegate (object val) { return !(bool)val; });
        }
        private Expression _compileUnaryPlus(TypeCompiler typeCompiler, Expression arg)
        {
            arg = typeCompiler.MakeAdditiveArg(arg);
            // Unary plus changes nothing, so the coerced operand replaces the node rather than
            // being wrapped.
            return arg;
        }
        private Expression _compileUnaryMinus(TypeCompiler typeCompiler, Expression arg)
        {
            arg = typeCompiler.MakeAdditiveArg(arg);
            return new UnaryExpression(ParseNode, arg, UnaryOperator.Minus, arg.Type,
              _unaryMinusDelegate(arg));
        }
        /// <summary>
        /// The delegate is chosen from the operand's compiled type, so each one unboxes to exactly
        /// that type; any other type is rejected at compile time.
        /// </summary>
        private UnaryEvalDelegate _unaryMinusDelegate(Expression arg)
        {
            if (arg.Type.Type == typeof(long))
            {
                return delegate (object val) { return -(long)val; };
            }
            if (arg.Type.Type == typeof(decimal))
            {
                return delegate (object val) { return -(decimal)val; };
            }
            if (arg.Type.Type == typeof(double))
            {
                return delegate (object val) { return -(double)val; };
            }
            if (arg.Type.Type == typeof(TimeSpan))
            {
                // Going through a nullable lets a null TimeSpan negate to null instead of failing
                // to unbox.
                return delegate (object val) { return ((TimeSpan?)val)?.Negate(); };
            }
            throw arg.CompilationException(string.Format(ParserStrings.InvalidTypeForUnaryMinus, arg.Type));
        }
        private Expression _compileIsEmpty(TypeCompiler typeCompiler, Expression arg)
        {
            UnaryEvalDelegate del;
            // Strings, arrays and collections count as empty when null or of length or count 0;
            // any other value is empty only when null.
            if (arg.Type.Type == typeof(string))
            {
                del = delegate (object val) { return val == null || ((string)val).Length == 0; };
            }
            else if (arg.Type.Type.IsArray)
            {
                // The cast to Array accepts arrays of any element type.
                del = delegate (object val) { return val == null || ((Array)val).Length == 0; };
            }
            else if (typeof(ICollection).IsAssignableFrom(arg.Type.Type))
            {
                del = delegate (object val) { return val == null || ((ICollection)val).Count == 0; };
            }
            else
            {
                del = delegate (object val) { return val == null; };
            }
            return new UnaryExpression(
              ParseNode, arg, UnaryOperator.IsEmpty, BasicTypeDescriptor.Boolean, del);
        }
        public override object GetValue(EvaluationContext context)
        {
            object val = Arg.GetValue(context);
            return _eval(val);
        }
        internal override void ClearDebugInformations()
        {
            base.ClearDebugInformations();
            Arg?.ClearDebugInformations();
        }
        /// <summary>
        /// Constant exactly when the operand is constant, since each delegate depends only on the
        /// operand's value.
        /// </summary>
        protected internal override bool IsConstant => Arg.IsConstant;
        private readonly UnaryEvalDelegate _eval;
    }
}
