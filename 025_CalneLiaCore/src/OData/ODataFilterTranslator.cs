/*
 * Turns a LINQ predicate tree into an OData filter string. Translate starts a fresh StringBuilder
 * and walks the tree with ExpressionVisitor. Each override appends its node's text (left operand,
 * then operator, then right operand) and recurses through Visit, so the output follows the tree
 * order. Captured variables, constants and DateTime values are written as literals, and lambda
 * parameters are left out, so members appear by name alone. Operators and methods with no mapping
 * throw NotSupportedException.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;

namespace CalneLia.Core.OData
{
    internal class ODataFilterTranslator : ExpressionVisitor
    {
        /// <summary>
        /// Holds the output of the current translation; it stays null until Translate assigns it.
        /// </summary>
        private StringBuilder _filter;

        //
        // Summary:
        //     Translate a Linq expression
        public string Translate(Expression expression)
        {
            _filter = new StringBuilder();
            Visit(expression);

            return _filter.ToString();
        }

        protected override Expression VisitBinary(BinaryExpression node)
        {
            // Records whether the outer parenthesis was opened, so the matching one is closed
            // after the right side.
            var hydratated = false;
            // An "and" inside an "or" and an "or" inside an "and" get parentheses, e.g.
            // "((A and B) or C)" and "(A and (B or C))"; the outer pair is added whenever either
            // side is wrapped.
            var left = NeedsParentheses(node.Left, node.NodeType);
            var right = NeedsParentheses(node.Right, node.NodeType);
            if (left || right)
            {
                _filter.Append("(");
                hydratated = true;
            }

            if (left)
                _filter.Append("(");

            // Example: x => x.A == 1 && (x.B == 2 || x.C == 3) sets right to true and writes "(A
            // eq 1 and (B eq 2 or C eq 3))".
            Visit(node.Left);

            if (left)
                _filter.Append(")");

            switch (node.NodeType)
            {
                case ExpressionType.AndAlso:
                    _filter.Append(" and ");
                    break;
                case ExpressionType.OrElse:
                    _filter.Append(" or ");
                    break;
                case ExpressionType.Equal:
                    _filter.Append(" eq ");
                    break;
                case ExpressionType.NotEqual:
                    _filter.Append(" ne ");
                    break;
                case ExpressionType.GreaterThan:
                    _filter.Append(" gt ");
                    break;
                case ExpressionType.GreaterThanOrEqual:
                    _filter.Append(" ge ");
                    break;
                case ExpressionType.LessThan:
                    _filter.Append(" lt ");
                    break;
                case ExpressionType.LessThanOrEqual:
                    _filter.Append(" le ");
                    break;
                default:
                    // This is thrown after the left operand is already written; the exception
                    // leaves Translate, so no string is returned.
                    throw new NotSupportedException(string.Format("The binary operator '{0}' is not supported", node.NodeType));
            }

            if (right)
                _filter.Append("(");

            Visit(node.Right);

            if (right)
                _filter.Append(")");

            if (hydratated)
                _filter.Append(")");

            return node;
        }

        private static bool NeedsParentheses(Expression child, ExpressionType parentNodeType)
        {
            // Only the and/or mix is wrapped. Comparisons under and/or stay bare because OData
            // gives comparison operators higher precedence.
            var childOb = child as BinaryExpression;
            if (childOb != null && (parentNodeType == ExpressionType.OrElse) && (childOb.NodeType == ExpressionType.AndAlso))
                return true;
            if (childOb != null && (parentNodeType == ExpressionType.AndAlso) && (childOb.NodeType == ExpressionType.OrElse))
                return true;

            return false;
        }

        protected override Expression VisitUnary(UnaryExpression node)
        {
            if (node.NodeType == ExpressionType.Not)
            {
                // !x.IsActive becomes "IsActive eq false", with only the member name and no owner
                // path. Other unary nodes, such as conversions, go to the base visitor, which
                // visits the operand alone.
                if (node.Operand is MemberExpression operand)
                {
                    _filter.Append(operand.Member.Name);
                    _filter.Append(" eq false");
                    return node;
                }
            }
            return base.VisitUnary(node);
        }

        protected override Expression VisitMember(MemberExpression node)
        {
            // True when the member is read from a Nullable<T> value, as in x.Count.HasValue or
            // x.Count.Value.
            bool IsNullableType()
            {
                return node.Expression != null && node.Expression.Type.IsGenericType
                                               && node.Expression.Type.GetGenericTypeDefinition() == typeof(Nullable<>);
            }

            void VisitNullable()
            {
                // HasValue becomes "Count ne null" and Value becomes the bare property, so
                // x.Count.Value > 3 gives "Count gt 3". Any other member name writes nothing.
                switch (node.Member.Name)
                {
                    case "HasValue":
                        Visit(node.Expression);
                        _filter.Append(" ne null");
                        break;
                    case "Value":
                        Visit(node.Expression);
                        break;
                }
            }

            void VisitNonNullable()
            {
                // A captured local variable is a field of the closure object: its value is written.
                if (node.Expression is ConstantExpression closure && node.Member is FieldInfo field)
                {
                    // With var n = 5; x => x.Age > n, the tree reads field n of the closure
                    // constant, so "Age gt 5" is written instead of the field name.
                    VisitConstant(Expression.Constant(field.GetValue(closure.Value), node.Type));
                    return;
                }

                var expression = node.Member.DeclaringType;

                if (expression != null && expression != typeof(object))
                {
                    // Nested members are written owner first, joined by '.', so x.Address.City
                    // gives "Address.City".
                    if (node.Expression is MemberExpression owner)
                    {
                        VisitMember(owner);
                        _filter.Append('.');
                    }
                }

                // A bare boolean member such as x => x.IsActive becomes "IsActive eq true", a
                // complete comparison on its own.
                if (node.Type == typeof(bool))
                {
                    _filter.Append(node.Member.Name);
                    _filter.Append(" eq true");
                    return;
                }

                if (node.Type == typeof(DateTime))
                {
                    // DateTime.Now is a static property read, so it arrives here. Any DateTime
                    // member whose name contains "Now", UtcNow included, is replaced by the
                    // current UTC time, quoted and to the second.
                    if (node.Member.Name.Contains("Now"))
                    {
                        _filter.Append($"'{DateTime.UtcNow:yyyy-MM-ddTHH:mm:ssZ}'");
                        return;
                    }
                }

                _filter.Append(node.Member.Name);
            }

            if (IsNullableType())
            {
                VisitNullable();
            }
            else
            {
                VisitNonNullable();
            }
            return node;
        }

        protected override Expression VisitConstant(ConstantExpression node)
        {
            if (node.Type == typeof(string))
            {
                // Quotes inside string literals are doubled, so O'Neil becomes 'O''Neil'; a null
                // string yields ''.
                _filter.Append($"'{(node.Value as string)?.Replace("'", "''")}'");
            }
            else if (node.Type == typeof(bool))
            {
                _filter.Append((bool)node.Value ? "true" : "false");
            }
            else
            {
                // Any other value is written unquoted with its ToString() text, and a null value
                // appends nothing.
                _filter.Append(node.Value);
            }

            return node;
        }

        protected override Expression VisitMethodCall(MethodCallExpression node)
        {
            if (node.Method.DeclaringType == typeof(DateTime) && node.Method.Name == nameof(DateTime.Now))
            {
                _filter.Append($"'{DateTime.UtcNow:yyyy-MM-ddTHH:mm:ssZ}'");
                return node;
            }

            switch (node.Method.Name)
            {
                // x.Name.StartsWith("ab") gives "startswith(Name,'ab')". Only the first argument
                // is written, so any extra overload arguments are dropped.
                case "StartsWith":
                    _filter.Append("startswith(");
                    Visit(node.Object);
                    _filter.Append(",");
                    Visit(node.Arguments[0]);
                    _filter.Append(")");
                    break;

                case "EndsWith":
                    _filter.Append("endswith(");
                    Visit(node.Object);
                    _filter.Append(",");
                    Visit(node.Arguments[0]);
                    _filter.Append(")");
                    break;

                case "Contains":
                    _filter.Append("contains(");
                    Visit(node.Object);
                    _filter.Append(",");
                    Visit(node.Arguments[0]);
                    _filter.Append(")");
                    break;

                default:
                    throw new NotSupportedException("The method '" + node.Method.Name + "' is not supported in OData queries.");
            }

            return node;
        }

        protected override Expression VisitNew(NewExpression node)
        {
            // Each argument is cast straight to ConstantExpression, so a variable or computed
            // argument throws InvalidCastException.
            Expression ExtractDateTime()
            {
                var arguments = node.Arguments;

                if (arguments.Count == 3)
                {
                    var year = (int)((ConstantExpression)arguments[0]).Value;
                    var month = (int)((ConstantExpression)arguments[1]).Value;
                    var day = (int)((ConstantExpression)arguments[2]).Value;
                    // Three arguments give midnight of that day and six give a full time. The
                    // value is formatted as given, with no UTC conversion and a literal Z; any
                    // other argument count writes nothing.
                    _filter.Append($"'{new DateTime(year, month, day):yyyy-MM-ddTHH:mm:ssZ}'");
                }

                if (arguments.Count == 6)
                {
                    var year = (int)((ConstantExpression)arguments[0]).Value;
                    var month = (int)((ConstantExpression)arguments[1]).Value;
                    var day = (int)((ConstantExpression)arguments[2]).Value;
                    var hour = (int)((ConstantExpression)arguments[3]).Value;
                    var minute = (int)((ConstantExpression)arguments[4]).Value;
                    var second = (int)((ConstantExpression)arguments[5]).Value;
                    _filter.Append($"'{new DateTime(year, month, day, hour, minute, second):yyyy-MM-ddTHH:mm:ssZ}'");
                }

                return node;
            }

            if (node.Type == typeof(DateTime))
            {
                return ExtractDateTime();
            }

            return base.VisitNew(node);
        }


        /// <summary>
        /// Visiting only the body keeps the parameter declaration out of the filter text.
        /// </summary>
        protected override Expression VisitLambda<T>(Expression<T> node)
        {
            Visit(node.Body);
            return node;
        }
    }
}
