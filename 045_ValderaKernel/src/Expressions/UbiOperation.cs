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
