/*
 * Builds a list literal. Compilation compiles every element, settles one compatible element type
 * and gives the node a collection type of it. Evaluation creates a new collection of that type and
 * appends each element's value in order.
 */
using System.Collections;


using Valdera.Script.Compiler;
using Valdera.Script.Parser;

namespace Valdera.Script.Expressions
{
    public class ListExpression : Expression
    {
        private readonly TypeDescriptor _type;

        #region Properties

        /// <summary>
        /// Gets the array of elements this list contains.
        /// </summary>
        public Expression[] Elements { get; }

        #endregion

        internal ListExpression(ParseNode parseNode, Expression[] elements, TypeDescriptor type)
            : base(parseNode)
        {
            Elements = elements;
            _type = type;
        }

        #region Overrides of Expression

        public override TypeDescriptor Type => _type;

        public override Expression CompileType(TypeCompiler typeCompiler)
        {
            Expression[] elements = typeCompiler.CompileExpressions(Elements);
            // On a null result the uncompiled node is returned as is.
            if (elements == null)
                return this;

            // Element types must all be compatibles
            TypeDescriptor elementType = typeCompiler.MakeCompatibleTypes(elements);

            return new ListExpression(ParseNode, elements, typeCompiler.MakeCollectionType(elementType));
        }

        public override object GetValue(EvaluationContext context)
        {
            // A new instance comes from the collection type's parameterless constructor on every
            // evaluation, so separate evaluations do not share a result list. For elements 1 and 2
            // it holds 1 then 2.
            IList result = (IList)_type.Type.GetConstructor(System.Type.EmptyTypes).Invoke(new object[0]);
            foreach (Expression elem in Elements)
            {
                object val = elem.GetValue(context);
                result.Add(val);
            }

            return result;
        }

        internal override void ClearDebugInformations()
        {
            base.ClearDebugInformations();
            foreach (var element in Elements)
                element.ClearDebugInformations();
        }

        protected internal override bool IsConstant
        {
            get
            {
                // Constant only when every element is constant; an empty list counts as constant.
                foreach (var element in Elements)
                    if (!element.IsConstant)
                        return false;
                return true;
            }
        }

        #endregion
    }
}
