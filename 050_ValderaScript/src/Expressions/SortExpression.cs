/*
 * Sorts a collection by one or more criteria into a new collection, leaving the source as it was.
 * Criteria are compiled in a scope whose element type is the source's, and the result type is a
 * collection of that element type. At run time the elements are copied into a fresh instance of
 * that type and sorted with a SortComparer built by reflection for the element type.
 */
using System;
using System.Collections.Generic;
using Valdera.Script.Helpers;
using Valdera.Script.Compiler;
using Valdera.Script.Parser;
using System.Reflection;
namespace Valdera.Script.Expressions
{
    internal class SortExpression : Expression
    {
        private readonly Expression _source;
        private readonly Expression[] _criterias;
        private readonly TypeDescriptor _type;
        internal SortExpression(ParseNode parseNode, Expression source, Expression[] criterias, TypeDescriptor type)
          : base(parseNode)
        {
            _source = source;
            _criterias = criterias;
            _type = type;
        }
        public override TypeDescriptor Type => _type;
        public override Expression CompileType(TypeCompiler typeCompiler)
        {
            var source = _source.CompileType(typeCompiler);
            if (source.Type == null)
                return this;
            using (typeCompiler.CreateScope())
            {
                var criterias = new Expression[_criterias.Length];
                // Criteria refer to the element through the scope, so the element type must be set
                // before they are compiled.
                typeCompiler.CurrentScope.ElementType = typeCompiler.GetElementType(source);
                for (int i = 0; i < criterias.Length; i++)
                {
                    criterias[i] = _criterias[i].CompileType(typeCompiler);
                    if (criterias[i].Type == null)
                        return this;
                }
                return new SortExpression(ParseNode, source, criterias, typeCompiler.MakeCollectionType(typeCompiler.CurrentScope.ElementType));
            }
        }
        public override object GetValue(EvaluationContext context)
        {
            var src = (System.Collections.IEnumerable)_source.GetValue(context);
            var res = (System.Collections.IList)_type.Type.GetConstructor(new System.Type[0]).Invoke(new object[0]);
            foreach (var o in src)
                res.Add(o);
            // The first generic argument of the result collection is taken as the element type, so
            // SortComparer is instantiated for that type.
            var t = _type.Type.GetGenericArguments()[0];
            var comparerType = typeof(SortComparer<>).MakeGenericType(new System.Type[] { t });
            var comparer = comparerType.GetConstructor(new System.Type[] { typeof(Expression[]) }).Invoke(new object[] { _criterias });
            // Calls the collection's Sort overload that takes the comparer, found by reflection
            // because the element type is only known at run time.
            res.GetType().GetMethod("Sort", new System.Type[] { comparerType }).Invoke(res, new object[] { comparer });
            return res;
        }
        internal override void ClearDebugInformations()
        {
            base.ClearDebugInformations();
            _source?.ClearDebugInformations();
            foreach (var c in _criterias)
                c.ClearDebugInformations();
        }
        protected internal override bool IsConstant => false;
    }
}
