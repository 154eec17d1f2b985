//------------------------------------------------------------------------------
// Classe	: UbiCompilationError
//------------------------------------------------------------------------------
using System;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Expressions
{

	/// <summary>
	/// An expression compilation error
	/// </summary>
	/// <para>
	///
	///  An expression compilation error records why there was a
	///  problem compiling an expression.
	/// </para>
	public class UbiCompilationError {
		/// <param name="exception">
		///  The exception responsible for this error, if any.
		/// </param>
		/// <param name="message">
		///  The error message.
		/// </param>
		/// <param name="position">
		///  The position of the error in the expression.
		/// </param>
		/// <summary>
		/// Protected Constructor
		/// </summary>
		protected internal UbiCompilationError(Exception exception, string message, UbiParsePosition position) {
			Message = message;
			Exception = exception;
			// The position is copied, so the error keeps the location it had when it was recorded.
			Position = new UbiParsePosition(position);
		}

		/// <summary>
		/// Compilation error message.
		/// </summary>
		public string Message { get; }

		/// <summary>
		/// Compilation error position.
		/// </summary>
		public UbiParsePosition Position { get;  }

        /// <summary>
        /// Compilation exception.
        /// </summary>
        public Exception Exception { get; }


        /// <returns>
        ///  The result of the ToString method.
        /// </returns>
        /// <summary>
        /// A human readable description of the compilation error.
        /// </summary>
        public override string ToString() {
			// Example: "x undefined @ 12 : (3, 1)"; the column is printed before the line.
			return Message + " @ " + Position.Index + " : (" + Position.Column + ", " + Position.Line + ")";
		}
	}
}
