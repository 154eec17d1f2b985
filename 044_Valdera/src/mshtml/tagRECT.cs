/*
 * Native-compatible rectangle of four 32-bit edges. The field order left, top, right, bottom must
 * match the native layout.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace mshtml
{
    // Summary:
    //     Represents a rectangle.
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [TypeIdentifier("3050f1c5-98b5-11cf-bb82-00aa00bdce0b", "mshtml.tagRECT")]
	public struct tagRECT
	{
		public int left;
		public int top;
		public int right;
		public int bottom;
	}
}
