/*
 * Declares a parameterless delegate type that returns a UbiTransactionScope.
 */
namespace Valdera.Kernel.Meta
{
	public delegate UbiTransactionScope SbfTransactionScopeProviderDelegate();
}
