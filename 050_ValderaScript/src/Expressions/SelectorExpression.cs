/*
 * Keeps the first or the last N elements of a collection, with N defaulting to 1, in a new
 * collection of the same type as the source. The result type is the source's type; its
 * parameterless constructor is invoked at run time, and its instance must implement IList.
 */
using System;

using Valdera.Script.Helpers;
using Valdera.Script.Compiler;
using Valdera.Script.Parser;
namespace Valdera.Script.Expressions
{
    internal class SelectorExpression : Expression
    {
        internal SelectorExpression(
          ParseNode parseNode, Expression source, Selector selector, Expression quantity)
          : base(parseNode)
        {
            Source = source;
            Selector = selector;
            Quantity = quantity;
        }
        public override TypeDescriptor Type => Source.Type;
        public Expression Source { get; }
        public Selector Selector { get; }
        public Expression Quantity { get; }
        public override Expression CompileType(TypeCompiler typeCompiler)
        {
            // If the source or the count cannot be typed, the node returns itself unchanged.
            var source = Source.CompileType(typeCompiler);
            if (source.Type == null)
                return this;
            var quantity = Quantity;
            if (quantity != null)
            {
                quantity = quantity.CompileType(typeCompiler);
                if (quantity.Type == null)
                    return this;
                quantity = typeCompiler.MakeIntegerArg(quantity);
            }
            return new SelectorExpression(ParseNode, source, Selector, quantity);
        }
        private void _add(System.Collections.IList result, object val, int last)
        {
            if (last > 0 && result.Count == last)
                result.RemoveAt(0);
            result.Add(val);
        }
        public override object GetValue(EvaluationContext context)
        {
            var src = (System.Collections.IEnumerable)Source.GetValue(context);
            var res = (System.Collections.IList)Source.Type.Type.GetConstructor(new System.Type[0]).Invoke(new object[0]);
            int qty = _getQuantity(context);
            // A count of zero returns the empty collection without enumerating the source.
            if (qty == 0)
                return res;
            foreach (var val in src)
            {
                // Checked before adding, so enumeration stops once First has its count; a negative
                // count never equals the size, so both selectors then keep every element.
                if (Selector == Selector.First && res.Count == qty)
                    return res;
                using (EvaluationScope.PushElementValue(val))
                {
                    if (Selector == Selector.First)
                        res.Add(val);
                    else if (Selector == Selector.Last)
                    {
                        // Sliding window: when the window is full, the oldest kept element is
                        // dropped, so Last 2 over a, b, c holds a, then a b, then b c.
                        if (res.Count == qty)
                            res.RemoveAt(0);
                        res.Add(val);
                    }
                    else
                        throw new LogicException("bad selector: " + Selector);
                }
            }
            return res;
        }
        private int _getQuantity(EvaluationContext context)
        {
            // The count must evaluate to a boxed long for the unboxing cast.
            return Quantity != null ? ((int)(long)Quantity.GetValue(context)) : 1;
        }
        internal override void ClearDebugInformations()
        {
            base.ClearDebugInformations();
            Source?.ClearDebugInformations();
            Quantity?.ClearDebugInformations();
        }
        protected internal override bool IsConstant => false;
    }
}
