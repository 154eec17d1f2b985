using Valdera.Kernel.Collections;

namespace Valdera.Kernel.Expressions
{
	/// <summary>
	/// Interface for expression operations
	/// </summary>
	public interface UbiOperation
	{
		/// <summary>
		/// Apply this operation on a given value for input parameters
		/// </summary>
		bool ApplyTo(UbiOperationTarget exp, UbiOperationParameter parameter);
	}
}

namespace Valdera.Kernel.Expressions
{
	/// <summary>
	/// What an operation is applied to (an expression).
	/// </summary>
	public interface UbiOperationTarget
	{
	}

	/// <summary>
	/// The input given to an operation as it walks the expressions.
	/// </summary>
	public interface UbiOperationParameter
	{
	}
}
