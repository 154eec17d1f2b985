/*
 * Hosts the WebBrowser ActiveX control inside a WinForms user control and answers MSHTML's host
 * callbacks itself: client site, UI handler, show-UI, drop target, edit host and designer, service
 * provider and security manager. Content comes in through LoadFromString (an in-memory UTF-8
 * stream handed to IPersistStreamInit), LoadEmptyDocument or LoadUrl. Each of these clears the
 * cached document, shows the wait overlay and pumps messages while it polls the browser. The
 * DocumentComplete handler then caches the document, hides the overlay and subscribes to browser
 * events; when IsEditMode is set it also subscribes to document events and turns on a fixed set of
 * MSHTML editing options. The cached IHTMLDocument2 is shared state: the command helpers do
 * nothing while it is null, and several public members dereference it directly, so they must run
 * only after a document has completed.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using mshtml;
using Valdera.Desktop.Forms;
using Valdera.Kernel.Core;
using System.ComponentModel;
using System.Drawing;
using Valdera.Desktop.Web.OleLink;
using System.Reflection;

namespace Valdera.Desktop.Web
{
	using IServiceProvider = OleLink.IServiceProvider;
    public class UbiHtmlComponent : UserControl,
		MsHtmlInterop.IOleClientSite, MsHtmlInterop.IOleDocumentSite,
		MsHtmlInterop.IDocHostUIHandler, IBrowserHost, IWebBrowserEvents,
		global::Valdera.Desktop.Web.OleLink.IServiceProvider,
		IHtmlDocumentEvents2, mshtml.IHTMLEditHost, mshtml.IHTMLEditDesigner,
		MsHtmlInterop.IDocHostShowUI, MsHtmlInterop.IDropTarget,
		MsHtmlInterop.IInternetSecurityManager, IUbiHtmlBaseComponent,
		MsHtmlInterop.IOleContainer, MsHtmlInterop.IParseDisplayName
	{
		/// <summary>
		/// Kept as fields next to the security manager GUID; QueryService compares only against
		/// _IID_SecurityManager and the edit-host pair.
		/// </summary>
		private Guid _IID_TopLevelBrowser = new("4C96BE40-915C-11CF-99D3-00AA004AE837");
		private Guid _IID_WebBrowserApp = new Guid("0002DF05-0000-0000-C000-000000000046");
		/// <summary>
		/// QueryService hands out the security manager interface only when both the service id and
		/// the requested interface id equal this GUID.
		/// </summary>
		readonly Guid _IID_SecurityManager = new("79eac9ee-baf9-11ce-8c82-00aa004ba90b");

		private Guid _CLSID_SecurityManager = new("7b8a2d94-0ac9-11d1-896c-00c04fb6bfc4");

		/// <summary>
		/// Cookie for the browser event sink. Null means not connected, and
		/// _disconnectFromWebBrowser relies on that to be callable repeatedly.
		/// </summary>
		private AxHost.ConnectionPointCookie? _browserCookie;


		/// <summary>
		/// Meaningful only while _documentCp is non-null; it is the value Unadvise needs to detach
		/// this sink.
		/// </summary>
		private int _documentCookie;

		/// <summary>
		/// Connection point for document events. Null means this object is not advised, which makes
		/// _disconnectFromWebDocument a no-op.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint? _documentCp;

		/// <summary>
		/// PreserveSig is false, so a failing HRESULT surfaces as an exception and the out stream
		/// is only read on success.
		/// </summary>
		[DllImport("ole32.dll", PreserveSig = false)]
		static public extern void CreateStreamOnHGlobal(IntPtr hGlobal,
														bool fDeleteOnRelease,
														out System.Runtime.InteropServices.ComTypes.IStream pStream);

		/// <summary>
		/// Returns the raw HRESULT; _setFeatureEnabled treats any non-zero value as failure.
		/// </summary>
		[DllImport("urlmon.DLL", EntryPoint = "CoInternetSetFeatureEnabled")]
		static public extern int CoInternetSetFeatureEnabled(INTERNETFEATURELIST featureEntry,
															 int dwFlags,
															 bool fEnable);

		[DllImport("urlmon.DLL", EntryPoint = "CoInternetIsFeatureEnabled")]
		static public extern int CoInternetIsFeatureEnabled(INTERNETFEATURELIST featureEntry,
															int dwFlags);

		/// <summary>
		/// Set only by _etablishContext when DocumentComplete fires, and cleared at the start of
		/// every load so stale documents are never used.
		/// </summary>
		protected IHTMLDocument2? _htmDocument2 = null;

		public UbiHtmlComponent()
		{
			InitializeComponent();

			System.Threading.Thread.CurrentThread.ApartmentState = System.Threading.ApartmentState.STA;

			((MsHtmlInterop.IOleObject)_axWebBrowser.GetOcx()!).SetClientSite(this);

			// Enables the feature for the whole process, so it also affects other browser controls
			// created in it.
			_setFeatureEnabled();

			this._browserCookie = null;

			this._documentCp = null;

			this._isEditMode = false;
		}

		public void LoadFromString(string sDocument)
		{
			this.StartWaitComponent();

			// Clearing the cache keeps _waitDocumentComplete polling until DocumentComplete sets
			// it again for the new content.
			_htmDocument2 = null;

			// In debug builds the raw markup is written to a fixed local file, replacing it on
			// each load.
			if (UbiCore.IsDebug)
			{
				using (System.IO.StreamWriter writer = new("c:\\temp_sauv.html", false))
				{
					writer.WriteLine(sDocument);
				}
			}

			IHTMLDocument2? htmDoc2 = (IHTMLDocument2?)_axWebBrowser.Document;
			// A blank page is loaded first when the browser has no document yet, so there is a
			// document object to receive the stream.
			if (htmDoc2 == null)
			{
				LoadEmptyDocument();
				htmDoc2 = (IHTMLDocument2?)_axWebBrowser.Document;
			}

			System.Runtime.InteropServices.ComTypes.IStream? stream;
			// A byte order mark and a trailing NUL are added around the text. For "<p>" that is 3
			// BOM bytes, 3 text bytes and 1 NUL, giving 7 bytes.
			byte[] docBytes = System.Text.Encoding.UTF8.GetBytes("\uFEFF" + sDocument + "\0");
			IntPtr hDoc = Marshal.AllocHGlobal(docBytes.Length);
			Marshal.Copy(docBytes, 0, hDoc, docBytes.Length);
			// With fDeleteOnRelease true the stream owns hDoc and releases it with itself, so this
			// method never frees it.
			CreateStreamOnHGlobal(
				hDoc,
				fDeleteOnRelease: true,
				out stream);
			if (stream == null)
				throw new Exception("Could not allocate document stream");

			IntPtr pcb = IntPtr.Zero;
			// Seek writes the new 64-bit position into this buffer; seeking to the end with offset
			// 0 reports the stream size.
			pcb = Marshal.AllocHGlobal(Marshal.SizeOf(pcb));
			if (pcb == IntPtr.Zero)
				throw new Exception("Could not load document");

			stream.Seek(0, 2 /*STREAM_SEEK_END*/, pcb);
			long lStreamSize = Marshal.ReadInt64(pcb);
			Marshal.FreeHGlobal(pcb);

			// When the reported size differs from the byte count, the stream is cut or grown to
			// exactly docBytes.Length.
			if (lStreamSize != docBytes.Length)
				stream.SetSize(docBytes.Length);

			// Rewinds to the start; Load reads from the current position, and after the size check
			// that is the end.
			stream.Seek(0, 0 /*STREAM_SEEK_SET*/, IntPtr.Zero);

			MsHtmlInterop.IPersistStreamInit? persiStreamInit = htmDoc2 as MsHtmlInterop.IPersistStreamInit;
			if (persiStreamInit != null)
			{
				// InitNew resets the document before Load, as IPersistStreamInit requires before
				// loading into an initialised object.
				persiStreamInit.InitNew();
				persiStreamInit.Load((MsHtmlInterop.IStream)stream);

				persiStreamInit = null;

				_waitDocumentComplete();
			}
			else
				throw new Exception("Could not load document");

			stream = null;
		}

		public void LoadEmptyDocument()
		{
			// Boxed zero pointers stand for the optional Navigate arguments.
			object Empty = IntPtr.Zero;
			object TargetFrame = IntPtr.Zero;
			object PostData = IntPtr.Zero;
			object Headers = IntPtr.Zero;

			StartWaitComponent();
			_htmDocument2 = null;

			try
			{
				// Only COMExceptions are caught, and HandleComException swallows just the
				// not-supported code; anything else is logged and rethrown.
				_axWebBrowser.Navigate("about:blank", ref Empty, ref TargetFrame, ref PostData, ref Headers);
				_waitDocumentComplete();
			}
			catch (COMException ex)
			{
				HandleComException(ex);
			}
		}

		public void LoadUrl(string url)
		{
			this._htmDocument2 = null;
			// Flags are passed as 0 and target frame, post data and headers as empty strings. No
			// exception handling here, so navigation errors reach the caller.
			object _Empty = 0;
			object Empty = "";

			StartWaitComponent();
			this._axWebBrowser.Navigate(url, ref _Empty, ref Empty, ref Empty, ref Empty);

			this._waitDocumentComplete();
		}

		public void Focus()
		{
			this._axWebBrowser.Focus();
		}

		/// <summary>
		/// Each setter below boxes the flag as the command input for its IDM command. Nothing
		/// happens while no document is cached.
		/// </summary>
		public void SetDisableEditFocusMode(bool mode)
		{
			var data = (object)mode;
			this._execMSHTMLCmd((int)IDM.IDM_DISABLE_EDITFOCUS_UI, data, null);
		}

		public void SetRespectVisibility(bool mode)
		{
			var data = (object)mode;
			this._execMSHTMLCmd((int)IDM.IDM_RESPECTVISIBILITY_INDESIGN, data, null);
		}

		public void SetOverrideCursor(bool mode)
		{
			var data = (object)mode;
			this._execMSHTMLCmd((int)IDM.IDM_OVERRIDE_CURSOR, data, null);
		}

		public void SetLiveResize(bool mode)
		{
			var data = (object)mode;
			this._execMSHTMLCmd((int)IDM.IDM_LIVERESIZE, data, null);
		}

		public void Set2DPosition(bool mode)
		{
			var data = (object)mode;
			this._execMSHTMLCmd((int)IDM.IDM_2D_POSITION, data, null);
		}

		public void SetMultipleSelection(bool mode)
		{
			var data = (object)mode;
			this._execMSHTMLCmd((int)IDM.IDM_MULTIPLESELECTION, data, null);
		}

		public void SetAtomicSelection(bool mode)
		{
			var data = (object)mode;
			this._execMSHTMLCmd((int)IDM.IDM_ATOMICSELECTION, data, null);
		}

		public void ShowAllTags()
		{
		}

		public void HideAllTags()
		{
		}

		public void AddGlyph(string elementName,
							  string? url,
							  int tagMode,
							  int alignment,
							  int posMode,
							  int direction,
							  int width,
							  int height)
		{
		}

		/// <summary>
		/// Sends the command with no input; _execMSHTMLCmd turns the nulls into missing arguments.
		/// </summary>
		public void EmptyGlyphTable()
		{
			this._execMSHTMLCmd((int)IDM.IDM_EMPTYGLYPHTABLE, null, null);
		}

		/// <summary>
		/// Stays null until DocumentComplete has run for the current load.
		/// </summary>
		public IHTMLDocument2? HtmlDocument
		{
			get
			{
				return this._htmDocument2;
			}
		}

		/// <summary>
		/// One-shot gate for CallJS. It is set by a call with disableJSCall true and cleared only
		/// in DocumentComplete, so at most one such call runs per loaded document.
		/// </summary>
		private bool _disableJSCall = false;

		/// <summary>
		/// Uses the gating form, so no later CallJS runs until the next document completes.
		/// </summary>
		public void CallJS(string funcName, object[] argValues)
		{
			CallJS(funcName, argValues, true);
		}

		public void CallJS(string funcName, object[] argValues, bool disableJSCall)
		{
			// Returns quietly when GetAcroDocShim finds nothing; this check runs before the gate,
			// so the gate is left unchanged in that case.
			if (GetAcroDocShim() == null)
				return;

			if (_disableJSCall) return;
			// The gate closes before the script call, so it stays closed even if the invocation
			// throws.
			if (disableJSCall) _disableJSCall = true;

			// The document's Script object is the window; the function is invoked by name through
			// late binding, with argValues in order.
			dynamic window = _htmDocument2!.Script;

			window.GetType().InvokeMember(funcName,
				BindingFlags.InvokeMethod, null, window,
				argValues);
		}

		/// <summary>
		/// With a cached document, only the direct children of body are searched and the first one
		/// that casts to the shim interface is returned. Without one, the browser's own document
		/// object is tried.
		/// </summary>
		public AcroPDFLib.IAcroAXDocShim? GetAcroDocShim()
		{
			if (_htmDocument2 != null)
			{
				foreach (IHTMLElement iChild in (IHTMLElementCollection)_htmDocument2.body.children)
				{
					var iShim = iChild as AcroPDFLib.IAcroAXDocShim;
					if (iShim != null)
						return iShim;
				}

				return null;
			}

			return _axWebBrowser.Document as AcroPDFLib.IAcroAXDocShim;
		}

		public IntPtr getHWND()
		{
			return this._axWebBrowser.Handle;
		}

		/// <summary>
		/// The control's Handle and the browser's own HWND property are returned separately; they
		/// need not be the same window.
		/// </summary>
		public int getHWND2()
		{
			return this._axWebBrowser.HWND;
		}

		/// <summary>
		/// Needs a cached document; the body becomes editable through IHTMLElement3.
		/// </summary>
		public void SetEditMode()
		{
			((IHTMLElement3)this._htmDocument2!.body).contentEditable = "true";
		}

		/// <summary>
		/// Asks the document's service provider for the HTML edit services and registers the
		/// designer there. Needs a cached document, and a warning box is shown for objects that are
		/// not designers.
		/// </summary>
		public void AddEditDesigner(object obj)
		{
			if (false == (obj is IHTMLEditDesigner))
			{
				MessageBox.Show("warning, no designer");
				return;
			}

			MsHtmlInterop.IServiceProvider? isp = (MsHtmlInterop.IServiceProvider)this._htmDocument2!;

			var editDesigner = (IHTMLEditDesigner)obj;
			if (isp != null)
			{
				object o;
				isp.RemoteQueryService(ref CGID.SHtmlEditServicesGuid,
										ref CGID.IHtmlEditServicesGuid,
										out o);

				var htmlEditServices = (mshtml.IHTMLEditServices)o;
				htmlEditServices.AddDesigner(editDesigner);

			}
			else
				MessageBox.Show("warning isp=null");
		}

		/// <summary>
		/// Mirrors AddEditDesigner, but a non-designer object is ignored without a message.
		/// </summary>
		public void RemoveEditDesigner(object obj)
		{
			if (false == (obj is IHTMLEditDesigner))
			{
				return;
			}

			MsHtmlInterop.IServiceProvider? isp =
				(MsHtmlInterop.IServiceProvider)this._htmDocument2!;

			var editDesigner = (IHTMLEditDesigner)obj;
			if (isp != null)
			{
				object o;
				isp.RemoteQueryService(ref CGID.SHtmlEditServicesGuid,
										ref CGID.IHtmlEditServicesGuid,
										out o);

				var htmlEditServices = (mshtml.IHTMLEditServices)o;
				htmlEditServices.RemoveDesigner(editDesigner);
			}
		}

		public void SetCursor(Cursor curs)
		{
			// Assigns only on a change, so repeated calls with the same cursor do nothing.
			if (curs != Cursor.Current)
				Cursor.Current = curs;
		}


		public Cursor? GetCursor()
		{
			return Cursor.Current;
		}


		/// <summary>
		/// Read by _etablishContext, RaiseBeforeNavigate and TranslateAccelerator. It must be set
		/// before a load for the edit setup to run at DocumentComplete.
		/// </summary>
		protected bool _isEditMode;
		public bool IsEditMode
		{
			get
			{
				return this._isEditMode;
			}
			set
			{
				this._isEditMode = value;
			}
		}

		/// <summary>
		/// Loops while no document is cached or the cached one reports "loading".
		/// Application.DoEvents lets DocumentComplete run on this thread and fill the cache. When
		/// the browser already has a document but the cache is still empty, it sleeps once and
		/// leaves instead of waiting.
		/// </summary>
		protected void _waitDocumentComplete()
		{
			try
			{
				while
				(
					this._htmDocument2?.readyState == null
					||
					this._htmDocument2.readyState.Equals("loading")
				)
				{
					if (this._axWebBrowser.Document != null && this._htmDocument2 == null)
					{
						UbiCore.Sleep(100);
						break;
					}

					Application.DoEvents();
					System.Threading.Thread.Sleep(100);
				}
			}
			catch (Exception e)
			{
				UbiLog.Exception(e);
				MessageBox.Show("error waiting for docComp : " + e);
			}
		}

		/// <summary>
		/// The order matters: cache the document, hide the overlay, stop for non-HTML documents,
		/// wait until it stops loading, then attach sinks. The edit commands need the cache set
		/// first, because _execMSHTMLCmd does nothing without it.
		/// </summary>
		private void _etablishContext()
		{
			this._htmDocument2 = _axWebBrowser.Document as IHTMLDocument2;

			HideWaitComponent();

			if (this._htmDocument2 == null)
			{
				return;
			}

			this._waitDocumentComplete();

			this._connectToWebBrowser();

			var webDoc = this._htmDocument2;
			if (this._isEditMode)
			{
				this._connectToDocument();

				// Lets script and callers attach custom properties to the document's DOM objects.
				webDoc.expando = true;

				this.Set2DPosition(true);
				this.SetMultipleSelection(false);
				this.SetAtomicSelection(true);
				this.SetLiveResize(true);
				this.SetRespectVisibility(true);
				this.SetDisableEditFocusMode(true);
			}
		}


		protected IHTMLElement? _htmCurrentElement = null;

		private UbiWaitControl _ubiWaitControl1 = null!;

		protected AxSHDocVw.AxWebBrowser _axWebBrowser=null!;

		/// <summary>
		/// Both sinks are detached before the base dispose; either helper throws if Unadvise or
		/// Disconnect fails.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this._disconnectFromWebBrowser();
				this._disconnectFromWebDocument();
			}
			base.Dispose(disposing);
		}

		public void ConnectToWebBrowser() { _connectToWebBrowser(); }

		private void _connectToWebBrowser()
		{
			// Disconnecting first means a repeated connect replaces the subscription instead of
			// adding a second one.
			this._disconnectFromWebBrowser();

			try
			{
				this._browserCookie = new AxHost.ConnectionPointCookie(
					this._axWebBrowser.GetOcx()!,
					this, typeof(IWebBrowserEvents));
			}
			catch (Exception ex)
			{
				UbiLog.Error("UbiHtmlComponent/ConnectToWebBrowser", ex.Message);
			}
		}

		public object? GetOcx()
		{
			return this._axWebBrowser.GetOcx();
		}

		private void _disconnectFromWebBrowser()
		{
			if (this._browserCookie == null)
				return;

			try
			{
				this._browserCookie.Disconnect();
				// The cookie is cleared only on success, so a failed disconnect can be tried
				// again.
				this._browserCookie = null;
			}
			catch (Exception ex)
			{
				UbiLog.Error("UbiHtmlComponent/_disconnectFromWebBrowser", ex.Message);

				throw new Exception("can't disconnect from WebBrowser OCX", ex);
			}
		}

		private void _connectToDocument()
		{
			this._disconnectFromWebDocument();
			try
			{
				System.Runtime.InteropServices.ComTypes.IConnectionPointContainer ipcContainer =
					(System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this._htmDocument2!;
				Guid id = new("{3050F613-98B5-11CF-BB82-00AA00BDCE0B}");

				// Looks up the connection point for the interface with this GUID and advises this
				// object. Failures are wrapped and rethrown, which reaches DocumentComplete when
				// edit mode is on.
				ipcContainer.FindConnectionPoint(ref id, out this._documentCp);

				this._documentCp.Advise(this, out this._documentCookie);
			}
			catch (Exception ex)
			{
				UbiLog.Error("UbiHtmlComponent/_connectToDocument", ex.Message);

				throw new Exception("can't connect to htmlDocument", ex);
			}
		}

		private void _disconnectFromWebDocument()
		{
			if (this._documentCp == null)
				return;

			try
			{
				this._documentCp.Unadvise(this._documentCookie);

				this._documentCp = null;
			}
			catch (Exception ex)
			{
				UbiLog.Error("UbiHtmlComponent/_disconnectFromWebDocument", ex.Message);

				throw new Exception("can't disconnect from htmlDocument", ex);
			}
		}

		/// <summary>
		/// Turns on protocol lockdown for the process. Every failure path only logs a warning, so
		/// construction never fails here.
		/// </summary>
		private void _setFeatureEnabled()
		{
            try
            {
                const int SET_FEATURE_ON_PROCESS = 0x00000002;

                var value = CoInternetSetFeatureEnabled(INTERNETFEATURELIST.FEATURE_PROTOCOL_LOCKDOWN, SET_FEATURE_ON_PROCESS, true);
				if(value != 0)
				{
					UbiLog.Warning("FAIL_LOCKDOWN", "fail to lockdown protocol in _setFeatureEnabled");
				}
            }
            catch (EntryPointNotFoundException e)
            {
                UbiLog.Warning("FAIL_LOCKDOWN", "Lockdown of IE fail : this computer seems to be post SP2 : " + e.Message);
            }
            catch (Exception e)
            {
                UbiLog.Warning("FAIL_LOCKDOWN", "Lockdown of IE fail : " + e.Message);
            }
		}

		private void _execMSHTMLCmd(int CmdId, object? pvaIn, object? pvaOut)
		{
			if (this._htmDocument2 == null)
				return;

			// Null inputs become Type.Missing so the VARIANT is marshalled as an omitted argument
			// rather than as empty.
			if (pvaIn == null)
				pvaIn = System.Type.Missing;

			if (pvaOut == null)
				pvaOut = System.Type.Missing;

			var doc = this._axWebBrowser.Document as MsHtmlInterop.IOleCommandTarget;

			try
			{
				// Runs the command in the MSHTML command group with option 0. pvaOut is passed by
				// reference, but its value is discarded.
				doc!.Exec(ref Valdera.Desktop.Web.OleLink.CGID.MSHTML,
						  (uint)CmdId,
						  0, ref pvaIn, ref pvaOut);
			}
			catch (COMException ex)
			{
				UbiHtmlComponent.HandleComException(ex);
			}
		}

		/// <summary>
		/// Recognises two service and interface pairs. It reports S_OK only when one of them
		/// produced a pointer; otherwise it returns E_NOINTERFACE with a null pointer. The pointer
		/// from GetComInterfaceForObject is already AddRef'd for the caller.
		/// </summary>
		public int QueryService(ref Guid guidService, ref Guid riid, out IntPtr ppserviceinterface)
		{
			var retCode = (int)OLECMDERR.E_NOINTERFACE;
			ppserviceinterface = IntPtr.Zero;

			if (guidService == CGID.SID_SHTMLEditHost
				&&
				riid == CGID.IID_IHTMLEditHost)
			{
				ppserviceinterface = Marshal.GetComInterfaceForObject(this, typeof(mshtml.IHTMLEditHost));
			}

			if (guidService == _IID_SecurityManager
				&&
				riid == _IID_SecurityManager)
			{
				ppserviceinterface = Marshal.GetComInterfaceForObject(this, typeof(MsHtmlInterop.IInternetSecurityManager));
			}

			if (ppserviceinterface != IntPtr.Zero)
				retCode = (int)OLECMDERR.S_OK;

			return retCode;
		}

		public void ShowMessage([In][ComAliasName("MsHtmlInterop.wireHWND")] ref MsHtmlInterop._RemotableHandle hwnd,
			[In][MarshalAs(UnmanagedType.BStr)] string message,
			[In][MarshalAs(UnmanagedType.BStr)] string caption,
			[In] uint dwType, [In][MarshalAs(UnmanagedType.BStr)] string helpFile,
			[In] uint helpContext, [Out] out int result)
		{
			// Returns normally with result zero and displays nothing.
			result = 0;
		}

		public void ShowHelp([In][ComAliasName("MsHtmlInterop.wireHWND")] ref MsHtmlInterop._RemotableHandle hwnd,
			[In][MarshalAs(UnmanagedType.BStr)] string helpFile,
			[In] uint command,
			[In] uint data,
			[In] MsHtmlInterop.tagPOINT mouse, [In][MarshalAs(UnmanagedType.IUnknown)] object hit)
		{

		}

		public void ActivateMe(MsHtmlInterop.IOleDocumentView view)
		{
		}

		public void PreDrag()
		{
		}

		public void SnapRect(IHTMLElement p1, ref tagRECT p2, _ELEMENT_CORNER p3)
		{
		}

		/// <summary>
		/// Throwing a COMException carrying S_FALSE makes interop return S_FALSE, which tells
		/// MSHTML the designer did not handle the event; the three methods below work the same way.
		/// </summary>
		public void PreHandleEvent(int inEvtDispID, IHTMLEventObj pIEventObj)
		{
			throw new COMException("", (int)HRESULT.S_FALSE);
		}

		public void PostHandleEvent(int inEvtDispID, IHTMLEventObj pIEventObj)
		{
			throw new COMException("", (int)HRESULT.S_FALSE);
		}

		public void TranslateAccelerator(int inEvtDispID, IHTMLEventObj pIEventObj)
		{
			throw new COMException("", (int)HRESULT.S_FALSE);
		}

		public void PostEditorEventNotify(int inEvtDispID, IHTMLEventObj pIEventObj)
		{
			throw new COMException("", (int)HRESULT.S_FALSE);
		}

		void MsHtmlInterop.IOleClientSite.SaveObject() { return; }

		void MsHtmlInterop.IOleClientSite.GetMoniker(uint dwAssign, uint dwWhichMoniker, out MsHtmlInterop.IMoniker? ppmk) { ppmk = null; }

		/// <summary>
		/// The container returned is this object, whose EnumObjects and LockContainer throw
		/// NotSupportedException.
		/// </summary>
		void MsHtmlInterop.IOleClientSite.GetContainer(out MsHtmlInterop.IOleContainer? ppContainer)
		{
			ppContainer = this;
		}

		void MsHtmlInterop.IOleClientSite.ShowObject() { return; }

		void MsHtmlInterop.IOleClientSite.OnShowWindow(int fShow) { return; }

		void MsHtmlInterop.IOleClientSite.RequestNewObjectLayout() { return; }

		/// <summary>
		/// The HRESULT comes from the exception. S_OK (0) in release builds reports the menu as
		/// handled, so no default menu appears; S_FALSE (1) in debug lets the default menu show.
		/// Subclasses override to provide their own.
		/// </summary>
		public virtual void ShowContextMenu(uint dwContext, ref MsHtmlInterop.tagPOINT pPoint, object pCommandTarget, object HTMLTagElement)
		{
			int defaultReturnCode = 0;
			if (UbiCore.IsDebug)
				defaultReturnCode = 1;

			throw new COMException("", defaultReturnCode);
		}

		public void GetHostInfo(ref MsHtmlInterop._DOCHOSTUIINFO theHostUIInfo)
		{
			// OR with zero leaves the flags MSHTML supplied unchanged.
			theHostUIInfo.dwFlags |= 0;
		}

		public void ShowUI(uint dwID, MsHtmlInterop.IOleInPlaceActiveObject pActiveObject, MsHtmlInterop.IOleCommandTarget pCommandTarget, MsHtmlInterop.IOleInPlaceFrame pFrame, MsHtmlInterop.IOleInPlaceUIWindow pDoc)
		{
		}

		public void HideUI()
		{}

		public void UpdateUI()
		{}

		public void EnableModeless(int fEnable)
		{}

		public void OnDocWindowActivate(int fActivate)
		{}

		public void OnFrameWindowActivate(int fActivate)
		{}

		public void ResizeBorder(ref MsHtmlInterop.tagRECT prcBorder, MsHtmlInterop.IOleInPlaceUIWindow pUIWindow, int fFrameWindow)
		{}

		/// <summary>
		/// S_OK tells MSHTML the key was handled; S_FALSE lets it process the key. Alt and Ctrl+F
		/// are suppressed, F5 calls RefreshExplorer and is suppressed, and in edit mode every other
		/// key is reported as handled too. The key code is compared for every message kind passed
		/// in.
		/// </summary>
		public void TranslateAccelerator(ref MsHtmlInterop.tagMSG lpMsg, ref Guid pguidCmdGroup, uint nCmdID)
		{
			if (lpMsg.wParam == (uint)Keys.Menu)
				throw new COMException("", (int)HRESULT.S_OK);

			if (lpMsg.wParam == (uint)Keys.F && (Control.ModifierKeys & Keys.Control) == Keys.Control)
				throw new COMException("", (int)HRESULT.S_OK);

			if (lpMsg.wParam == (uint)Keys.F5)
			{
				RefreshExplorer();
				throw new COMException("", (int)HRESULT.S_OK);
			}

            if (_isEditMode)
            {
                throw new COMException("", (int)HRESULT.S_OK);
            }

            throw new COMException("", (int)HRESULT.S_FALSE);
        }

		/// <summary>
		/// Hook for F5; does nothing unless a subclass overrides it.
		/// </summary>
		protected virtual void RefreshExplorer() { }
		#region IDocHostUIHandler Members

		public void GetOptionKeyPath(out string pchKey, uint dw)
		{
			pchKey = "";
		}


		/// <summary>
		/// Substitutes this object for whatever target MSHTML offers, and turns on
		/// RegisterAsDropTarget on every call.
		/// </summary>
		public void GetDropTarget(MsHtmlInterop.IDropTarget pDropTarget, out MsHtmlInterop.IDropTarget ppDropTarget)
		{
			var target = this;
			ppDropTarget = target;

			var activeX = this._axWebBrowser;
			activeX.RegisterAsDropTarget = true;
		}

		/// <summary>
		/// With no external object, window.external gives script nothing to call.
		/// </summary>
		public void GetExternal(out object? a)
		{
			a = null;
		}

		public void TranslateUrl(uint dwTranslate, ref ushort pchURLIn, IntPtr pchURLOut)
		{}

		public void FilterDataObject(MsHtmlInterop.IDataObject pDO,
		   out MsHtmlInterop.IDataObject ppDORet)
		{
			// Data objects pass through unchanged.
			ppDORet = pDO;
		}
#endregion

#region IDropTarget Members

		public void DragEnter(MsHtmlInterop.IDataObject p1, uint p2, MsHtmlInterop._POINTL p3, ref uint p4)
		{
			// Always reports a copy effect on enter; DragOver and Drop leave the effect as it was
			// and do nothing.
			p4 = (uint)(System.Windows.Forms.DragDropEffects.Copy);
		}

		public void DragLeave()
		{}

		public void DragOver(uint p1, MsHtmlInterop._POINTL p2, ref uint p3)
		{}

		public void Drop(MsHtmlInterop.IDataObject p1, uint p2, MsHtmlInterop._POINTL p3, ref uint p4)
		{
		}

		public void Run()
		{}

		public void Stop()
		{}

#endregion

		/// <summary>
		/// Only the not-supported error is swallowed, because optional commands may be absent; any
		/// other COM error is logged and rethrown.
		/// </summary>
		protected static void HandleComException(COMException e)
		{
			if (e.ErrorCode != (int)OLECMDERR.E_NOTSUPPORTED)
			{
				UbiLog.Exception(e);
				throw e;
			}
		}

		/// <summary>
		/// Tracks the element of a single-control selection in _htmCurrentElement. Text and empty
		/// selections leave it unchanged, as do selections of more than one control and type
		/// strings not listed.
		/// </summary>
		public virtual void SelectionChange(IHTMLEventObj e)
		{
			string? seltype = this._htmDocument2!.selection.type;

			switch (seltype)
			{
			case "None":
			case "Text":
				return;

			case "Control":
				IHTMLControlRange range = (IHTMLControlRange)this._htmDocument2!.selection.createRange();
				if (range.length > 1) return;
				// A reselection of the same element returns before the field is reassigned.
				if (range.item(0) == _htmCurrentElement) return;

				_htmCurrentElement = range.item(0);
				break;
			}
		}

		protected virtual void BeforeNavigate(object sender, AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e)
		{
		}

		protected virtual void NavigateError(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateErrorEvent e)
		{
		}

		protected virtual void NavigateComplete(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateComplete2Event e)
		{
		}

		protected virtual void DocumentComplete(object? sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
		{
			// The JS gate is reopened only after the context is set up, so CallJS waits for a
			// complete document.
			this._etablishContext();
			this._disableJSCall = false;
		}

		public void RaiseNavigateComplete(string url)
		{}

		public void RaiseBeforeNavigate(string? url,
										int flags,
										string targetFrameName,
										ref object postData,
										string? headers,
										ref bool cancel)
		{

			// In edit mode every navigation except to about:blank is cancelled, and a null url
			// counts as not blank.
			if (this._isEditMode)
			{
				if (url == null || !url.Equals("about:blank"))
				{
					cancel = true;
					return;
				}
			}

			string? sdata = null;
			// Array post data is copied element by element into a char array, giving one character
			// per element.
			if (postData is Array)
			{
				Array ary = (Array)postData;
				char[] chars = new char[ary.Length];
				ary.CopyTo(chars, 0);
				sdata = new string(chars);
			}

			// The event is built with the cancel value already passed in. After the virtual
			// handler runs, its cancel flag is written back to the caller.
			var e = new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event(null, url,
					flags, targetFrameName, sdata, headers, cancel);

			this.BeforeNavigate(this._axWebBrowser, e);
			cancel = e.cancel;
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UbiHtmlComponent));
			this._ubiWaitControl1 = new Forms.UbiWaitControl();
			this._axWebBrowser = new AxSHDocVw.AxWebBrowser();
			((System.ComponentModel.ISupportInitialize)(this._axWebBrowser)).BeginInit();
			this.SuspendLayout();
			//
			// _ubiWaitControl1
			//
			this._ubiWaitControl1.BackColor = System.Drawing.SystemColors.Control;
			this._ubiWaitControl1.Location = new System.Drawing.Point(0, 0);
			this._ubiWaitControl1.MaximumSize = new System.Drawing.Size(462, 184);
			this._ubiWaitControl1.MinimumSize = new System.Drawing.Size(462, 184);
			this._ubiWaitControl1.Name = "_ubiWaitControl1";
			this._ubiWaitControl1.Size = new System.Drawing.Size(462, 184);
			this._ubiWaitControl1.TabIndex = 1;
			this._ubiWaitControl1.Visible = false;

			this._axWebBrowser.AllowDrop = true;
			this._axWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this._axWebBrowser.Enabled = true;
			this._axWebBrowser.Location = new System.Drawing.Point(0, 0);
			this._axWebBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("_axWebBrowser.OcxState")));
			this._axWebBrowser.Size = new System.Drawing.Size(431, 148);
			this._axWebBrowser.TabIndex = 0;
			this._axWebBrowser.NavigateError += this.NavigateError;
			this._axWebBrowser.DocumentComplete += this.DocumentComplete;
			this._axWebBrowser.NavigateComplete2 += this.NavigateComplete;
			//
			// UbiHtmlComponent
			//
			this.BackColor = System.Drawing.Color.White;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this._ubiWaitControl1);
			this.Controls.Add(this._axWebBrowser);
			this.Name = "UbiHtmlComponent";
			this.Size = new System.Drawing.Size(431, 148);
			((System.ComponentModel.ISupportInitialize)(this._axWebBrowser)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Constructing a throwaway instance loads the ActiveX control and applies the feature
		/// setting. Set2DPosition has no effect because no document is loaded yet.
		/// </summary>
		public static void EnsureDllLoad()
		{
			var htmlHost = new UbiHtmlComponent();
			htmlHost.Set2DPosition(true);
		}

		#endregion

		#region FEATURE CONTROL
		/// <summary>
		/// Values are consecutive from 0 and are passed by value to urlmon, so the order must stay
		/// as it is. FEATURE_PROTOCOL_LOCKDOWN is 14 and FEATURE_ENTRY_COUNT is 19.
		/// </summary>
		public enum INTERNETFEATURELIST
		{
			FEATURE_OBJECT_CACHING = 0,
			FEATURE_ZONE_ELEVATION = FEATURE_OBJECT_CACHING + 1,
			FEATURE_MIME_HANDLING = FEATURE_ZONE_ELEVATION + 1,
			FEATURE_MIME_SNIFFING = FEATURE_MIME_HANDLING + 1,
			FEATURE_WINDOW_RESTRICTIONS = FEATURE_MIME_SNIFFING + 1,
			FEATURE_WEBOC_POPUPMANAGEMENT = FEATURE_WINDOW_RESTRICTIONS + 1,
			FEATURE_BEHAVIORS = FEATURE_WEBOC_POPUPMANAGEMENT + 1,
			FEATURE_DISABLE_MK_PROTOCOL = FEATURE_BEHAVIORS + 1,
			FEATURE_LOCALMACHINE_LOCKDOWN = FEATURE_DISABLE_MK_PROTOCOL + 1,
			FEATURE_SECURITYBAND = FEATURE_LOCALMACHINE_LOCKDOWN + 1,
			FEATURE_RESTRICT_ACTIVEXINSTALL = FEATURE_SECURITYBAND + 1,
			FEATURE_VALIDATE_NAVIGATE_URL = FEATURE_RESTRICT_ACTIVEXINSTALL + 1,
			FEATURE_RESTRICT_FILEDOWNLOAD = FEATURE_VALIDATE_NAVIGATE_URL + 1,
			FEATURE_ADDON_MANAGEMENT = FEATURE_RESTRICT_FILEDOWNLOAD + 1,
			FEATURE_PROTOCOL_LOCKDOWN =	FEATURE_ADDON_MANAGEMENT + 1,
            FEATURE_HTTP_USERNAME_PASSWORD_DISABLE = FEATURE_PROTOCOL_LOCKDOWN + 1,
            FEATURE_SAFE_BINDTOOBJECT = FEATURE_HTTP_USERNAME_PASSWORD_DISABLE + 1,
			FEATURE_UNC_SAVEDFILECHECK = FEATURE_SAFE_BINDTOOBJECT + 1,
			FEATURE_GET_URL_DOM_FILEPATH_UNENCODED = FEATURE_UNC_SAVEDFILECHECK + 1,
			FEATURE_ENTRY_COUNT = (FEATURE_GET_URL_DOM_FILEPATH_UNENCODED + 1),
		};

        #endregion

        #region======================== IParseDisplayName =========================================
        /// <summary>
        /// The exception reaches the caller as a failing HRESULT; EnumObjects and LockContainer
        /// behave the same way.
        /// </summary>
        public void ParseDisplayName(MsHtmlInterop.IBindCtx pbc, string pszDisplayName, out uint pchEaten, out MsHtmlInterop.IMoniker ppmkOut)
		{
			throw new NotSupportedException();
		}
		#endregion
		#region ==================== IOleContainer ========================================================
		public void EnumObjects(uint grfFlags, out MsHtmlInterop.IEnumUnknown ppenum)
		{
			throw new NotSupportedException();
		}

		public void LockContainer(int fLock)
		{
			throw new NotSupportedException();
		}
		#endregion
		#region ============================= IBrowserHost ==========================================
		/// <summary>
		/// Defaults to false, and then the start and hide methods return immediately.
		/// </summary>
		public bool UseWaitComponent { get; set; }

		public void StartWaitComponent()
		{
			if (this.UseWaitComponent == false)
				return;

			// Re-invokes itself on the UI thread when called from another thread.
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(StartWaitComponent));
				return;
			}

			// The browser is undocked and shrunk to 0x0 so the overlay is visible.
			this._axWebBrowser.Dock = System.Windows.Forms.DockStyle.None;
			this._axWebBrowser.Size = new System.Drawing.Size(0, 0);
			// Centring uses integer division and can go negative: with the default 431-wide
			// control and the 462-wide overlay, Left is 215 - 231 = -16, and Top is 74 - 92 = -18.
			this._ubiWaitControl1.Left = (this.Width / 2) - (this._ubiWaitControl1.Width / 2);
			this._ubiWaitControl1.Top = (this.Height / 2) - (this._ubiWaitControl1.Height / 2);

			this._ubiWaitControl1.Show();
		}

		public void HideWaitComponent()
		{
			if (this.UseWaitComponent == false)
				return;

			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(HideWaitComponent));
				return;
			}

			this.BackColor = System.Drawing.Color.White;

			this._ubiWaitControl1.Hide();

			// Docking back to Fill restores the browser's full size after StartWaitComponent
			// shrank it.
			this._axWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
		}
		#endregion
		#region ============================= IUbiHtmlBaseComponent ===================================
		public string Version
		{
			get
			{
				return "IE";
			}
		}
		#endregion
		#region MsHtmlInterop.IInternetSecurityManager membres

		private const uint URLZONE_LOCAL_MACHINE = 0x00;
		private const uint URLZONE_INTRANET = 0x01;
		private const uint URLZONE_TRUSTED = 0x02;
		private const uint URLZONE_INTERNET = 0x03;
		private const uint URLZONE_UNTRUSTED = 0x04;
		private const uint URLZONE_ESC_FLAG = 0x100;
		/// <summary>
		/// Throwing this code tells urlmon to fall back to its default security manager for the
		/// call.
		/// </summary>
		private const int INET_E_DEFAULT_ACTION = unchecked((int)0x800C0011);

		void MsHtmlInterop.IInternetSecurityManager.GetSecurityId(string pwszUrl, out byte pbSecurityId, ref uint pcbSecurityId, uint dwReserved)
		{
			throw new COMException("", INET_E_DEFAULT_ACTION);
		}

		void MsHtmlInterop.IInternetSecurityManager.GetSecuritySite(out MsHtmlInterop.IInternetSecurityMgrSite? ppSite)
		{
			ppSite = null;
		}

		void MsHtmlInterop.IInternetSecurityManager.GetZoneMappings(uint dwZone, out MsHtmlInterop.IEnumString? ppenumString, uint dwFlags)
		{
			ppenumString = null;
		}

		void MsHtmlInterop.IInternetSecurityManager.MapUrlToZone(string pwszUrl, out uint pdwZone, uint dwFlags)
		{
			throw new COMException("", INET_E_DEFAULT_ACTION);
		}

		void MsHtmlInterop.IInternetSecurityManager.
			ProcessUrlAction(string pwszUrl,
							 uint dwAction,
							 out byte pPolicy,
							 uint cbPolicy,
							 ref byte pContext,
							 uint cbContext,
							 uint dwFlags,
							 uint dwReserved)
		{
			throw new COMException("", INET_E_DEFAULT_ACTION);
		}

		void MsHtmlInterop.IInternetSecurityManager.
			QueryCustomPolicy(string pwszUrl,
							  ref Guid guidKey,
							  IntPtr ppPolicy, out uint pcbPolicy,
							  ref byte pContext,
							  uint cbContext,
							  uint dwReserved)
		{
			// Returns no policy data, reported with a size of zero.
			pcbPolicy = 0;
		}

		void MsHtmlInterop.IInternetSecurityManager.SetSecuritySite(MsHtmlInterop.IInternetSecurityMgrSite pSite)
		{}

		void MsHtmlInterop.IInternetSecurityManager.SetZoneMapping(uint dwZone, string lpszPattern, uint dwFlags)
		{}
		#endregion

        public event UbiHtmlWidgetComponent.KeyEventHandler? KeyEvent;
    }
}
