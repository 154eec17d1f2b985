/*
 * Declares a single method that turns a UbiProperty and its value into a log-history string.
 */
namespace AlteTra.Model.Main
{
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.Meta;
	
	public interface ILogHistoryValueProvider
	{
		string GetLogHistoryValue(UbiProperty prop, object value);
	}
}
