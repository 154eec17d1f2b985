using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

using Valdera.Script.Blocks;
using Valdera.Script.Expressions;
using Valdera.Script.Interface;
using Valdera.Script.Parser;

namespace Valdera.Script.Compiler
{
    /// <summary>
    /// Types a parsed expression tree. Names are resolved against the declarations of the current
    /// scope, the global variables, the package roots and the members of .NET types; values read
    /// from .NET members and operands are brought to the script types (integer = Int64, decimal,
    /// float = Double).
    /// </summary>
    public class TypeCompiler
    {
        private static readonly Dictionary<Type, TypeDescriptor> _descriptors = new Dictionary<Type, TypeDescriptor>();
        /// <summary>
        /// Script number types, narrowest first; promotion picks the widest of two operands.
        /// </summary>
        private static readonly Type[] _numberTypes = { typeof(long), typeof(decimal), typeof(double) };
        private readonly Dictionary<string, TypeDescriptor> _globalVariables;
        private readonly List<string> _packageRoots;
        private ParseNode _suggestedNode;

        public TypeCompiler(Grammar grammar, CompilationContext context, CompilationOption options)
        {
            Grammar = grammar;
            CompilationContext = context;
            Options = options;
            _globalVariables = new Dictionary<string, TypeDescriptor>();
            _packageRoots = new List<string>();
            CurrentScope = new CompilationScope(this);
        }

        /// <summary>
        /// A compiler for another source: it shares the grammar, options, global variables and
        /// package roots of its parent and starts with a scope of its own.
        /// </summary>
        protected TypeCompiler(TypeCompiler parent, CompilationContext context)
        {
            Grammar = parent.Grammar;
            CompilationContext = context;
            Options = parent.Options;
            _globalVariables = parent._globalVariables;
            _packageRoots = parent._packageRoots;
            CurrentScope = new CompilationScope(this);
        }

        public Grammar Grammar { get; }

        public CompilationContext CompilationContext { get; }

        public CompilationOption Options { get; }

        internal CompilationScope CurrentScope { get; private set; }

        /// <summary>
        /// The evaluation context gives the value of the variable by its name.
        /// </summary>
        public void AddGlobalVariable(string name, Type type)
        {
            _globalVariables[name] = MakeType(type);
        }

        /// <summary>
        /// A script name equal to a root starts a namespace, e.g. "Sage" then "Sage.Paie".
        /// </summary>
        public void AddPackageRoot(string name)
        {
            _packageRoots.Add(name);
        }

        #region Scopes
        internal CompilationScope CreateScope()
        {
            return CurrentScope = new CompilationScope(this);
        }

        internal void PopScope(CompilationScope scope)
        {
            CurrentScope = scope.ParentScope;
        }
        #endregion

        #region Types
        public TypeDescriptor MakeType(Type type)
        {
            TypeDescriptor descriptor = BasicTypeDescriptor.Lookup(type);
            if (descriptor != null) return descriptor;
            lock (_descriptors)
            {
                if (!_descriptors.TryGetValue(type, out descriptor))
                    _descriptors[type] = descriptor = new ClassTypeDescriptor(type);
                return descriptor;
            }
        }

        public TypeDescriptor MakeCollectionType(TypeDescriptor elementType)
        {
            return MakeType(typeof(List<>).MakeGenericType(elementType.Type));
        }

        internal TypeDescriptor GetElementType(Expression collection)
        {
            var type = collection.Type.Type;
            if (type.IsArray) return MakeType(type.GetElementType());
            foreach (var t in new[] { type }.Concat(type.GetInterfaces()))
            {
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                    return MakeType(t.GetGenericArguments()[0]);
            }
            if (typeof(IEnumerable).IsAssignableFrom(type)) return BasicTypeDescriptor.Object;
            throw collection.CompilationException(string.Format(ParserStrings.CannotGetElementType, collection.Type));
        }

        /// <summary>
        /// The type all the values fit in. Numbers of different kinds are converted in place to the
        /// widest one; nothing fits any type; an empty array gives Object.
        /// </summary>
        internal TypeDescriptor MakeCompatibleTypes(Expression[] exps)
        {
            TypeDescriptor result = null;
            foreach (var exp in exps)
            {
                if (exp.Type == BasicTypeDescriptor.Nothing || exp.Type == result || (result != null && result.Type.IsAssignableFrom(exp.Type.Type)))
                    continue;
                if (result == null || exp.Type.Type.IsAssignableFrom(result.Type))
                    result = exp.Type;
                else if (_numberRank(result.Type) >= 0 && _numberRank(exp.Type.Type) >= 0)
                    result = MakeType(_numberTypes[Math.Max(_numberRank(result.Type), _numberRank(exp.Type.Type))]);
                else
                    result = BasicTypeDescriptor.Object;
            }
            if (result == null) return BasicTypeDescriptor.Object;
            for (var i = 0; i < exps.Length; i++)
            {
                if (_numberRank(exps[i].Type.Type) >= 0)
                    exps[i] = _convertNumber(exps[i], result.Type);
            }
            return result;
        }
        #endregion

        #region Operands
        internal Expression MakeBooleanArg(Expression arg)
        {
            if (arg.Type.Type == typeof(bool)) return arg;
            throw arg.CompilationException(string.Format(ParserStrings.BooleanTypeExpected, arg.Type));
        }

        internal Expression MakeIntegerArg(Expression arg)
        {
            if (arg.Type.Type == typeof(long)) return arg;
            throw arg.CompilationException(string.Format(ParserStrings.IntegerTypeExpected, arg.Type));
        }

        internal Expression MakeAdditiveArg(Expression arg)
        {
            if (_numberRank(arg.Type.Type) >= 0 || arg.Type.Type == typeof(TimeSpan)) return arg;
            throw arg.CompilationException(string.Format(ParserStrings.InvalidTypeForAdd, arg.Type));
        }

        /// <summary>
        /// An integer or a decimal becomes a decimal.
        /// </summary>
        internal bool PromoteDecimal(ref Expression arg)
        {
            var rank = _numberRank(arg.Type.Type);
            if (rank < 0 || rank > 1) return false;
            arg = _convertNumber(arg, typeof(decimal));
            return true;
        }

        /// <summary>
        /// Both numbers take the widest of their types, at least decimal when noInteger is set.
        /// False when one of them is not a number.
        /// </summary>
        internal bool PromoteNumericArgs(ref Expression arg1, ref Expression arg2, bool noInteger = false)
        {
            int rank1 = _numberRank(arg1.Type.Type), rank2 = _numberRank(arg2.Type.Type);
            if (rank1 < 0 || rank2 < 0) return false;
            var type = _numberTypes[Math.Max(Math.Max(rank1, rank2), noInteger ? 1 : 0)];
            arg1 = _convertNumber(arg1, type);
            arg2 = _convertNumber(arg2, type);
            return true;
        }

        /// <summary>
        /// Converts arg to type between an enumeration and an integer, or through a conversion
        /// operator of either type.
        /// </summary>
        internal bool TryExplicitCast(ref Expression arg, Type type)
        {
            var from = arg.Type.Type;
            UnaryEvalDelegate eval = null;
            if (type.IsEnum && from == typeof(long))
                eval = val => val == null ? null : Enum.ToObject(type, val);
            else if (from.IsEnum && type == typeof(long))
                eval = val => val == null ? null : Convert.ToInt64(val, CultureInfo.InvariantCulture);
            else
            {
                var op = new[] { from, type }.SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static))
                    .FirstOrDefault(m => (m.Name == "op_Implicit" || m.Name == "op_Explicit") && m.ReturnType == type
                                         && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsAssignableFrom(from));
                if (op != null)
                    eval = val => op.Invoke(null, new[] { val });
            }
            if (eval == null) return false;
            arg = new ConversionExpression(arg, MakeType(type), eval);
            return true;
        }

        private static int _numberRank(Type type) => Array.IndexOf(_numberTypes, type);

        private static bool _isNumber(Type type) => !type.IsEnum && Type.GetTypeCode(type) >= TypeCode.SByte && Type.GetTypeCode(type) <= TypeCode.Decimal;

        private static bool _isInteger(Type type) => !type.IsEnum && Type.GetTypeCode(type) >= TypeCode.SByte && Type.GetTypeCode(type) <= TypeCode.UInt64;

        private Expression _convertNumber(Expression arg, Type type)
        {
            if (arg.Type.Type == type) return arg;
            return new ConversionExpression(arg, MakeType(type), val => val == null ? null : Convert.ChangeType(val, type, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Values read from .NET members take the script types: whole numbers become integers and
        /// Single becomes float.
        /// </summary>
        private Expression _toScriptValue(Expression exp)
        {
            var type = exp.Type.Type;
            var scriptType = _isInteger(type) && type != typeof(long) ? typeof(long) : type == typeof(float) ? typeof(double) : null;
            return scriptType == null ? exp : new ConversionExpression(exp, MakeType(scriptType), val => val == null ? null : Convert.ChangeType(val, scriptType, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// A nullable member is typed by its underlying type; its value may be null.
        /// </summary>
        private TypeDescriptor _makeValueType(Type type) => MakeType(Nullable.GetUnderlyingType(type) ?? type);

        /// <summary>
        /// Gives arg as a value of type to, converted when needed, and adds the cost of the
        /// conversion to cost: 0 same type, 1 a base type or nothing, 2 a number or a collection
        /// made an array, 3 object. Null when the value does not fit.
        /// </summary>
        private Expression _convertArg(Expression arg, Type to, ref int cost)
        {
            var from = arg.Type.Type;
            var target = Nullable.GetUnderlyingType(to) ?? to;
            UnaryEvalDelegate eval = null;
            int c;
            if (from == to)
                c = 0;
            else if (from == typeof(DBNull))
                c = to.IsValueType && target == to ? -1 : 1;
            else if (to == typeof(object))
                c = 3;
            else if (to.IsAssignableFrom(from) || target == from)
                c = 1;
            else if (_isNumber(target) && _numberRank(from) >= 0 && (from == typeof(long) || !_isInteger(target)))
            {
                c = 2;
                eval = val => val == null ? null : Convert.ChangeType(val, target, CultureInfo.InvariantCulture);
            }
            else if (to.IsArray && from != typeof(string) && typeof(IEnumerable).IsAssignableFrom(from))
            {
                c = 2;
                var elementType = to.GetElementType();
                eval = val =>
                {
                    if (val == null) return null;
                    var list = new ArrayList();
                    foreach (var element in (IEnumerable)val)
                        list.Add(element == null || elementType.IsInstanceOfType(element) ? element : Convert.ChangeType(element, elementType, CultureInfo.InvariantCulture));
                    return list.ToArray(elementType);
                };
            }
            else
                c = -1;
            if (c < 0) return null;
            cost += c;
            return eval == null ? arg : new ConversionExpression(arg, MakeType(to), eval);
        }
        #endregion

        #region Compilation
        /// <summary>
        /// Null when one of the expressions cannot be typed yet.
        /// </summary>
        internal Expression[] CompileExpressions(Expression[] exps)
        {
            var result = new Expression[exps.Length];
            for (var i = 0; i < exps.Length; i++)
            {
                result[i] = exps[i].CompileType(this);
                if (result[i].Type == null) return null;
            }
            return result;
        }

        /// <summary>
        /// Compiles the arguments of a script function call and converts each to the declared type
        /// of its parameter.
        /// </summary>
        internal Expression[] CompileArguments(Expression[] args, Expression[] parameters)
        {
            var compiled = CompileExpressions(args);
            if (compiled == null) return null;
            if (compiled.Length != parameters.Length)
                throw parameters[0].CompilationException(string.Format(ParserStrings.MethodParameterMismatch, parameters.Length, compiled.Length));
            for (var i = 0; i < compiled.Length; i++)
            {
                var cost = 0;
                var parameterType = ((ParameterDeclaration)parameters[i]).ParameterType;
                compiled[i] = _convertArg(compiled[i], parameterType.Type, ref cost)
                              ?? throw compiled[i].CompilationException(string.Format(ParserStrings.ParameterMismatch, i + 1, compiled[i].Type, parameterType));
            }
            return compiled;
        }

        /// <summary>
        /// Editor suggestions for a name being typed: global variables, package roots and keywords
        /// starting with it.
        /// </summary>
        protected virtual void AddGlobalSuggestions(string name)
        {
            var suggestions = CompilationContext.Result.Suggestions;
            foreach (var variable in _globalVariables)
            {
                if (variable.Key.StartsWith(name)) suggestions.Add(Suggestion.ForGlobalVariable(variable.Key, variable.Value.DisplayName));
            }
            foreach (var root in _packageRoots)
            {
                if (root.StartsWith(name)) suggestions.Add(Suggestion.ForNamespace(root));
            }
            foreach (var keyword in Grammar.Keywords)
            {
                if (keyword.StartsWith(name)) suggestions.Add(Suggestion.ForKeyword(keyword));
            }
        }

        /// <summary>
        /// Without a target: a declaration of the scopes, a global variable or a package root.
        /// On a namespace: a type or a deeper namespace. On a type: its static members; on a value:
        /// its instance members. A method name gives a method name expression. Null when unknown.
        /// </summary>
        protected internal virtual Expression ResolveMember(Expression sourceExpression, Expression target, string memberName)
        {
            var parseNode = sourceExpression.ParseNode;
            if (target == null)
            {
                if (CompilationContext.Result != null && parseNode != null && parseNode != _suggestedNode && parseNode.Contains(CompilationContext.Result.SuggestPosition))
                {
                    _suggestedNode = parseNode;
                    AddGlobalSuggestions(memberName);
                }
                var depth = 0;
                if (CurrentScope.LookupDeclaration(memberName, ref depth) is ParameterDeclaration declaration)
                    return new ParameterExpression(parseNode, declaration, depth);
                if (_globalVariables.TryGetValue(memberName, out var variableType))
                    return new GlobalVariableExpression(parseNode, memberName, variableType);
                return _packageRoots.Contains(memberName) ? new NamespaceExpression(parseNode, memberName, this) : null;
            }

            if (target is NamespaceExpression ns)
            {
                var name = ns.Namespace + "." + memberName;
                var type = ReflectionHelper.LookupType(name);
                return type != null ? new TypeExpression(parseNode, MakeType(type)).CompileType(this) : new NamespaceExpression(parseNode, name, this);
            }

            var isStatic = target is TypeExpression;
            var targetType = isStatic ? ((TypeExpression)target).TypeValue.Type : target.Type.Type;
            MemberEvalDelegate getter = null;
            Type memberType = null;
            var property = ReflectionHelper.GetProperty(targetType, isStatic, memberName);
            if (property != null && property.GetIndexParameters().Length == 0)
            {
                getter = t => property.GetValue(t, null);
                memberType = property.PropertyType;
            }
            else if (ReflectionHelper.GetField(targetType, isStatic, memberName) is FieldInfo field)
            {
                getter = t => field.GetValue(t);
                memberType = field.FieldType;
            }
            else
            {
                var methods = ReflectionHelper.GetMethods(targetType, isStatic, memberName);
                return methods.Length > 0 ? new MethodNameExpression(parseNode, target, methods).CompileType(this) : null;
            }
            if (!isStatic && (Options & CompilationOption.SafeDereference) != 0)
            {
                var read = getter;
                getter = t => t == null ? null : read(t);
            }
            return _toScriptValue(new MemberExpression(parseNode, target, memberName, _makeValueType(memberType), getter));
        }

        /// <summary>
        /// A call on a block name is handed back to the subclass with the compiled target; other
        /// calls go to the methods of the target's type.
        /// </summary>
        internal virtual Expression CompileMethodCallExpression(MethodCallExpression expression)
        {
            var target = expression.Target?.CompileType(this);
            if (target != null && target.Type == null) return expression;
            if (target is DefinitionBlockExpression)
                return CompileMethodCallExpression(new MethodCallExpression(expression.ParseNode, target, expression.MethodName, expression.Args, null, null));
            var args = CompileExpressions(expression.Args);
            if (args == null) return expression;
            if (target == null)
                throw expression.CompilationException(string.Format(ParserStrings.CannotResolve, expression.MethodName));
            var isStatic = target is TypeExpression;
            var type = isStatic ? ((TypeExpression)target).TypeValue.Type : target.Type.Type;
            return CompileMethodCall(expression, expression.MethodName, target, args, ReflectionHelper.GetMethods(type, isStatic, expression.MethodName));
        }

        /// <summary>
        /// Picks among members the method whose parameters take the compiled arguments at the
        /// lowest conversion cost; a params array also takes the trailing arguments one by one.
        /// </summary>
        protected Expression CompileMethodCall(MethodCallExpression expression, string methodName, Expression target, Expression[] args, MemberInfo[] members)
        {
            MethodInfo best = null;
            Expression[] bestArgs = null;
            var bestCost = int.MaxValue;
            var ambiguous = false;
            foreach (var method in members.OfType<MethodInfo>())
            {
                var callArgs = _matchArguments(expression, method, args, out var cost);
                if (callArgs == null || cost > bestCost) continue;
                ambiguous = cost == bestCost;
                best = method;
                bestArgs = callArgs;
                bestCost = cost;
            }
            if (best == null)
                throw expression.CompilationException(string.Format(ParserStrings.MethodNotFound, methodName));
            if (ambiguous)
                throw expression.CompilationException(string.Format(ParserStrings.AmbiguousMethodMatch, methodName));
            var safe = !best.IsStatic && (Options & CompilationOption.SafeDereference) != 0;
            MethodEvalDelegate eval = (t, a) => safe && t == null ? null : best.Invoke(best.IsStatic ? null : t, a);
            return _toScriptValue(new MethodCallExpression(expression.ParseNode, target, methodName, bestArgs, _makeValueType(best.ReturnType), eval));
        }

        private Expression[] _matchArguments(Expression expression, MethodInfo method, Expression[] args, out int cost)
        {
            cost = 0;
            var parameters = method.GetParameters();
            var isParams = parameters.Length > 0 && parameters[parameters.Length - 1].IsDefined(typeof(ParamArrayAttribute), false);
            var fixedCount = isParams ? parameters.Length - 1 : parameters.Length;
            if (method.IsGenericMethodDefinition || args.Length < fixedCount || (!isParams && args.Length > fixedCount)) return null;
            var result = new Expression[parameters.Length];
            for (var i = 0; i < fixedCount; i++)
            {
                if ((result[i] = _convertArg(args[i], parameters[i].ParameterType, ref cost)) == null) return null;
            }
            if (!isParams) return result;
            var arrayType = parameters[fixedCount].ParameterType;
            if (args.Length == parameters.Length && (result[fixedCount] = _convertArg(args[fixedCount], arrayType, ref cost)) != null) return result;
            var elements = new Expression[args.Length - fixedCount];
            for (var i = 0; i < elements.Length; i++)
            {
                if ((elements[i] = _convertArg(args[fixedCount + i], arrayType.GetElementType(), ref cost)) == null) return null;
            }
            result[fixedCount] = new ArrayExpression(expression.ParseNode, elements, MakeType(arrayType));
            cost += 1;
            return result;
        }
        #endregion

        /// <summary>
        /// Descriptor of a type that is not a basic one, one instance per type.
        /// </summary>
        private sealed class ClassTypeDescriptor : TypeDescriptor
        {
            internal ClassTypeDescriptor(Type type)
                : base(type)
            {
            }
        }
    }
}
