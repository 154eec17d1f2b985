/*
 * Models one level of name declarations during type compilation, chained to the compiler's current
 * scope at the moment it is created. It inherits the parent's element type until a caller
 * overrides it. Disposing it hands it back to the compiler to pop, so it is meant to be used in a
 * using block.
 */
using System;
using System.Collections.Generic;
using Valdera.Script.Expressions;

namespace Valdera.Script.Compiler
{
    internal class CompilationScope : IDisposable
    {
        private readonly TypeCompiler _compiler;

        private readonly Dictionary<string, Expression> _declarations =
          new Dictionary<string, Expression>();
        internal CompilationScope(TypeCompiler compiler)
        {
            _compiler = compiler;
            ParentScope = compiler.CurrentScope;
            ElementType = ParentScope?.ElementType;
        }
        internal CompilationScope ParentScope { get; }

        internal void AddDeclaration(string name, Expression exp)
        {
            // Only this level is checked, so a name may shadow one declared in a parent scope.
            if (_declarations.ContainsKey(name))
                throw exp.CompilationException(null, "duplicate name in scope: " + name);
            _declarations[name] = exp;
        }
        /// <summary>
        /// Searches this scope, then each parent in turn; depth grows by one per parent visited, so
        /// a name found in the grandparent adds 2.
        /// </summary>
        internal Expression LookupDeclaration(string name, ref int depth)
        {
            if (name == null)
                return null;
            if (_declarations.TryGetValue(name, out var exp))
                return exp;
            depth++;
            return ParentScope?.LookupDeclaration(name, ref depth);
        }
        internal TypeDescriptor ElementType { get; set; }

        void IDisposable.Dispose()
        {
            _compiler.PopScope(this);
        }
    }
}
