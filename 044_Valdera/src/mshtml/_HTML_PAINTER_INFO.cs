/*
 * Mirrors a native painter-info structure field for field. Sequential layout with 4-byte packing
 * keeps the offsets matching.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace mshtml
{
    // Summary:
    //     Contains information about the HTML painter.
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [TypeIdentifier("3050f1c5-98b5-11cf-bb82-00aa00bdce0b", "mshtml._HTML_PAINTER_INFO")]
	public struct _HTML_PAINTER_INFO
	{
		public int lFlags;
		public int lZOrder;
		public Guid iidDrawObject;
		public tagRECT rcExpand;
	}
}
