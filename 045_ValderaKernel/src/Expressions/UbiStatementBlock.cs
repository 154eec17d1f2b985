/*
 * Runs a sequence of statements in order and returns the first result that is not VoidValue, so a
 * return stops the block early. Any exception from a statement is wrapped with that statement's
 * text. CheckAbruptCompletion reports whether the block always ends abruptly, and throws when a
 * statement follows one that always ends abruptly.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using System.Collections.Generic;

namespace Valdera.Kernel.Expressions
{
	/// <summary>
	/// Summary description for UbiStatementBlock.
	/// </summary>
	public sealed class UbiStatementBlock : UbiStatement {
		public UbiStatementBlock(UbiExpression[] statements)
		{
			Statements = statements;
		}
		
        public UbiExpression[] Statements { get; }

        internal override IEnumerable<UbiExpression> GetSubExpressions()
        {
            // The array itself is returned as the sequence.
            return Statements;
        }
		
		protected internal override object GetValue(SbfContext context, object thisObj)
		{
			for (int i = 0; i < Statements.Length; i++)
			{
                try
				{
					object subR = Statements[i].GetValue(context, thisObj);
					// Any other value, including null from a bare return, ends the block.
					if (subR != VoidValue)
					{
						return subR;
					}
				}
				catch (System.Exception e)
				{
					// This also wraps the UbiException raised by a throw statement, so nested
					// blocks add one wrapping layer per level.
					throw new UbiException(e, "error while evaluating: " + Statements[i]);
				}
			}
			return VoidValue;
		}

		public override string Format(bool exact)
		{
			if (!exact)
			{
				// The short form hides the statements.
				return "{ ... }";	
			}
			return FormatArray(Statements, exact, "{", "; ", "}");
		}
		
		public override bool CheckAbruptCompletion()
		{
			// An empty block completes normally.
			if (Statements.Length == 0)
			{
				return false;
			}
			for (int i = 0; i < Statements.Length; i++)
			{
				bool stat = Statements[i].CheckAbruptCompletion();
				if (stat)
				{
					if (i < Statements.Length - 1)
					{
						// For example, with statements [a, return, b], the return is abrupt at
						// index 1 and b is reported as unreachable.
						throw new UbiException("statement will never be executed: " + Statements[i + 1]);
					}
					return true;
				}
			}
			return false;		
		}
		
		public override bool PropagateOperation(UbiOperation operation, UbiOperationParameter parameter)
		{
			return UbiExpression.ArrayPropagate(Statements, operation, parameter);
		}
	}
}
