/*
 * Tests whether elements of a quantified collection satisfy a predicate, yielding a boolean.
 * Compilation types the predicate in a new scope whose element type is that of the collection, and
 * coerces it to boolean. Evaluation pushes each element as the scope's element value so the
 * predicate can read it, counts the matches, and stops early once the quantifier's answer is
 * known.
 */
using System;
using Valdera.Script.Helpers;
using Valdera.Script.Compiler;
using Valdera.Script.Parser;
namespace Valdera.Script.Expressions
{
    internal class SatisfyCondition : Expression
    {
        private readonly QuantifiedExpression _source;
        private readonly Expression _predicate;
        internal SatisfyCondition(ParseNode parseNode, QuantifiedExpression source, Expression predicate, TypeDescriptor type)
          : base(parseNode)
        {
            _source = source;
            _predicate = predicate;
            Type = type;
        }
        public override TypeDescriptor Type { get; }
        public override Expression CompileType(TypeCompiler typeCompiler)
        {
            var source = (QuantifiedExpression)_source.CompileType(typeCompiler);
            if (source.Type == null)
                return this;
            // The using block pops the scope on every path, including the early return when the
            // predicate cannot be typed.
            using (typeCompiler.CreateScope())
            {
                typeCompiler.CurrentScope.ElementType = typeCompiler.GetElementType(source.Expression);
                var pred = _predicate.CompileType(typeCompiler);
                if (pred.Type == null)
                    return this;
                pred = typeCompiler.MakeBooleanArg(pred);
                return new SatisfyCondition(ParseNode, source, pred, typeCompiler.MakeType(typeof(bool)));
            }
        }
        public override object GetValue(EvaluationContext context)
        {
             var e = (System.Collections.IEnumerable)_source.Expression.GetValue(context);
            // Without a count, qty is -1, so AtLeast then succeeds at the first match.
            var qty = _source.Quantity == null ? -1 : (int)(long)_source.Quantity.GetValue(context);
            int count = 0;
            foreach (var val in e)
            {
                using (EvaluationScope.PushElementValue(val))
                {
                    var eval = (bool)_predicate.GetValue(context);
                    if (eval)
                    {
                        if (++count > 0)
                        {
                            // No fails on any match, AtLeast succeeds once the count is reached,
                            // and Exactly and AtMost fail as soon as it is exceeded; for example,
                            // Exactly 2 over three matches returns false at the third.
                            switch (_source.Quantifier)
                            {
                                case Quantifier.No:
                                    return false;
                                case Quantifier.AtLeast:
                                    if (count >= qty)
                                        return true;
                                    break;
                                case Quantifier.Exactly:
                                case Quantifier.AtMost:
                                    if (count > qty)
                                        return false;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // The and Every fail on the first element that does not match.
                        switch (_source.Quantifier)
                        {
                            case Quantifier.The:
                            case Quantifier.Every:
                                return false;
                        }
                    }
                }
            }
            // The loop ended without a decision: The and Every hold even on an empty collection,
            // AtLeast never reached its count, and Exactly holds only if the matches equal the
            // count, such as two matches for Exactly 2.
            switch (_source.Quantifier)
            {
                case Quantifier.The:
                case Quantifier.Every:
                    return true;
                case Quantifier.No:
                    return true;
                case Quantifier.AtLeast:
                    return false;
                case Quantifier.AtMost:
                    return true;
                case Quantifier.Exactly:
                    return (count == qty);
            }
            throw new LogicException("bad switch case: " + _source.Quantifier);
        }
        internal override void ClearDebugInformations()
        {
            base.ClearDebugInformations();
            _source?.ClearDebugInformations();
             _predicate?.ClearDebugInformations();
        }
        protected internal override bool IsConstant => false;
    }
}
