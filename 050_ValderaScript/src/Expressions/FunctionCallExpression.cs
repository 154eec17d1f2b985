using System;

using Sage.Common.Tools.Configuration;

using Valdera.Script.Compiler;
using Valdera.Script.Helpers;
using Valdera.Script.Interface;
using Valdera.Script.Parser;

namespace Valdera.Script.Expressions
{
    /// <summary>
    /// Represents a function call expression.
    /// </summary>
    internal class FunctionCallExpression : Expression
    {
        private readonly FunctionDefinition _function;
        private readonly Expression[] _arguments;
        /// <summary>
        /// Read once per process from configuration; defaults to false, so this cache is off unless
        /// enabled.
        /// </summary>
        private static readonly bool _useCache = SctConfiguration.GetBooleanValue("ScriptEngine.Cache.Function.Enabled", false);
        /// <summary>
        /// Initializes a new instance of <see cref="FunctionCallExpression"/> class.
        /// And do not check for valid parameters. All call parameters are expected to be valid.
        /// </summary>
        /// <param name="parseNode">Parse node for this function call.</param>
        /// <param name="function">The definition of the function (Function name and parameters definitions).</param>
        /// <param name="arguments">Expressions which values will be bounds to function parameters when the function is called.</param>
        internal FunctionCallExpression(ParseNode parseNode, FunctionDefinition function, Expression[] arguments)
             : base(parseNode)
        {
            _function = function;
            _arguments = arguments;
        }
        
        public override TypeDescriptor Type
        {
            get
            {
                // Reading the type while the function is still compiling throws a
                // circular-reference error instead of returning an untyped body.
                _function.CheckCircularReference();
                return _function.Body.Type;
            }
        }
        protected internal override bool IsConstant
        {
            get
            {
                // Need to check it even if argument is constant, because underlying function may be not constant.
                // For example Activity.GetStatus(); is not constant, but one of argung may be literal, const_function, etc...
                if (!_function.IsConstant)
                    return false;

                return true;
            }
        }

        public override object GetValue(EvaluationContext context)
        {
            // Arguments are evaluated eagerly, in order, in the caller's scope, before the
            // function's own scope is pushed.
            object[] argVals = new object[_arguments.Length];
            object result;

            for (int i = 0; i < _arguments.Length; i++)
            {
                argVals[i] = _arguments[i].GetValue(context);
            }

            ScriptPerfMonitor.IncrementFunctionCallsCount();

            // A call made with no current scope is a top-level evaluation and is counted as one.
            if (!EvaluationScope.HasCurrentScope)
                ScriptPerfMonitor.IncrementEvaluationCount();

            //
            // Constant functions case.
            // If it has a Context specified and the function is constant, try to get its result from the function cache.
            // if the result is known, return it, else evaluate the function and store the result in the cache.
            //

            if (context != null)
                if (_function.IsConstant)
                    if (context.TryGetFunctionCachedResult(_function, argVals, out result))
                        return result;

            //
            // Normal evaluation with cache
            //

            if (_useCache)
            {
                // The key combines the function definition and argument values, so equal arguments
                // to different functions do not collide.
                CacheKey key = new FunctionCacheKey(this, argVals);

                //
                // Try to get a cached value.
                //

                if (EvaluationScope.TryToGetCachedResult(key, out result))
                {
                    ScriptPerfMonitor.IncrementCacheFunctionHitCount();
                    return result;
                }

                //
                // Evaluate the function body.
                //

                using (EvaluationScope scope = EvaluationScope.PushValues(argVals))
                    result = _function.Body.GetValue(context);

                //
                // Store computed value in cache
                //

                EvaluationScope.SetCachedResult(key, result);
            }
            else
            {
                using (EvaluationScope scope = EvaluationScope.PushValues(argVals))
                    result = _function.Body.GetValue(context);
            }

            //
            // Constant functions
            // If it has a Context specified and the function is constant, store function result in function cache.
            //
            if (context != null)
                if (_function.IsConstant)
                    context.SetFunctionCachedResult(_function, argVals, result);

            return result;
        }

        /// <summary>
        /// Arguments are checked against the declared parameters; a null result means they could
        /// not be typed yet, and the node is returned unchanged.
        /// </summary>
        public override Expression CompileType(TypeCompiler compiler)
        {
            // compile each argument
            Expression[] arguments = compiler.CompileArguments(_arguments, _function.Parameters);
            if (arguments == null)
                return this;
            return new FunctionCallExpression(ParseNode, _function, arguments);
        }

        internal override void ClearDebugInformations()
        {
            base.ClearDebugInformations();
            foreach (var arg in _arguments)
                arg.ClearDebugInformations();
            _function?.ClearDebugInformations();
        }

        #region class FunctionCacheKey
        private class FunctionCacheKey : CacheKey
        {
            private readonly FunctionDefinition _functionDef;

            internal FunctionCacheKey(FunctionCallExpression functionCall, object[] paramValues)
                : base (paramValues)
            {
                _functionDef = functionCall._function;
            }

            public override int GetHashCode()
            {
                // The hash is the sum of the argument hash and the definition's hash; an overflow
                // simply wraps around in unchecked arithmetic.
                int code = base.GetHashCode();

                code += _functionDef.GetHashCode();

                return code;
            }

            public override bool Equals(Object obj)
            {
                // The base comparison of argument values runs first; the definition must also
                // match.
                if (!base.Equals(obj)) // parameters
                    return false;

                if (!(obj is FunctionCacheKey other))
                    return false;

                // function definition
                if (!AreObjectEquals(_functionDef, other._functionDef))
                    return false;

                return true;
            }
        }

        #endregion
    }
}
