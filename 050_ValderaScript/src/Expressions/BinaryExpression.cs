/*
 * Compiles and evaluates two-operand script operators. CompileType first compiles both operands.
 * It then takes a branch per operator that promotes or casts the operands and returns a new
 * BinaryExpression carrying the result type and a BinaryEvalDelegate chosen for those operand
 * types; logical operators become a LogicalExpression instead. At run time GetValue evaluates the
 * operands and passes both values to the stored delegate, so type decisions are made once, at
 * compilation. The division-like operators read the SafeDivideByZero option when their delegate is
 * built, so the option in force at compilation fixes later run-time behaviour.
 */
using Valdera.Script.Compiler;
using Valdera.Script.Parser;

namespace Valdera.Script.Expressions
{
    public class BinaryExpression: Expression
    {
        /// <summary>
        /// The evaluation function fixed at compile time; it receives the two already evaluated
        /// operand values and returns the boxed result.
        /// </summary>
        private readonly BinaryEvalDelegate _eval;

        #region Constructors

        /// <summary>
        /// Stores the operands, operator, result type and delegate as given, without validation, so
        /// the delegate passed in must match the operand types.
        /// </summary>
        internal BinaryExpression(ParseNode parseNode, Expression arg1, Expression arg2,
                                BinaryOperator op, TypeDescriptor type, BinaryEvalDelegate eval)
            : base(parseNode)
        {
            this.Arg1 = arg1;
            this.Arg2 = arg2;
            this.Operator = op;
            this.Type = type;
            this._eval = eval;
        }

        #endregion Constructors

        #region Public

        public Expression Arg1
        {
            get;
        }

        public Expression Arg2
        {
            get;
        }

        public BinaryOperator Operator
        {
            get;
        }

        public override TypeDescriptor Type
        {
            get;
        }

        /// <summary>
        /// Builds a replacement node instead of changing this one, except when an operand has no
        /// type; in that case this uncompiled node is returned as it is.
        /// </summary>
        public override Expression CompileType(TypeCompiler typeCompiler)
        {
            // Operands are compiled before the operator is examined, so every branch below sees
            // their resolved types.
            Expression arg1 = Arg1.CompileType(typeCompiler);
            Expression arg2 = Arg2.CompileType(typeCompiler);

            // If either compiled operand has no type, the original node is returned and the
            // compiled operands are discarded, so no promotion or operator check runs.
            if (arg1.Type == null || arg2.Type == null)
                return this;

            switch (this.Operator)
            {
                case BinaryOperator.And:
                case BinaryOperator.Or:
                case BinaryOperator.Xor:
                    // And, Or and Xor convert both operands to boolean here; LogicalExpression
                    // then evaluates them with its own short-circuit rules.
                    arg1 = typeCompiler.MakeBooleanArg(arg1);
                    arg2 = typeCompiler.MakeBooleanArg(arg2);
                    return new LogicalExpression(ParseNode, arg1, arg2, Operator);

                case BinaryOperator.Add:
                    return _compileAdd(typeCompiler, arg1, arg2);

                case BinaryOperator.Subtract:
                    return _compileSubtract(typeCompiler, arg1, arg2);

                case BinaryOperator.Multiply:
                    return _compileMultiply(typeCompiler, arg1, arg2);

                case BinaryOperator.Divide:
                    return _compileDivide(typeCompiler, arg1, arg2);

                case BinaryOperator.Modulo:
                    return _compileModulo(typeCompiler, arg1, arg2);

                case BinaryOperator.Quotient:
                    return _compileQuotient(typeCompiler, arg1, arg2);

                case BinaryOperator.Equal:
                case BinaryOperator.NotEqual:
                    return _compileEquality(typeCompiler, arg1, arg2, Operator);

                case BinaryOperator.LessThan:
                case BinaryOperator.LessOrEqual:
                case BinaryOperator.GreaterThan:
                case BinaryOperator.GreaterOrEqual:
                    return _compileCompare(typeCompiler, arg1, arg2, Operator);

                case BinaryOperator.Concatenate:
                    return _compileConcatenate(typeCompiler, arg1, arg2);

                default:
                    // Any operator value without a case above becomes a compilation error reported
                    // through the compilation context.
                    throw CompilationException(typeCompiler.CompilationContext, string.Format(ParserStrings.InvalidBinaryOperator, Operator));
            }
        }

        /// <summary>
        /// Addition accepts two numeric operands promoted to a common type, DateTime plus TimeSpan,
        /// or TimeSpan plus TimeSpan. Operand order matters: TimeSpan plus DateTime matches no
        /// branch and throws.
        /// </summary>
        private Expression _compileAdd(TypeCompiler typeCompiler, Expression arg1, Expression arg2)
        {
            // PromoteNumericArgs may replace both operands through ref, and the delegate and
            // result type are built from the replaced ones.
            if (typeCompiler.PromoteNumericArgs(ref arg1, ref arg2))
            {
                return new BinaryExpression(ParseNode, arg1, arg2, BinaryOperator.Add, arg1.Type,
                                            _addDelegate(arg1, arg2));
            }
            else if (arg1.Type.Type == typeof(System.DateTime) && arg2.Type.Type == typeof(System.TimeSpan))
            {
                // A null on either side yields null instead of throwing; the result type is
                // arg1's, the DateTime.
                return new BinaryExpression(ParseNode, arg1, arg2, BinaryOperator.Add, arg1.Type,
                    (val1, val2) =>
                    (val1 != null) && (val2 != null) ? ((System.DateTime)val1).Add((System.TimeSpan)val2) : (System.DateTime?)null);
            }
            else if (arg1.Type.Type == typeof(System.TimeSpan) && arg2.Type.Type == typeof(System.TimeSpan))
            {
                return new BinaryExpression(ParseNode, arg1, arg2, BinaryOperator.Add, arg1.Type,
                    (val1, val2) =>
                    (val1 != null) && (val2 != null) ? ((System.TimeSpan)val1).Add((System.TimeSpan)val2) : (System.TimeSpan?)null);
            }
            else
            {
                // The message receives arg2's type first, then arg1's.
                throw ParseNode.Exception(string.Format(ParserStrings.CannotAdd, arg2.Type, arg1.Type));
            }
        }

        /// <summary>
        /// Picks a typed adder for the common numeric type: long, decimal or double. Each adder
        /// unboxes to exactly that type, so a null or a value boxed as another type throws at run
        /// time. Decimal overflow throws OverflowException, while double overflow gives infinity.
        /// </summary>
        private BinaryEvalDelegate _addDelegate(Expression arg1, Expression arg2)
        {
            ParserHelper.Assert(arg1.Type.Type == arg2.Type.Type); // we expect this to have beeb dealt by PromoteNumericArgs
            if (arg1.Type.Type == typeof(long))
            {
                return delegate (object val1, object val2)
                {
                    return (long)val1 + (long)val2;
                };
            }
            else if (arg1.Type.Type == typeof(decimal))
            {
                return delegate (object val1, object val2)
                {
                    return (decimal)val1 + (decimal)val2;
                };
            }
            else if (arg1.Type.Type == typeof(double))
            {
                return delegate (object val1, object val2)
                {
                    return (double)val1 + (double)val2;
                };
            }
            else
            {
                // Any other promoted type is rejected during compilation rather than at
                // evaluation.
                throw arg1.CompilationException(string.Format(ParserStrings.InvalidTypeForAdd, arg1.Type));
            }
        }

        /// <summary>
        /// Subtraction follows the shape of addition and also accepts DateTime minus DateTime. Only
        /// DateTime minus TimeSpan keeps arg1's type; the other non-numeric branches produce a
        /// TimeSpan.
        /// </summary>
        private Expression _compileSubtract(TypeCompiler typeCompiler, Expression arg1, Expression arg2)
        {
            if (typeCompiler.PromoteNumericArgs(ref arg1, ref arg2))
            {
                return new BinaryExpression(ParseNode, arg1, arg2, BinaryOperator.Subtract,
                    arg1.Type, _subtractDelegate(arg1, arg2));
            }
            else if (arg1.Type.Type == typeof(System.DateTime) && arg2.Type.Type == typeof(System.TimeSpan))
            {
                return new BinaryExpression(ParseNode, arg1, arg2, BinaryOperator.Subtract, arg1.Type,
                    (val1, val2) =>
                    (val1 != null) && (val2 != null) ? ((System.DateTime)val1).Subtract((System.TimeSpan)val2) : (System.DateTime?)null);
            }
            else if (arg1.Type.Type == typeof(System.DateTime) && arg2.Type.Type == typeof(System.DateTime))
            {
                // Subtracting two DateTimes gives their distance as a TimeSpan. For example, 10:30
                // minus 09:15 on the same day is 01:15:00. A null side gives null.
                return new BinaryExpression(ParseNode, arg1, arg2, BinaryOperator.Subtract, BasicTypeDescriptor.TimeSpan,
                    (val1, val2) =>
                    (val1 != null) && (val2 != null) ? ((System.DateTime)val1).Subtract((System.DateTime)val2) : (System.TimeSpan?)null);
            }
            else if (arg1.Type.Type == typeof(System.TimeSpan) && arg2.Type.Type == typeof(System.TimeSpan))
            {
                return new BinaryExpression(ParseNode, arg1, arg2, BinaryOperator.Subtract, BasicTypeDescriptor.TimeSpan,
                    (val1, val2) =>
                    (val1 != null) && (val2 != null) ? ((System.TimeSpan)val1).Subtract((System.TimeSpan)val2) : (System.TimeSpan?)null);
            }
            else
            {
                throw ParseNode.Exception(string.Format(ParserStrings.CannotAdd, arg2.Type, arg1.Type));
            }
        }

        /// <summary>
        /// Same pattern as the adder: one unboxing delegate per common numeric type, with other
        /// types rejected at compile time.
        /// </summary>
        private BinaryEvalDelegate _subtractDelegate(Expression arg1, Expression arg2)
        {
            ParserHelper.Assert(arg1.Type.Type == arg2.Type.Type); // we expect this to have beeb dealt by PromoteNumericArgs
            if (arg1.Type.Type == typeof(long))
            {
                return delegate (object val1, object val2)
                {
                    return (long)val1 - (long)val2;
                };
            }
            else if (arg1.Type.Type == typeof(decimal))
            {
                return delegate (object val1, object val2)
                {
                    return (decimal)val1 - (decimal)val2;
                };
            }
            else if (arg1.Type.Type == typeof(double))
            {
                return delegate (object val1, object val2)
                {
                    return (double)val1 - (double)val2;
                };
            }
            else
            {
                throw arg1.CompilationException(string.Format(ParserStrings.InvalidTypeForSubtract, arg1.Type));
            }
        }

        /// <summary>
        /// Multiplication accepts two numeric operands, or a number times a TimeSpan with the
        /// number on the left.
        /// </summary>
        private Expression _compileMultiply(TypeCompiler typeCompiler, Expression arg1, Expression arg2)
        {
            if (typeCompiler.PromoteNumericArgs(ref arg1, ref arg2))
            {
                return new BinaryExpression(ParseNode, arg1, arg2, BinaryOperator.Multiply,
                    arg1.Type, _multiplyDelegate(arg1, arg2));
            }
            else if (arg2.Type.Type == typeof(System.TimeSpan) && typeCompiler.PromoteDecimal(ref arg1))
            {
                // PromoteDecimal runs only once arg2 is known to be a TimeSpan, so arg1 is
                // converted only then. The delegate scales the tick count and truncates toward
                // zero: 1.5 times a 10-second TimeSpan is 1.5 × 100,000,000 = 150,000,000 ticks,
                // which is 15 seconds. Only the TimeSpan side is checked for null, and the factor
                // is always unboxed as decimal.
                return new BinaryExpression(ParseNode, arg1, arg2, BinaryOperator.Multiply,
                   arg2.Type, (val1, val2) =>
                   (val2 != null) ? new System.TimeSpan((long)((decimal)val1 * ((System.TimeSpan)val2).Ticks)) : (System.TimeSpan?)null);
            }
            else
            {
                throw ParseNode.Exception(string.Format(ParserStrings.CannotMultiply, arg1.Type, arg2.Type));
            }
        }

        /// <summary>
        /// One unboxing multiplier per common numeric type; other types are rejected at compile
        /// time.
        /// </summary>
        private BinaryEvalDelegate _multiplyDelegate(Expression arg1, Expression arg2)
        {
            ParserHelper.Assert(arg1.Type.Type == arg2.Type.Type); // we expect this to have beeb dealt by PromoteNumericArgs
            if (arg1.Type.Type == typeof(long))
            {
                return delegate (object val1, object val2)
                {
                    return (long)val1 * (long)val2;
                };
            }
            else if (arg1.Type.Type == typeof(decimal))
            {
                return delegate (object val1, object val2)
                {
                    return (decimal)val1 * (decimal)val2;
                };
            }
            else if (arg1.Type.Type == typeof(double))
            {
                return delegate (object val1, object val2)
                {
                    return (double)val1 * (double)val2;
                };
            }
            else
            {
                throw arg1.CompilationException(string.Format(ParserStrings.InvalidTypeForMultiply, arg1.Type));
            }
        }

        /// <summary>
        /// SafeDivideByZero is read once here, so the option at compile time decides how a zero
        /// divisor behaves in every later evaluation.
        /// </summary>
        private Expression _compileDivide(TypeCompiler typeCompiler, Expression arg1, Expression arg2)
        {
            bool safeDivide = ((typeCompiler.Options & CompilationOption.SafeDivideByZero) != 0);

            // The delegates built below cover only decimal and double, so any other promoted type
            // reaches their rejecting branch and fails compilation.
            if (typeCompiler.PromoteNumericArgs(ref arg1, ref arg2, true))
            {
                return new BinaryExpression(ParseNode, arg1, arg2, BinaryOperator.Divide,
                    arg1.Type, safeDivide ? _safeDivideDelegate(arg1, arg2) : _divideDelegate(arg1, arg2));
            }
            else if (arg1.Type.Type == typeof(System.TimeSpan) && typeCompiler.PromoteDecimal(ref arg2))
            {
                // TimeSpan divided by a number promotes the divisor to decimal; a null TimeSpan or
                // a zero divisor gives null whatever the option. For example, 90 seconds
                // (900,000,000 ticks) divided by 4 is 225,000,000 ticks, or 22.5 seconds, and the
                // long cast drops any fraction of a tick.
                return new BinaryExpression(ParseNode, arg1, arg2, BinaryOperator.Divide,
                   arg1.Type, (val1, val2) =>
                   {
                       System.TimeSpan? ts1 = (System.TimeSpan?)val1;
                       decimal d2 = ((decimal)val2);
                       return ts1 != null && d2 != 0M ? new System.TimeSpan((long)(ts1.Value.Ticks / d2)) : (System.TimeSpan?)null;
                   });
            }
            else if (arg1.Type.Type == typeof(System.TimeSpan) && arg2.Type.Type == typeof(System.TimeSpan))
            {
                // TimeSpan divided by TimeSpan gives a decimal ratio, for example 30 minutes / 10
                // minutes = 3. A null side or a zero-length divisor gives 0 instead of throwing.
                return new BinaryExpression(ParseNode, arg1, arg2, BinaryOperator.Divide,
                   BasicTypeDescriptor.Decimal, (val1, val2) =>
                   {
                       System.TimeSpan? ts1 = (System.TimeSpan?)val1;
                       System.TimeSpan? ts2 = (System.TimeSpan?)val2;
                       return ts1 != null && ts2 != null && ts2.Value.Ticks != 0L ? ts1.Value.Ticks / (decimal)ts2.Value.Ticks : 0M;
                   });
            }
            else
            {
                throw ParseNode.Exception(string.Format(ParserStrings.CannotDivide, arg1.Type, arg2.Type));
            }
        }

        /// <summary>
        /// With the option set, a zero divisor returns 0 of the operand type instead of throwing or
        /// producing infinity.
        /// </summary>
        private BinaryEvalDelegate _safeDivideDelegate(Expression arg1, Expression arg2)
        {
            ParserHelper.Assert(arg1.Type.Type == arg2.Type.Type); // we expect this to have beeb dealt by PromoteNumericArgs
            if (arg1.Type.Type == typeof(decimal))
            {
                return delegate (object val1, object val2)
                {
                    return ((decimal)val2 == 0m) ? 0m : (decimal)val1 / (decimal)val2;
                };
            }
            else if (arg1.Type.Type == typeof(double))
            {
                return delegate (object val1, object val2)
                {
                    return ((double)val2 == 0d) ? 0d : (double)val1 / (double)val2;
                };
            }
            else
            {
                throw arg1.CompilationException(string.Format(ParserStrings.InvalidTypeForDivide, arg1.Type));
            }
        }

        /// <summary>
        /// Without the option, a decimal zero divisor throws DivideByZeroException, and a double
        /// one yields infinity or NaN under IEEE rules.
        /// </summary>
        private BinaryEvalDelegate _divideDelegate(Expression arg1, Expression arg2)
        {
            ParserHelper.Assert(arg1.Type.Type == arg2.Type.Type); // we expect this to have beeb dealt by PromoteNumericArgs
            if (arg1.Type.Type == typeof(decimal))
            {
                return delegate (object val1, object val2)
                {
                    return (decimal)val1 / (decimal)val2;
                };
            }
            else if (arg1.Type.Type == typeof(double))
            {
                return delegate (object val1, object val2)
                {
                    return (double)val1 / (double)val2;
                };
            }
            else
            {
                throw arg1.CompilationException(string.Format(ParserStrings.InvalidTypeForDivide, arg1.Type));
            }
        }

        /// <summary>
        /// Modulo forces both operands to integers and uses a floored remainder, whose result is
        /// never negative.
        /// </summary>
        private Expression _compileModulo(TypeCompiler typeCompiler, Expression arg1, Expression arg2)
        {
            CompilationOption options = typeCompiler.Options;
            bool safeDivide = ((options & CompilationOption.SafeDivideByZero) != 0);
            arg1 = typeCompiler.MakeIntegerArg(arg1);
            arg2 = typeCompiler.MakeIntegerArg(arg2);

            // The closure captures safeDivide and arg1. The values are unboxed to long, so both
            // integer operands must evaluate to boxed longs.
            BinaryEvalDelegate eval = delegate (object val1, object val2)
            {
                // we only allow strictly positive
                long n1 = (long)val1;
                long n2 = (long)val2;

                // The divisor must be strictly positive. Zero returns 0 only under
                // SafeDivideByZero, and a negative divisor always throws an evaluation exception,
                // even with the option.
                if (n2 <= 0)
                {
                    if (safeDivide && n2 == 0)
                        return 0L;
                    throw arg1.EvaluationException(
                        null, string.Format(ParserStrings.StrictlyPositiveValueExpected, n2));
                }
                // For negative n1 the C# remainder is negative, so the divisor is added and the
                // result reduced again: -7 % 3 = -1, then (-1 + 3) % 3 = 2.
                return (n1 >= 0) ? (n1 % n2) : ((n1 % n2) + n2) % n2;
            };
            return new BinaryExpression(this.ParseNode, arg1, arg2,
                                        BinaryOperator.Modulo, arg1.Type, eval);
        }

        /// <summary>
        /// Integer quotient paired with the floored modulo, so n1 = n2 × quotient + modulo for
        /// every positive n2.
        /// </summary>
        private Expression _compileQuotient(TypeCompiler typeCompiler, Expression arg1, Expression arg2)
        {
            CompilationOption options = typeCompiler.Options;
            bool safeDivide = ((options & CompilationOption.SafeDivideByZero) != 0);

            arg1 = typeCompiler.MakeIntegerArg(arg1);
            arg2 = typeCompiler.MakeIntegerArg(arg2);

            BinaryEvalDelegate eval = delegate (object val1, object val2)
            {
                // we only allow strictly positive
                long n1 = (long)val1;
                long n2 = (long)val2;

                // Same divisor rule as modulo, but the exception is raised against arg2.
                if (n2 <= 0)
                {
                    if (safeDivide && n2 == 0)
                        return 0L;
                    throw arg2.EvaluationException(
                        null, string.Format(ParserStrings.StrictlyPositiveValueExpected, n2));
                }
                // C# integer division truncates toward zero, so for negative n1 the dividend is
                // shifted down by n2 - 1 to get the floor instead. For example, (-7 - 3 + 1) / 3 =
                // -9 / 3 = -3, and -6 gives -8 / 3 = -2. Together with modulo, -7 = 3 × -3 + 2.
                return (n1 >= 0) ? (n1 / n2) : (n1 - n2 + 1) / n2;
            };
            return new BinaryExpression(this.ParseNode, arg1, arg2,
                                        BinaryOperator.Quotient, arg1.Type, eval);
        }

        /// <summary>
        /// Equality tries its branches in order: numeric promotion with typed comparison, then a
        /// Nothing-typed right operand, then assignability in either direction, then an explicit
        /// cast of one operand to the other's type. The first branch that applies wins, and the
        /// result type is always Boolean.
        /// </summary>
        private Expression _compileEquality(TypeCompiler typeCompiler,
                                           Expression arg1, Expression arg2, BinaryOperator binaryOperator)
        {
            // Numeric operands use _compareDelegate after promotion, so a long 1 and a decimal 1
            // compare equal; object.Equals on the unpromoted boxes would report them unequal.
            if (typeCompiler.PromoteNumericArgs(ref arg1, ref arg2))
            {
                return new BinaryExpression(ParseNode, arg1, arg2, binaryOperator, BasicTypeDescriptor.Boolean,
                                            _compareDelegate(arg1, arg2, binaryOperator));
            }
            else if (arg2.Type == BasicTypeDescriptor.Nothing)
            {
                // Only a Nothing on the right is handled here; a Nothing-typed left operand goes
                // on to the later branches.
                return new BinaryExpression(ParseNode, arg1, arg2, binaryOperator, BasicTypeDescriptor.Boolean,
                                            _equalityDelegate(binaryOperator));
            }
            else if (arg1.Type.Type.IsAssignableFrom(arg2.Type.Type))
            {
                return new BinaryExpression(ParseNode, arg1, arg2, binaryOperator, BasicTypeDescriptor.Boolean,
                                            _equalityDelegate(binaryOperator));
            }
            else if (arg2.Type.Type.IsAssignableFrom(arg1.Type.Type))
            {
                // The operands are swapped so that the more general type sits on the left. When
                // neither value is null, object.Equals then calls the left value's Equals.
                return new BinaryExpression(ParseNode, arg2, arg1, binaryOperator, BasicTypeDescriptor.Boolean,
                                            _equalityDelegate(binaryOperator));
            }
            else if (typeCompiler.TryExplicitCast(ref arg1, arg2.Type.Type))
            {
                // TryExplicitCast may replace arg1 through ref; arg2 is cast toward arg1's type
                // only if this attempt fails.
                return new BinaryExpression(ParseNode, arg1, arg2, binaryOperator, BasicTypeDescriptor.Boolean,
                                            _equalityDelegate(binaryOperator));
            }
            else if (typeCompiler.TryExplicitCast(ref arg2, arg1.Type.Type))
            {
                return new BinaryExpression(ParseNode, arg1, arg2, binaryOperator, BasicTypeDescriptor.Boolean,
                                            _equalityDelegate(binaryOperator));
            }
            throw ParseNode.Exception(string.Format(ParserStrings.CannotCompare, arg1.Type, arg2.Type));
        }

        /// <summary>
        /// object.Equals treats two nulls as equal and a null against a non-null as unequal, so
        /// these delegates never throw on null operands.
        /// </summary>
        private BinaryEvalDelegate _equalityDelegate(BinaryOperator op)
        {
            if (op == BinaryOperator.Equal)
            {
                return delegate (object val1, object val2)
                {
                    return object.Equals(val1, val2);
                };
            }
            else
            {
                return delegate (object val1, object val2)
                {
                    return !object.Equals(val1, val2);
                };
            }
        }

        /// <summary>
        /// Ordering operators accept promoted numerics, two operands of the same IComparable type,
        /// or one operand explicitly cast to the other's type; anything else throws at compile
        /// time.
        /// </summary>
        private Expression _compileCompare(TypeCompiler typeCompiler,
                                          Expression arg1, Expression arg2, BinaryOperator binaryOperator)
        {
            if (typeCompiler.PromoteNumericArgs(ref arg1, ref arg2))
            {
                return new BinaryExpression(ParseNode, arg1, arg2, binaryOperator, BasicTypeDescriptor.Boolean,
                                            _compareDelegate(arg1, arg2, binaryOperator));
            }
            else if ((arg1.Type.Type == arg2.Type.Type) && typeof(System.IComparable).IsAssignableFrom(arg1.Type.Type))
            {
                return new BinaryExpression(ParseNode, arg1, arg2, binaryOperator, BasicTypeDescriptor.Boolean,
                                            _compareDelegate(arg1, arg2, binaryOperator));
            }
            else if (typeCompiler.TryExplicitCast(ref arg1, arg2.Type.Type))
            {
                return new BinaryExpression(ParseNode, arg1, arg2, binaryOperator, BasicTypeDescriptor.Boolean,
                                            _compareDelegate(arg1, arg2, binaryOperator));
            }
            else if (typeCompiler.TryExplicitCast(ref arg2, arg1.Type.Type))
            {
                return new BinaryExpression(ParseNode, arg1, arg2, binaryOperator, BasicTypeDescriptor.Boolean,
                                            _compareDelegate(arg1, arg2, binaryOperator));
            }
            throw ParseNode.Exception(string.Format(ParserStrings.CannotCompare, arg1.Type, arg2.Type));
        }

        /// <summary>
        /// Builds a delegate for the operator. Long, decimal and double get all six operators
        /// through direct unboxing. Other IComparable types get only the four ordering operators,
        /// through _compare. An operator without a case, such as Equal on a non-numeric
        /// IComparable, falls through to the throw at the end.
        /// </summary>
        private BinaryEvalDelegate _compareDelegate(Expression arg1, Expression arg2, BinaryOperator op)
        {
            ParserHelper.Assert(arg1.Type.Type == arg2.Type.Type);
            if (arg1.Type.Type == typeof(long))
            {
                switch (op)
                {
                    case BinaryOperator.Equal:
                        return delegate (object val1, object val2)
                        {
                            return (long)val1 == (long)val2;
                        };

                    case BinaryOperator.NotEqual:
                        return delegate (object val1, object val2)
                        {
                            return (long)val1 != (long)val2;
                        };

                    case BinaryOperator.LessThan:
                        return delegate (object val1, object val2)
                        {
                            return (long)val1 < (long)val2;
                        };

                    case BinaryOperator.LessOrEqual:
                        return delegate (object val1, object val2)
                        {
                            return (long)val1 <= (long)val2;
                        };

                    case BinaryOperator.GreaterThan:
                        return delegate (object val1, object val2)
                        {
                            return (long)val1 > (long)val2;
                        };

                    case BinaryOperator.GreaterOrEqual:
                        return delegate (object val1, object val2)
                        {
                            return (long)val1 >= (long)val2;
                        };
                }
            }
            else if (arg1.Type.Type == typeof(decimal))
            {
                switch (op)
                {
                    case BinaryOperator.Equal:
                        return delegate (object val1, object val2)
                        {
                            return (decimal)val1 == (decimal)val2;
                        };

                    case BinaryOperator.NotEqual:
                        return delegate (object val1, object val2)
                        {
                            return (decimal)val1 != (decimal)val2;
                        };

                    case BinaryOperator.LessThan:
                        return delegate (object val1, object val2)
                        {
                            return (decimal)val1 < (decimal)val2;
                        };

                    case BinaryOperator.LessOrEqual:
                        return delegate (object val1, object val2)
                        {
                            return (decimal)val1 <= (decimal)val2;
                        };

                    case BinaryOperator.GreaterThan:
                        return delegate (object val1, object val2)
                        {
                            return (decimal)val1 > (decimal)val2;
                        };

                    case BinaryOperator.GreaterOrEqual:
                        return delegate (object val1, object val2)
                        {
                            return (decimal)val1 >= (decimal)val2;
                        };
                }
            }
            else if (arg1.Type.Type == typeof(double))
            {
                switch (op)
                {
                    case BinaryOperator.Equal:
                        return delegate (object val1, object val2)
                        {
                            return (double)val1 == (double)val2;
                        };

                    case BinaryOperator.NotEqual:
                        return delegate (object val1, object val2)
                        {
                            return (double)val1 != (double)val2;
                        };

                    case BinaryOperator.LessThan:
                        return delegate (object val1, object val2)
                        {
                            return (double)val1 < (double)val2;
                        };

                    case BinaryOperator.LessOrEqual:
                        return delegate (object val1, object val2)
                        {
                            return (double)val1 <= (double)val2;
                        };

                    case BinaryOperator.GreaterThan:
                        return delegate (object val1, object val2)
                        {
                            return (double)val1 > (double)val2;
                        };

                    case BinaryOperator.GreaterOrEqual:
                        return delegate (object val1, object val2)
                        {
                            return (double)val1 >= (double)val2;
                        };
                }
            }
            else if (typeof(System.IComparable).IsAssignableFrom(arg1.Type.Type))
            {
                switch (op)
                {
                    case BinaryOperator.LessThan:
                        return delegate (object val1, object val2)
                        {
                            // _compare deals with nulls before calling CompareTo, so a null
                            // operand orders first instead of throwing.
                            return _compare((System.IComparable)val1, (System.IComparable)val2) < 0;
                        };

                    case BinaryOperator.LessOrEqual:
                        return delegate (object val1, object val2)
                        {
                            return _compare((System.IComparable)val1, (System.IComparable)val2) <= 0;
                        };

                    case BinaryOperator.GreaterThan:
                        return delegate (object val1, object val2)
                        {
                            return _compare((System.IComparable)val1, (System.IComparable)val2) > 0;
                        };

                    case BinaryOperator.GreaterOrEqual:
                        return delegate (object val1, object val2)
                        {
                            return _compare((System.IComparable)val1, (System.IComparable)val2) >= 0;
                        };
                }
            }
            throw ParseNode.Exception(string.Format(ParserStrings.InvalidTypeForCompare, arg1.Type));
        }

        /// <summary>
        /// Compares the specified val1.
        /// </summary>
        /// <param name="val1">The val1.</param>
        /// <param name="val2">The val2.</param>
        /// <returns>Result of <code>(val1).CompareTo(val2)</code></returns>
        private int _compare(System.IComparable val1, System.IComparable val2)
        {
            // Nulls sort before every non-null value and two nulls are equal; for example, null
            // against "a" gives -1.
            if (val1 == null)
            {
                if (val2 == null)
                    return 0;
                else
                    return -1;
            }
            if (val2 == null)
                return 1;
            // With both values non-null, the result is whatever the left value's CompareTo
            // returns. That call may throw if it does not accept the right value's type.
            return val1.CompareTo(val2);
        }

        /// <summary>
        /// Concatenation accepts any operand types and always yields a String; no promotion or cast
        /// is attempted.
        /// </summary>
        private Expression _compileConcatenate(TypeCompiler typeCompiler, Expression arg1, Expression arg2)
        {
            return new BinaryExpression(ParseNode, arg1, arg2, BinaryOperator.Concatenate,
                                        BasicTypeDescriptor.String, delegate (object val1, object val2)
                                        {
                                            // Each side is converted with ToString, and a null
                                            // side contributes nothing. So null concatenated with
                                            // 5 gives "5", and two nulls give an empty string,
                                            // never null.
                                            return ((val1 != null) ? val1.ToString() : null) +
                                                   ((val2 != null) ? val2.ToString() : null);
                                        });
        }

        /// <summary>
        /// Evaluates the left operand first. And stops when it is false and Or stops when it is
        /// true, returning that value without evaluating Arg2, so Arg2's side effects are skipped;
        /// the bool cast happens only for those two operators.
        /// </summary>
        public override object GetValue(EvaluationContext context)
        {
            object val1 = Arg1.GetValue(context);

            //Short cut if(val1 == false && Operator == BinaryOperator.And)
            if ((Operator == BinaryOperator.And && (bool)val1 == false) ||
                (Operator == BinaryOperator.Or && (bool)val1 == true))
                return (bool)val1;

            // In every other case the right operand is evaluated and both values go to the
            // compiled delegate.
            object val2 = Arg2.GetValue(context);
            return _eval(val1, val2);
        }

        #endregion Public
        /// <summary>
        /// Clears the debug informations.
        /// </summary>
        internal override void ClearDebugInformations()
        {
            base.ClearDebugInformations();
            // The null-conditional calls let this run even when an operand was passed as null.
            Arg1?.ClearDebugInformations();
            Arg2?.ClearDebugInformations();

        }
        protected internal override bool IsConstant
        {
            // A binary node is constant only when both operands are; LogicalExpression and
            // ArrayExpression override this to always report false.
            get { return Arg1.IsConstant && Arg2.IsConstant; }
        }

    }
}
