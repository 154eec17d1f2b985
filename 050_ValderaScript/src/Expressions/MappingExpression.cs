/*
 * Evaluates source >> mapping. The mapping is compiled in a new scope whose element type comes
 * from the source. At run time the mapping is evaluated once per source item, with that item
 * pushed as the current element. The result is a new list of mapped values in source order, typed
 * as a collection of the mapping's type.
 */
using System.Collections;


using Valdera.Script.Compiler;
using Valdera.Script.Helpers;
using Valdera.Script.Parser;

namespace Valdera.Script.Expressions
{
    /// <summary>
    /// Represnets a mapping expression <c>source >> mapping</c>.
    /// </summary>
    internal class MappingExpression : Expression
    {
        private readonly TypeDescriptor _type;

        internal MappingExpression(ParseNode parseNode, Expression source, Expression mapping, TypeDescriptor type)
            : base(parseNode)
        {
            Source = source;
            Mapping = mapping;
            _type = type;
        }

        public Expression Source { get; }

        public Expression Mapping { get; }

        public override TypeDescriptor Type => _type;

        public override Expression CompileType(TypeCompiler typeCompiler)
        {
            Expression source = Source.CompileType(typeCompiler);
            // Without a source type no element type can be derived, so the node stays uncompiled;
            // the same applies below when the mapping has no type.
            if (source.Type == null)
                return this;

            using (CompilationScope scope = typeCompiler.CreateScope())
            {
                scope.ElementType = typeCompiler.GetElementType(source);

                Expression mapping = Mapping.CompileType(typeCompiler);
                if (mapping.Type == null)
                    return this;

                return new MappingExpression(ParseNode, source, mapping, typeCompiler.MakeCollectionType(mapping.Type));
            }
        }

        public override object GetValue(EvaluationContext context)
        {
            IEnumerable src = (IEnumerable)Source.GetValue(context);
            IList result = (IList)_type.Type.GetConstructor(System.Type.EmptyTypes).Invoke(new object[0]);

            foreach (object val in src)
            {
                // ElementExpression reads this pushed value. For source {1, 2, 3} and mapping
                // element * 2, the result is {2, 4, 6}.
                using (EvaluationScope.PushElementValue(val))
                {
                    object mappedVal = Mapping.GetValue(context);
                    result.Add(mappedVal);
                }
            }

            return result;
        }

        internal override void ClearDebugInformations()
        {
            base.ClearDebugInformations();
            Source?.ClearDebugInformations();
            Mapping?.ClearDebugInformations();
        }

        protected internal override bool IsConstant => false;
    }
}
