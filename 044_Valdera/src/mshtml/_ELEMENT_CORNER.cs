using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace mshtml
{
    // Summary:
    //     Defines the possible types of corners in an HTML document.
    [TypeIdentifier("3050f1c5-98b5-11cf-bb82-00aa00bdce0b", "mshtml._ELEMENT_CORNER")]
	public enum _ELEMENT_CORNER
	{
		ELEMENT_CORNER_NONE = 0,
		ELEMENT_CORNER_TOP = 1,
		ELEMENT_CORNER_LEFT = 2,
		ELEMENT_CORNER_BOTTOM = 3,
		ELEMENT_CORNER_RIGHT = 4,
		ELEMENT_CORNER_TOPLEFT = 5,
		ELEMENT_CORNER_TOPRIGHT = 6,
		ELEMENT_CORNER_BOTTOMLEFT = 7,
		ELEMENT_CORNER_BOTTOMRIGHT = 8,
		/// <summary>
		/// 0x7fffffff forces the enum to a 32-bit int, matching the native enum size; it is not a
		/// real corner.
		/// </summary>
		ELEMENT_CORNER_Max = 0x7fffffff,
	}
}
