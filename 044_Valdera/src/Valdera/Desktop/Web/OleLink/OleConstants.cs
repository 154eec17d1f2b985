namespace Valdera.Desktop.Web.OleLink
{
	/// <summary>
	/// Result codes of the OLE calls (winerror.h, docobj.h).
	/// </summary>
	public enum HRESULT
	{
		S_OK = 0,
		S_FALSE = 1
	}

	public enum OLECMDERR
	{
		S_OK = 0,
		E_NOTSUPPORTED = unchecked((int)0x80040100),
		E_NOINTERFACE = unchecked((int)0x80004002)
	}

	/// <summary>
	/// The MSHTML editing command identifiers the component sends (mshtmcid.h).
	/// </summary>
	public enum IDM
	{
		IDM_EMPTYGLYPHTABLE = 2260,
		IDM_MULTIPLESELECTION = 2393,
		IDM_2D_POSITION = 2394,
		IDM_LIVERESIZE = 2398,
		IDM_ATOMICSELECTION = 2399,
		IDM_DISABLE_EDITFOCUS_UI = 2404,
		IDM_RESPECTVISIBILITY_INDESIGN = 2405,
		IDM_OVERRIDE_CURSOR = 2420
	}
}
