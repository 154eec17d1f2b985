/*
 * Native-compatible width and height pair. The cx-then-cy order matters under sequential layout.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace mshtml
{
    // Summary:
    //     Represents a size.
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [TypeIdentifier("3050f1c5-98b5-11cf-bb82-00aa00bdce0b", "mshtml.tagSIZE")]
	public struct tagSIZE
	{
		public int cx;
		public int cy;
	}
}
