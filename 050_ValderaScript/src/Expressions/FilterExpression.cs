/*
 * Evaluates source[p]. Compilation types the source, then compiles the predicate in a new scope
 * whose element type is the source's element type. Evaluation walks the source and pushes each
 * item as the current element before testing the predicate. The result is a newly built list of
 * the matching items in source order.
 */
using System.Collections;


using Valdera.Script.Compiler;
using Valdera.Script.Helpers;
using Valdera.Script.Parser;

namespace Valdera.Script.Expressions
{
    /// <summary>
    /// Represents a "filter" expression.
    /// </summary>
    /// <remarks>
    /// source[p] filter expression which result is a list composed of source entries for which the predicate value is true.
    /// </remarks>
    internal class FilterExpression : Expression
    {
        private readonly Expression _source;
        private readonly Expression _predicate;
        private readonly TypeDescriptor _type;
        
        internal FilterExpression(ParseNode parseNode, Expression source, Expression predicate, TypeDescriptor type)
            : base (parseNode)
        {
            _source = source;
            _predicate = predicate;
            _type = type;
        }

        public override TypeDescriptor Type => _type;

        public override Expression CompileType(TypeCompiler typeCompiler)
        {
            Expression source = _source.CompileType(typeCompiler);
            // An untyped source cannot supply an element type yet, so the node is returned
            // unchanged.
            if (source.Type == null)
                return this;

            using (CompilationScope scope = typeCompiler.CreateScope())
            {
                scope.ElementType = typeCompiler.GetElementType(source);

                Expression predicate = _predicate.CompileType(typeCompiler);
                if (predicate.Type == null)
                    return this;

                // The predicate is converted to a boolean argument here, which lets GetValue cast
                // its result straight to bool.
                predicate = typeCompiler.MakeBooleanArg(predicate);

                return new FilterExpression(ParseNode, source, 
                                            predicate, 
                                            typeCompiler.MakeCollectionType(scope.ElementType));
            }
        }

        public override object GetValue(EvaluationContext context)
        {
            IEnumerable src = (IEnumerable)_source.GetValue(context);
            IList result = (IList)_type.Type.GetConstructor(System.Type.EmptyTypes).Invoke(new object[0]);

            foreach (object val in src)
            {
                // ElementExpression reads the pushed value, and the using block ends the push
                // before the next item is tested. For example, source {1, 2, 3} with predicate
                // element > 1 yields {2, 3}.
                using (EvaluationScope.PushElementValue(val))
                {
                    if ((bool)_predicate.GetValue(context))
                        result.Add(val);
                }
            }
            return result;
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
