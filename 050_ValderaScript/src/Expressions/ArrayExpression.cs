/*
 * Represents an array literal: at run time each element expression is evaluated and stored in a
 * new CLR array whose element type comes from the stored array type descriptor. The node is built
 * with its type already set, so its type-compilation entry point refuses calls, and it always
 * reports itself as non-constant whatever its elements are.
 */
using Valdera.Script.Compiler;
using Valdera.Script.Parser;

namespace Valdera.Script.Expressions
{
    internal class ArrayExpression : Expression
    {
        private readonly Expression[] _elements;
        private readonly TypeDescriptor _type;

        #region Constructors

        internal ArrayExpression(ParseNode parseNode, Expression[] elements, TypeDescriptor type) : base(parseNode)
        {
            _elements = elements;
            _type = type;
        }

        #endregion Constructors

        #region Public

        public override TypeDescriptor Type
        {
            get { return _type; }
        }

        public override object GetValue(EvaluationContext context)
        {
            // The element type is read from the array type, so _type.Type must be an array type;
            // otherwise GetElementType returns null and CreateInstance throws.
            System.Array array = System.Array.CreateInstance(_type.Type.GetElementType(), _elements.Length);

            for (int i = 0; i < _elements.Length; i++)
            {
                // Elements are evaluated left to right, and each result goes to its own index.
                // Array.SetValue throws if a value cannot be stored as the element type.
                object val = _elements[i].GetValue(context);
                array.SetValue(val, i);
            }
            return array;
        }

        public override Expression CompileType(TypeCompiler compiler)
        {
            // Any call throws.
            throw new System.Exception("Invalid call.");
        }

        internal override void ClearDebugInformations()
        {
            base.ClearDebugInformations();
            foreach (Expression e in _elements)
                e.ClearDebugInformations();
        }

        protected internal override bool IsConstant
        {
            get { return false; }
        }

        #endregion Public
    }
}
