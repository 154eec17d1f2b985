/*
 * Calls a method on an evaluated target with evaluated arguments, through the evaluation delegate
 * given at construction; compilation is handed to TypeCompiler.CompileMethodCallExpression. When a
 * configuration switch is on, results are memoized in the evaluation scope under a key of method
 * name, target value and argument values. Any failure during evaluation, including one in the
 * target or the arguments, is rethrown as an evaluation exception naming the method.
 */
using System;

using Sage.Common.Tools.Configuration;

using Valdera.Script.Compiler;
using Valdera.Script.Helpers;
using Valdera.Script.Parser;

namespace Valdera.Script.Expressions
{
    /// <summary>
    /// Represents a method call expression.
    /// </summary>
    public class MethodCallExpression : Expression
    {
        private readonly MethodEvalDelegate _eval; // Wrapper delegate to call the method.
        /// <summary>
        /// Read once from configuration when the type initializes, with false as the default, so
        /// later changes to the setting are not seen by this field.
        /// </summary>
        private static readonly bool _useCache = SctConfiguration.GetBooleanValue("ScriptEngine.Cache.Method.Enabled", false);
        internal MethodCallExpression(ParseNode parseNode, Expression target, string methodName, Expression[] args, TypeDescriptor type, MethodEvalDelegate eval)
            : base(parseNode)
        {
            Target = target;
            MethodName = methodName;
            Args = args;
            Type = type;
            _eval = eval;
        }

        public override TypeDescriptor Type { get; }

        /// <summary>
        /// Gets the expression that evaluate to target object.
        /// </summary>
        public Expression Target { get; }

        /// <summary>
        /// Gets the name of the method.
        /// </summary>
        public string MethodName { get; }

        /// <summary>
        /// Gets method arguments.
        /// </summary>
        public Expression[] Args { get; }

        public override Expression CompileType(TypeCompiler typeCompiler)
        {
            // Note: for generic method calls the actual method is resolved in TypeCompiler.ResolveMethod(). Because
            // resolve is performed at that point.
            return typeCompiler.CompileMethodCallExpression(this);
        }

        private object[] _evalArgs(EvaluationContext context)
        {
            object[] result = new object[Args.Length];
            // Arguments are evaluated left to right into a fresh array, one value per argument
            // expression.
            for (int i = 0; i < Args.Length; i++)
                result[i] = Args[i].GetValue(context);
            return result;
        }

        public override object GetValue(EvaluationContext context)
        {
            try 
            {
                // A null Target gives a null target value, which the delegate receives as is.
                object target = Target?.GetValue(context);
                object[] args = _evalArgs(context);

                ScriptPerfMonitor.IncrementMethodCallsCount();

                if (_useCache)
                {
                    // The key covers the method name, the target value and the argument values, so
                    // the same method on equal targets with equal arguments shares one cached
                    // result.
                    CacheKey key = new MethodCacheKey(this, target, args);
                    object result;

                    if (EvaluationScope.TryToGetCachedResult(key, out result))
                    {
                        ScriptPerfMonitor.IncrementCacheMethodHitCount();
                        return result;
                    }

                    //
                    // Evaluate the method body.
                    //

                    using (EvaluationScope scope = EvaluationScope.PushValues(new object[0]))
                        result = _eval(target, args);

                    //
                    // Store computed value in cache
                    //

                    EvaluationScope.SetCachedResult(key, result);

                    return result;
                }

                return _eval(target, args);
            }
            catch (Exception e)
            {
                // Exceptions from the target, the arguments, the cache or the call itself are all
                // wrapped here, with the original kept as the inner exception.
                throw EvaluationException(context, string.Format(ParserStrings.MethodCallFailed, MethodName), e);
            }
        }

        internal override void ClearDebugInformations()
        {
            base.ClearDebugInformations();
            Target?.ClearDebugInformations();
            foreach (var arg in Args)
                arg.ClearDebugInformations();
        }

        protected internal override bool IsConstant => false;

        #region class MethodCacheKey
        private class MethodCacheKey : CacheKey
        {
            private readonly object _targetValue;
            private readonly string _methodName;

            internal MethodCacheKey(MethodCallExpression methodCall, object targetValue, object[] paramValues)
                : base(paramValues)
            {
                _methodName = methodCall.MethodName;
                _targetValue = targetValue;
            }

            /// <summary>
            /// The hash is the sum of the argument hash, the method-name hash and, when present,
            /// the target hash; a null target adds nothing. Sums that overflow wrap around, which
            /// still yields a usable hash.
            /// </summary>
            public override int GetHashCode()
            {
                int code = base.GetHashCode();

                code += _methodName.GetHashCode();

                if (_targetValue != null)
                    code += _targetValue.GetHashCode();

                return code;
            }

            public override bool Equals(Object obj)
            {
                // Argument values are compared first, then the key type, then the method name and
                // then the target.
                if (!base.Equals(obj)) // parameters
                    return false;

                if (!(obj is MethodCacheKey other))
                    return false;

                // method name
                if (_methodName != other._methodName)
                    return false;

                // target
                if (!AreObjectEquals(_targetValue, other._targetValue))
                    return false;

                return true;
            }
        }
        #endregion
    }
}
