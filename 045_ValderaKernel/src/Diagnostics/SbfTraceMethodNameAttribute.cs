/*
 * Trace parameter attribute that only forwards its parameter type and text to
 * SbfTraceParamAttribute.
 */
namespace Valdera.Kernel.Diagnostics
{
	public class SbfTraceMethodNameAttribute : SbfTraceParamAttribute 
	{
		public SbfTraceMethodNameAttribute(SbfTraceParamTypeEnum paramType, string arg):base(paramType, arg) {}

	}
}
