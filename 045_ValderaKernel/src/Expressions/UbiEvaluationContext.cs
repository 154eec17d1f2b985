//------------------------------------------------------------------------------
// Classe	: UbiEvaluationContext
//------------------------------------------------------------------------------


using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Expressions
{
	/// <summary>
	/// The context for an expression evaluation.
	/// </summary>
	public class UbiEvaluationContext : UbiObject {
		private readonly UbiGlobalVariableRegistry _registry;
		private readonly UbiArrayList _stack;
		private int _methodOffset;

		/// <summary>
		/// Default constructor
		/// </summary>
		public UbiEvaluationContext() {
			_stack = new UbiArrayList();
		}

		public UbiEvaluationContext(UbiGlobalVariableRegistry registry) {
			_registry = registry;
			_stack = new UbiArrayList();
		}


		/// <param name="offset">
		///  The offset of the value on the stack
		/// </param>
		/// <returns>
		///  The result of the GetStackValue method.
		/// </returns>
		/// <summary>
		/// Retrieves a value from the stack.
		/// </summary>
		internal object GetStackValue(int offset) {
			// Offsets are relative to the current frame opened by OpenStackFrame.
			return _stack[_methodOffset + offset];
		}

		/// <param name="offset">
		///  The offset of the value to store on the stack
		/// </param>
		/// <param name="val">
		///  The value to store on the stack
		/// </param>
		/// <summary>
		/// Store a value on the stack.
		/// </summary>
		public void SetStackValue(int offset, object val) {
			// Writing past the end grows the stack first, so a frame can set its slots in any
			// order.
			if (_methodOffset + offset >= _stack.Count) {
				_stack.Expand(_methodOffset + offset + 1);
			}
			_stack[_methodOffset + offset] = val;
		}


		/// <returns>
		///  The result of the OpenStackFrame method.
		/// </returns>
		/// <summary>
		/// Open an evaluation frame.
		/// </summary>
		/// <para>
		///
		///  An evaluation frame is a specific area in the calculation
		///  stack where all local variables of a given expression
		///  are stored.
		/// </para>
		public int OpenStackFrame() {
			int oldOffset = _methodOffset;
			// The new frame starts at the current end of the stack; the returned old offset must
			// be passed back to CloseStackFrame.
			_methodOffset = _stack.Count;
			return oldOffset;
		}


		/// <param name="offset">
		///  The old offset.
		/// </param>
		/// <summary>
		/// Close an evaluation frame.
		/// </summary>
		public void CloseStackFrame(int offset) {
			// Drops every slot of the closing frame, then restores the caller's frame base.
			_stack.Truncate(_methodOffset);
			_methodOffset = offset;
		}


		//------------------------------------------------------------
		// GetGlobalValue method
		//------------------------------------------------------------
		/*@Null@*/

		/// <param name="name">
		///  The name of the global variable.
		/// </param>
		/// <returns>
		///  The result of the GetGlobalValue method.
		/// </returns>
		/// <summary>
		/// Retrieves the value of a global variable, if any.
		/// </summary>
		/// <para>
		///
		///  The global variables represent all possible values one may want
		///  to share amongst all expression contexts. For example, this
		///  allows one to store the current time.
		/// </para>
		public virtual object GetGlobalValue(string name) {
			// Without a registry, every global variable reads as null.
			return _registry?.GetGlobalValue(name);
		}
	}
}
