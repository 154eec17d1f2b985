//------------------------------------------------------------------------------
// Classe	: UbiCompilationContext
//------------------------------------------------------------------------------
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Expressions
{

	/// <summary>
	/// The context for an expression compilation.
	/// </summary>
	/// <para>
	///
	///  This object stores all relevant information on an expression
	///  compilation. For example: to which package or class the
	///  expression must be compiled: this has an impact on the
	///  variable lookup and the call of methods.
	/// </para>
	public class UbiCompilationContext : UbiObject {
		private UbiParsePosition _lastValidPosition;

		/// <param ref="message">
		///  The compilation error description.
		/// </param>
		/// <summary>
		/// Add a compilation error : this will stop the whole expression compilation using
		///							  LastValidPosition saved inside the UbiCompilationContext
		/// </summary>
		protected internal void AddError(string message) {
			// The error is reported at LastValidPosition, the last position saved on this context.
			AddError(null, message);
		}


		/// <param ref="message">
		///  The compilation error description.
		/// </param>
		/// <param ref="position">
		///  The local position of the error in the expression.
		/// </param>
		/// <summary>
		/// Add a compilation error : this will stop the whole expression compilation
		/// </summary>
		protected internal void AddError(string message, UbiParsePosition position) {
			AddError(null, message, position);
		}

		/// <param ref="ex">
		///  The exception causing the compilation error.
		/// </param>
		/// <param ref="message">
		///  The compilation error description.
		/// </param>
		/// <summary>
		/// Add a compilation error. With the LastValidPosition saved inside the UbiCompilationContext
		/// </summary>
		/// <para>
		///
		///  This will stop the whole expression parsing.
		/// </para>
		protected internal void AddError(Exception ex, string message) {
			AddError(ex, message, _lastValidPosition);
		}

		/// <param ref="ex">
		///  The exception causing the compilation error.
		/// </param>
		/// <param ref="message">
		///  The compilation error description.
		/// </param>
		/// <param ref="position">
		///  The local position of the error in the expression.
		/// </param>
		/// <summary>
		/// Add a compilation error.
		/// </summary>
		/// <para>
		///
		///  This will stop the whole expression parsing.
		/// </para>
		protected internal void AddError(Exception ex, string message, UbiParsePosition position) {
			CompilationErrors.Add(new UbiCompilationError(ex, message, position));
			// Errors are always recorded; only outside lenient mode do they also throw and end
			// compilation.
			if (!IsLenientMode)
				throw new UbiException(ex, message);
		}

		/// <summary>
		/// Return a Compilation Error position 
		/// </summary>
		public UbiParsePosition LastValidPosition {
			get => _lastValidPosition;
			// The position is copied, so later changes to the caller's object do not move the
			// saved position.
			set => _lastValidPosition = new UbiParsePosition(value);
		}

		/// <summary>
		/// isLenentMode specifies if we want or not to leave the compiler when an unknown name or property is encountered.
		/// </summary>
		public bool IsLenientMode { get; set; }

		//------------------------------------------------------------
		// ResolveName method
		//------------------------------------------------------------
		/*@Null@*/

		/// <param name="name">
		///  The name to be looked up.
		/// </param>
		/// <returns>
		///  The result of the ResolveName method.
		/// </returns>
		/// <summary>
		/// Perform a name lookup.
		/// </summary>
		/// <para>
		///
		///  A name lookup is used to resolve bound variables in an
		///  expression. In other words, when an expression belongs to a
		///  UbiClass, the lookup can resolve variables belonging to the class.
		///  By default this always returns <code>null</code> (no variables
		///  are bound by default).
		/// </para>
		public virtual object ResolveName(string name) {
			return null;
		}

		/// <summary>
		/// Pushes the new scope.
		/// </summary>
		public void PushScope(bool isMethod){
			// The new scope links to the current one; PopScope restores it through Parent.
			Scope = new UbiScope(Scope,isMethod);
		}

		/// <summary>
		/// Pops the scope.
		/// </summary>
		public virtual void PopScope(){
			// Calls must be balanced with PushScope; popping the root scope leaves Scope set to
			// its parent.
			Scope = Scope.Parent;
		}

		/// <param name="expression">
		///  The expression to compile.
		/// </param>
		/// <returns>
		///  The result of the Compile method.
		/// </returns>
		/// <summary>
		/// Compile the given expression.
		/// </summary>
		/// <para>
		///
		///  This method should be refined to resolve compilation
		///  dependencies such as object instances.
		/// </para>
		public virtual UbiExpression Compile(string expression) {
			throw new UbiException("NIY");
		}

		/// <summary>
		/// Compiler Scope.
		/// </summary>
		/// <para>
		///
		///  This stores all the compilation dependencies of an
		///  expression according to the language descriptor. For example:
		///  if you want to compile an expression in a context
		///  of a given package, this object will store it.
		///
		///  Consequently, this you where to get variables in an
		///  expression, you would ask its compilation scope to resolve
		///  variable as expression.
		/// </para>
		public UbiScope Scope { get;  private set; } = new UbiScope();

		/// <summary>
		/// Holds UbiCompilationError entries in the order they were added.
		/// </summary>
		public UbiArrayList CompilationErrors { get; } = new UbiArrayList();

	}
}
