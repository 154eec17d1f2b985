/*
 * Trace output formats, numbered 0 to 3, with None last.
 */
namespace Valdera.Kernel.Diagnostics
{
	public enum SbfTraceOutputMode
	{
		Csv = 0,
		Xml = 1,
		Txt = 2,
		None = 3
	}
}
