/*
 * Expression node that applies unary plus, minus or logical not to one argument. The result domain
 * is computed once in the constructor. Plus and minus check the argument as numeric and keep its
 * domain, while not checks it as boolean and yields the default boolean domain. Any other operator
 * code raises an internal error, so such a node cannot be built. GetValue evaluates the argument
 * and applies the operator, and ToSql wraps the argument's SQL text. The same three cases appear
 * in CalcDomain, GetValue and ToSql, so a new operator needs all three.
 */
namespace Valdera.Kernel.Expressions
{
    using System
;
    using System.Collections.Generic
;
    using Valdera.Kernel.Core
;
    using Valdera.Kernel.Expressions
;
    using Valdera.Kernel.Meta
;
    using Valdera.Kernel.Sql
;

    // ______________________________________________________________________________________________
    public sealed class UbiUnaryExpression : UbiExpression
    // ==============================================================================================
    {
        
        #region Public API

        public UbiUnaryExpression(UbiOperator op, UbiExpression arg) 
        // ------------------------------------------------------------------------------------------
        {
            Operator = op;
            Arg = arg;
            // Must come after Operator and Arg are set, because CalcDomain reads both and
            // dereferences Arg.Domain.
            _domain = CalcDomain();
        }

        public UbiExpression Arg
        // ------------------------------------------------------------------------------------------
        {
            get;
        }

        public UbiOperator Operator
        // ------------------------------------------------------------------------------------------
        {
            get;
        }

        internal override IEnumerable<UbiExpression> GetSubExpressions()
        // ------------------------------------------------------------------------------------------
        {
            if (Arg != null)
            {
                yield return Arg;
            }
        }

        #endregion

        #region "implementation d'UbiExpression"

        // UbiExpression
        public override UbiDomain Domain
        // ------------------------------------------------------------------------------------------
            => _domain;

        // UbiExpression
        public override UbiDomain ThisDomain
        // ------------------------------------------------------------------------------------------
            => Arg.ThisDomain;

        // UbiExpression
        public override string Format(bool exact)
        // ------------------------------------------------------------------------------------------
        {
            var arg = Arg.Format(exact);
            // Always parenthesized, giving "(<operator> x)" for an argument that formats as "x",
            // so nesting stays unambiguous.
            return "(" + Operator + " " + arg + ")"; 
        }

        // Ubi Meta Layer
        protected internal override object GetValue(SbfContext context, object thisObj)
        // ------------------------------------------------------------------------------------------
        {
            // The argument is evaluated first for every operator.
            object            arg   = Arg.GetValue(context, thisObj);
            switch (Operator.Code) {
                // Plus returns the argument value unchanged, with no conversion.
                case UbiOperator.Plus:  return arg;
                // Negation is left to the result domain, which for minus is the argument's own
                // domain.
                case UbiOperator.Minus: return _domain.EvalUnary(Operator, arg);
                // The value is unboxed as a boolean, inverted and boxed again.
                case UbiOperator.Not:   return UbiBoolean.Box(!UbiBoolean.Unbox(arg));
            }
       
            throw UbiCore.InternalError("Invalid op: " + Operator);
        }

        // UbiExpression
        public override bool PropagateOperation(UbiOperation operation, UbiOperationParameter parameter)
        // ------------------------------------------------------------------------------------------
            => operation.ApplyTo(Arg, parameter);

        #endregion

        #region "overhroad de UbiExpression"
        // UbiExpression
        public override string ToSql(SbfSqlEvaluator sqlEvaluator)
        // ------------------------------------------------------------------------------------------
        {
            SbfQueryContext   ctx   = sqlEvaluator.QueryContext;
            SbfSqlDialect     dialect = sqlEvaluator.CnxInfo.Dialect;
            string            arg   = Arg.ToSql(sqlEvaluator);
            // A null from the argument means it has no SQL form, and that null is passed up
            // unchanged.
            if (arg == null) {
                 return null;
            }

            switch (Operator.Code) {
                case UbiOperator.Plus:  return arg;
                // The parentheses keep precedence, so "a - b" becomes "-(a - b)".
                case UbiOperator.Minus: return "-(" + arg + ")";
                // The parentheses give the same protection for NOT, for example "NOT (a = 1)".
                case UbiOperator.Not:   return "NOT (" + arg + ")";
            }

            throw UbiCore.InternalError("Invalid op: " + Operator);
        }
        #endregion

        #region "Implementation"
       
        
        private UbiDomain CalcDomain()
        // ------------------------------------------------------------------------------------------
        {
            // The argument's type code is passed to the check for the chosen operator.
            var    argType    = Arg.Domain.TypeCode;
            switch (Operator.Code) {
                case UbiOperator.Plus:  
                case UbiOperator.Minus: 
                    CheckNumeric(Arg, argType); 
                    return Arg.Domain;

				case UbiOperator.Not:   
                    CheckBoolean(Arg, argType); 
                    // The result does not depend on the argument's domain.
                    return UbiBoolean.DefaultDomain;

            }
       
            throw UbiCore.InternalError("Invalid op: " + Operator);
        }
   
        /// <summary>
        /// Set once by the constructor and returned by Domain and used by GetValue.
        /// </summary>
        private readonly UbiDomain      _domain;

        #endregion
    }
}
