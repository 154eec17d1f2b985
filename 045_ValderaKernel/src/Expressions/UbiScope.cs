/*
 * Tracks local variables and their stack slots while scripts are compiled. Scopes form a chain
 * through Parent. A nested block scope starts its slots after those of its parent, while a method
 * scope starts again at slot 0 and also marks where name lookup stops. AddLocalVariable uses the
 * same lookup to reject redefinitions and shadowing before it gives the new variable the next free
 * slot.
 */
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using System.Collections.Generic;

namespace Valdera.Kernel.Expressions
{
	/// <summary>
	/// Summary description for UbiScope.
	/// </summary>
	public sealed class UbiScope
	{
	    private readonly UbiArrayList _variables = new UbiArrayList();
		/// <summary>
		/// First slot of this scope. A value of 0 also stops lookups from climbing to the parent.
		/// </summary>
		private readonly int _stackOffset;
		
		/// <summary>
		/// Shared counter for root keys, incremented under a lock on the UbiScope type; the first
		/// root scope gets key 1.
		/// </summary>
		private static int _lastKey;
		/// <summary>
		/// Root scope: no parent and slots starting at 0.
		/// </summary>
		internal UbiScope()
		{
			lock (typeof(UbiScope))
			{
                Key = ++_lastKey;
			}
		}

		/// <summary>
		/// Key is not set here, so child scopes have key 0. The return domain is copied from the
		/// parent when the child is created.
		/// </summary>
		internal UbiScope(UbiScope parent, bool isMethod)
		{
			Parent = parent;
			ReturnDomain = parent.ReturnDomain;
            // For example, a block scope whose parent starts at slot 0 and holds 2 variables
            // starts at slot 2.
            _stackOffset = isMethod ? 0 : parent._stackOffset + parent._variables.Count;
		}

        public UbiScope Parent { get; }

        public UbiDomain ReturnDomain { get; set; }

        /// <summary>
        /// Collects this scope's variables first, then the enclosing scopes' variables, stopping at
        /// a scope that starts at slot 0.
        /// </summary>
        private void AppendVariableList(List<UbiVariableExpression> listToAppend) {
            foreach (UbiVariableExpression item in _variables) listToAppend.Add(item);
            if (_stackOffset != 0)
                Parent.AppendVariableList(listToAppend);
        }

        public IEnumerable<UbiVariableExpression> Variables
        {
            get {
                List<UbiVariableExpression> list = new List<UbiVariableExpression>();
                AppendVariableList(list);
                return list;
            }
        }
			
		/// <summary>
		/// Names are compared exactly and case-sensitively; the innermost scope is searched first,
		/// and the search does not go past a method boundary.
		/// </summary>
		public UbiVariableExpression LookupLocalVariable(string name)
		{
		    for (int i = 0; i < _variables.Count; i++)
			{
                var var = (UbiVariableExpression)_variables[i];
				if (var.Name.Equals(name))
				{
					return var;
				}
			}
			if (_stackOffset != 0)
			{
				return Parent.LookupLocalVariable(name);
			}
			return null;
		}

		public UbiVariableExpression AddLocalVariable(string name, UbiDomain domain)
		{
			UbiVariableExpression var = LookupLocalVariable(name);
			if (var != null)
			{
				// A slot at or beyond this scope's start means the name is already in this scope;
				// a lower slot means it belongs to an enclosing scope.
				if (var.StackOffset >= _stackOffset)
				{
					throw new UbiException("cannot redefine variable " + name);
				}
				throw new UbiException("variable " + name + " shadows another variable with the same name");
			}
			// Slot example: a scope starting at slot 2 with one variable gives the new variable
			// slot 3.
			var = new UbiVariableExpression(name, domain, _stackOffset + _variables.Count, true);
			_variables.Add(var);
			return var;
		}

		public int Key { get; }
	}
}
