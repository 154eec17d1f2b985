using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace mshtml
{
    // Summary:
    //     Represents a point in a two-dimensional space.
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [TypeIdentifier("3050f1c5-98b5-11cf-bb82-00aa00bdce0b", "mshtml.tagPOINT")]
	public struct tagPOINT
	{
		/// <summary>
		/// Field order must stay x then y to match the native point layout.
		/// </summary>
		public int x;
		public int y;
	}
}
