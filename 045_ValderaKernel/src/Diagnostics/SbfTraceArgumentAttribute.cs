/*
 * Trace parameter attribute that only forwards its parameter type and text to
 * SbfTraceParamAttribute.
 */
namespace Valdera.Kernel.Diagnostics
{
	public class SbfTraceArgumentAttribute : SbfTraceParamAttribute 
	{
		public SbfTraceArgumentAttribute(SbfTraceParamTypeEnum paramType, string arg):base(paramType, arg) {}

	}
}
