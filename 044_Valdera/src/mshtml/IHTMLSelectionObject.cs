using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace mshtml
{
	// Summary:
	//     Provides a selection mechanism for choosing the object or collection of
	//     objects that is currently selected in a document.
	[Guid("3050F25A-98B5-11CF-BB82-00AA00BDCE0B")]
	[ComImport]
    [TypeIdentifier]
	public interface IHTMLSelectionObject
	{
		/// <summary>
		/// The range comes back as a bare IDispatch, so callers must cast it to the concrete range
		/// interface they expect.
		/// </summary>
		[DispId(1001)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		object createRange();
		/// <summary>
		/// The getter repeats DispId 1004 because late-bound calls resolve the property by that id,
		/// not by name.
		/// </summary>
		[DispId(1004)]
		string type
		{
			[DispId(1004)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
	}
}
