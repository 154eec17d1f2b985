/*
 * Classifies an HTTP user-agent string into a device key, a rendering engine, a client software
 * key, version numbers and a set of capability flags, and also derives a display brand, version
 * and operating-system name. LoadCapabilities drives the whole process. It resets state through
 * SetDefaults, then runs the ordered detector chain in ParseUserAgent, where the first detector
 * that matches wins. It then overrides the device from plain substrings, fills the brand and OS
 * fields through LoadCapabilitiesOldVersion, and finally recomputes DHTML and CSS support in
 * UpdateState. All results live in instance fields, so one instance describes one client at a
 * time, and a repeated load of the same string is skipped. Strings whose brand, version or OS
 * cannot be resolved are kept in a static table that every instance shares under a lock.
 */
using System;
using System.Text;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Http
{
	/// <summary>
	/// Client browser capabilities base class.
	/// Provides device specific reporting
	/// </summary>
	[Serializable]
	public class DeviceCaps
	{
		/// <summary>
		/// Device keys stored in Device. DEVICE_ALL serves only as a wildcard for IsDevice and is
		/// never assigned by the detection code.
		/// </summary>
		public const string DEVICE_ALL = "all";
		public const string DEVICE_DESKTOP = "desktop";
		public const string DEVICE_POCKETPC = "pocketpc";
		public const string DEVICE_HTML = "html";
		public const string DEVICE_PDF = "pdf";
		public const string DEVICE_EXCEL = "excel";
		public const string DEVICE_SWF = "swf";

		/// <summary>
		/// Category keys returned by DeviceTypeKey. The html category has the same value as
		/// DEVICE_HTML, so the two compare equal as plain strings.
		/// </summary>
		public const string DEVICE_CAT_HTML = "html";
		public const string DEVICE_CAT_WML = "wml";
		public const string DEVICE_CAT_XHTML = "xhtml";
		public const string DEVICE_CAT_FORM = "form";
		public const string DEVICE_CAT_PDF = "pdf";
		public const string DEVICE_CAT_SWF = "swf";
		public const string DEVICE_CAT_EXCEL = "excel";

		/// <summary>
		/// Values written to Software. IsSoftware matches them by prefix, so a query for
		/// SOFTWARE_IE5 also matches SOFTWARE_IE55.
		/// </summary>
		public const string SOFTWARE_IE5			= "ie5";			// IExplorer V 5.00
		public const string SOFTWARE_IE55			= "ie55";			// IExplorer V 5.50
		public const string SOFTWARE_IE6			= "ie6";			// IExplorer V 6.00
		public const string SOFTWARE_NAVIGATOR		= "navigator";		// Netscape Navigator
		public const string SOFTWARE_UP				= "up";				// Openwave UP Browser
		public const string SOFTWARE_MOZILLA		= "mozilla";		// Mozilla
		public const string SOFTWARE_UNKNOW			= "unknow";			// Unknown Software

		/// <summary>
		/// Values written to ShortSoftware by the detectors and by the unknown-client fallbacks.
		/// </summary>
		public const string SHORT_SOFTWARE_LYNX		= "LYNX";			// Lynx Line Mode Browser
		public const string SHORT_SOFTWARE_LINKS	= "LINKS";			// Links
		public const string SHORT_SOFTWARE_IE		= "IE";				// IExplorer
		public const string SHORT_SOFTWARE_NAVIGATOR= "NAV";			// Netscape Navigator
		public const string SHORT_SOFTWARE_MOZILLA	= "MOZ";			// Mozilla
		public const string SHORT_SOFTWARE_OPERA	= "OP";				// Opera
		public const string SHORT_SOFTWARE_UP		= "UP";				// Openwave UP Browser
		public const string SHORT_SOFTWARE_WAP		= "WAP";			// UP Browser
		public const string SHORT_SOFTWARE_UNKNOW	= "UNKNOW";			// Unknown

		/// <summary>
		/// Values written to Engine. Every fallback path writes ENGINE_UNKNOW.
		/// </summary>
		public const string ENGINE_IE				= "ie";				// Internet Explorer
		public const string ENGINE_NAVIGATOR		= "navigator";		// Netscape
		public const string ENGINE_OPERA			= "opera";			// Opera
		public const string ENGINE_UP				= "up";				// Wap Phones with OpenWave Microbrowser
		public const string ENGINE_MOZILLA			= "mozilla";		// Mozilla
		public const string ENGINE_UNKNOW			= "unknow";			// Unknown Engine

		/// <summary>
		/// Values written to ShortEngine. DetectLinks also reuses SHORT_ENGINE_LINKS for
		/// ShortSoftware.
		/// </summary>
		public const string SHORT_ENGINE_IE			= "IE";				// Internet Explorer
		public const string SHORT_ENGINE_NAVIGATOR	= "NAV";			// Netscape Navigator < 5.0
		public const string SHORT_ENGINE_MOZILLA	= "MOZ";			// Mozilla / Netscape 6.x / Firefox
		public const string SHORT_ENGINE_UP			= "UP";				// WAP Phones Based on UP Browser
		public const string SHORT_ENGINE_LINKS		= "LINKS";			// Links
		public const string SHORT_ENGINE_LYNX		= "LYNX";			// Lynx
		public const string SHORT_ENGINE_UNKNOW		= "UK";				// Unknown Engine

		/// <summary>
		/// Joins the device key and the software key in DeviceSoftware, giving for example
		/// "html;ie6".
		/// </summary>
		public const string DEVICE_SEPARATOR = ";";
		

		/// <summary>
		/// Static field containing list of UserAgent that are not found
		/// </summary>
		private static readonly UbiHashtable _badUserAgents = new UbiHashtable();

		#region Attributes & Accessors    

		/// <summary>
		/// Backing state for one parsed client. SetDefaults resets these fields between loads, and
		/// UpdateState rewrites the CSS and DHTML fields from the engine flags and the IE major
		/// version.
		/// </summary>
		private int _majorEngineVersion = 0;
		private int _minorEngineVersion = 0;
		private bool _isSupportEngine = true;
		private string _device = null;
		private string _software = null;
		private int _majorNavigatorVersion = 0;
		private int _minorNavigatorVersion = 0;
		private bool _isMozillaEngine = false;
		private bool _isNavigatorEngine = false;
		private bool _isOperaEngine = false;
		private bool _isUPEngine = false;
		private bool _clientSideDetection = false;
		private bool _hasCssSupport = false;
		private bool _hasDHTMLSupport = false;

		/// <summary>
		/// Device value depending on type DEVICE_ .. 
		/// </summary>
		public string DeviceTypeKey
		{
			get
			{
				// Desktop and pocket PC both map to the form category. Any other value, including
				// html and anything assigned through the Device setter, falls back to the html
				// category.
				if (_device.CompareTo(DEVICE_DESKTOP)==0)
					return DEVICE_CAT_FORM;
				if (_device.CompareTo(DEVICE_POCKETPC)==0)
					return DEVICE_CAT_FORM;
				if (_device.CompareTo(DEVICE_PDF)==0)
					return DEVICE_CAT_PDF;
				if (_device.CompareTo(DEVICE_SWF)==0)
					return DEVICE_CAT_SWF;
				if (_device.CompareTo(DEVICE_EXCEL)==0)
					return DEVICE_CAT_EXCEL;

				return DEVICE_CAT_HTML;
			}
		}		

		/// <summary>
		/// Set Client is IE
		/// </summary>
		public bool IE
		{set{ IsIEEngine=value; UpdateState();}}

		/// <summary>
		/// Property indicate if chien is a device desktop
		/// </summary>
		public bool IsDesktop
		{get{ return _device.CompareTo(DEVICE_DESKTOP) == 0;}}

		/// <summary>
		/// Property indicate if chien is a device pocket pc
		/// </summary>
		public bool IsPocketPC
		{get{ return _device.CompareTo(DEVICE_POCKETPC) == 0;}}
		
		/// <summary>
		/// Does the client know JavaScript
		/// </summary>
		public bool HasJsSupport
		{get;private set;}

		/// <summary>
		/// Does the client support Unicode
		/// </summary>
		public bool HasUnicodeSupport{get;private set;}

		/// <summary>
		/// Does the client support Graphic
		/// </summary>
		public bool HasGraphicSupport{get;private set;}

		/// <summary>
		/// Is device supported.
		/// </summary>
		public bool IsSupportEngine()
		{
			return _isSupportEngine;
		}

		/// <summary>
		/// Is chien UP rendering Engine
		/// </summary>
		public bool IsUPEngine
		{
			// Like the other engine and version setters, this reruns UpdateState. A value assigned
			// earlier through SupportsCSS or SupportsDHTML is therefore overwritten.
			set
			{_isUPEngine=value;UpdateState();}
			get
			{return _isUPEngine;}
		}

		/// <summary>
		/// Is chien using Lynx
		/// </summary>
		public bool IsLynxEngine{get; private set;}

		/// <summary>
		/// Is chien using Links
		/// </summary>
		public bool IsLinksEngine{get;private set;}

		/// <summary>
		/// Is chien a NavigatorEngine 
		/// </summary>
		public bool IsNavigatorEngine
		{set{_isNavigatorEngine=value;UpdateState();}
		get{return _isNavigatorEngine;}}

		/// <summary>
		/// Is chien a MozillaEngine 
		/// </summary>
		public bool IsMozillaEngine
		{set{_isMozillaEngine=value;UpdateState();}
		get{return _isMozillaEngine;}}

		/// <summary>
		/// Is chien a IEEngine 
		/// </summary>
		public bool IsIEEngine{get;private set;}

		/// <summary>
		/// Is chien a Mozilla Navigator software
		/// </summary>
		public bool IsMozillaNavigator{get;private set;}

		/// <summary>
		/// Is chien a FireFox Navigator
		/// </summary>
		public bool IsFirefoxNavigator{get;private set;}

		/// <summary>
		/// support DHTML 
		/// </summary>
		public bool SupportsDHTML
		{
			get
			{
				return _hasDHTMLSupport;
			}
			// The value set here lasts only until the next UpdateState call. Every engine or
			// version setter makes that call, and so does every full LoadCapabilities run.
			set
			{
				_hasDHTMLSupport = value;
			}
		}
		
		/// <summary>
		/// support CSS 
		/// </summary>
		public bool SupportsCSS
		{
			get
			{
				return _hasCssSupport;
			}
			set
			{
				_hasCssSupport = value;
			}
		}
		
		/// <summary>
		/// Indicates whether capabilities are to be obtained on the client side
		/// </summary>
		public bool ClientSideDetection
		{
			get
			{
				return _clientSideDetection;
			}
			// SetDefaults turns this on. LoadCapabilities turns it off before detection when the
			// string is non-empty, and the text-mode, spider and document detectors turn it off
			// again, so only a null or empty user agent leaves it on.
			set
			{
				_clientSideDetection = value;
			}
		}
		
		/// <summary>
		/// Does the client support client-side CSS?
		/// </summary>
		public bool ClientsSupportsCSS
		{
			// Shares _hasCssSupport with SupportsCSS, so writing either property changes both.
			get
			{
				return _hasCssSupport;
			}
			set
			{
				_hasCssSupport = value;
			}
		}
		
		/// <summary>
		/// Device name
		/// </summary>
		public string Device
		{
			get
			{
				return _device;
			}
			// Assigning here reruns neither detection nor UpdateState. DeviceTypeKey, IsDesktop
			// and IsDevice read the new value directly.
			set
			{
				_device = value;
			}
		}
		/// <summary>
		/// Device is device
		/// </summary>
		/// <returns></returns>
		public bool IsDevice(string device)
		{
			// DEVICE_ALL as the argument matches every device; any other argument needs an exact
			// match. For example, after loading a user agent that contains "pdf" in any case,
			// IsDevice(DEVICE_PDF) is true.
			return  device.CompareTo(DEVICE_ALL) == 0 || _device.CompareTo(device)==0;
		}
		/// <summary>
		/// Name of spider engine if provided
		/// </summary>
		public string SpiderEngine{get;private set;}

		/// <summary>
		/// Internal Short name client Engine
		/// </summary>
		public string ShortEngine{get;private set;}

		/// <summary>
		/// Full Name Client Engine
		/// </summary>
		public string Engine
		{get; private set;}

		/// <summary>
		/// Short name Client Software
		/// </summary>
		public string ShortSoftware	{get;private set;}

		/// <summary>
		/// Software name
		/// </summary>
		public string Software
		{

			get
			{
				return _software;
			}
			// The setter stores the raw value without validation. SetDefaults leaves this field
			// alone, so a value from a previous load survives whenever no detector writes a
			// SOFTWARE_ constant.
			set
			{
				_software = value;
			}
		}

		/// <summary>
		/// Concatenates the device key and the software key with DEVICE_SEPARATOR, giving for
		/// example "html;mozilla" after a "Mozilla/5" user agent.
		/// </summary>
		public string DeviceSoftware
		{
			get
			{
				return _device + DEVICE_SEPARATOR  + _software;
			}
		}

		/// <summary>
		/// Prefix match: with Software "ie55", IsSoftware("ie") and IsSoftware("ie5") are both
		/// true, while IsSoftware("ie6") is false.
		/// </summary>
		public bool IsSoftware(string software)
		{
			return _software.StartsWith(software);
		}

		/// <summary>
		/// Major Engine Version
		/// </summary>
		public int MajorEngineVersion
		{
			get
			{
				return _majorEngineVersion;
			}
			// Setting any version reruns UpdateState. For an IE engine, raising the major version
			// from 3 to 4 turns CSS and DHTML support on.
			set
			{
				_majorEngineVersion = value;
				UpdateState();
			}
		}

		/// <summary>
		/// Minor Engine version
		/// </summary>
		public int MinorEngineVersion
		{
			get
			{
				return _minorEngineVersion;
			}
			set
			{
				_minorEngineVersion = value;
				UpdateState();
			}
		}

		/// <summary>
		/// Major Software Version
		/// </summary>
		public int MajorSoftwareVersion
		{
			get
			{
				return _majorNavigatorVersion;
			}
			set
			{
				_majorNavigatorVersion = value;
				UpdateState();
			}
		}

		/// <summary>
		/// Minor Software version
		/// </summary>
		public int MinorSoftwareVersion
		{
			get
			{
				return _minorNavigatorVersion;
			}
			set
			{
				_minorNavigatorVersion = value;
				UpdateState();
			}
		}
		/// <summary>
		/// Indicator that device is an aspider engine
		/// </summary>
		public bool IsSpider{get;private set;}

		/// <summary>
		/// Indicator that device is used by a virus or a spamer
		/// </summary>
		public bool IsVirusOrSpam{get; private set;}

		/// <summary>
		/// Indicator that device is used by a file downloader
		/// </summary>
		public bool IsDownloadAgent {get;private set;}

		/// <summary>
		/// Indicator that device is used by a virus checker
		/// </summary>
		public bool IsVirusChecker{get;private set;}

		/// <summary>
		/// Indicate if device support Png
		/// </summary>
		public bool HasPngSupport{get;private set;}

		/// <summary>
		/// Indicate if device support Ajax
		/// </summary>
		public bool HasAjaxSupport{get; private set;}

		/// <summary>
		/// Display brand set by LoadCapabilitiesOldVersion, or "Other" when it is unresolved. A
		/// non-null value makes that method return early.
		/// </summary>
		public string NavigatorBrand {get;private set;}

		/// <summary>
		/// Last string passed to LoadCapabilities. It decides whether a repeated load is skipped
		/// and is the key in the static unresolved table, and it becomes "&lt;empty&gt;" after a
		/// load that fails outright.
		/// </summary>
		public string UserAgent {get;private set;}

		public string NavigatorVersion {get;private set;}

		/// <summary>
		/// Normalized OS name, for example "Windows 98" or "Linux", or "Other" when no rule
		/// resolves it.
		/// </summary>
		public string OperatingSystemName {get;private set;}
		#endregion

		/// <summary>
		/// Constructor of class
		/// </summary>
		public DeviceCaps()
		{
			// A new instance starts in the default state: html device, supported engine, JS, CSS,
			// graphics, Unicode and PNG on, and no user agent loaded.
			SetDefaults();
		}

		/// <summary>
		/// Load Capabilities according to UserAgent
		/// </summary>
		/// <param name="userAgent">User agent information to check</param>
		public void LoadCapabilities(string userAgent)
		{
			// If the string equals the previously loaded non-null one, the method returns at once
			// and keeps every earlier result, including values changed through setters since then.
			if (userAgent != null && UserAgent != null && userAgent.Equals(UserAgent))
				return;
			// Resets state before anything else so flags from an earlier client do not carry over.
			// Fields that SetDefaults leaves alone, such as Engine and ShortSoftware, are replaced
			// only when a detector or a fallback writes them.
			SetDefaults();
			try
			{
				UserAgent  =  userAgent;
				_device = DEVICE_HTML;
				// A null or empty string returns here with the defaults intact, so CSS stays true,
				// client-side detection stays on and UpdateState does not run. A second null call
				// repeats this work because the early-return check needs a non-null string.
				if(userAgent == null || userAgent.Length == 0)
					return;
				_clientSideDetection = false;
				try
				{
					// The detector chain sets engine, software and capability flags. The
					// lower-case substring checks that follow then override the device: "winform"
					// gives desktop, and otherwise "pdf", "swf" and "excel" are tried in that
					// order, so a string containing both "PDF" and "excel" ends as pdf.
					ParseUserAgent(userAgent);
					string ua = userAgent.ToLower();
					if (ua.IndexOf("winform")>=0)
						_device = DEVICE_DESKTOP;
					else
						if (ua.IndexOf(DEVICE_PDF)>=0)
							_device = DEVICE_PDF;
						else
							if (ua.IndexOf(DEVICE_SWF)>=0)
								_device = DEVICE_SWF;
							else
								if (ua.IndexOf(DEVICE_EXCEL)>=0)
									_device = DEVICE_EXCEL;
								else
									if (ua.IndexOf("text")>=0)
										_device = DEVICE_HTML;
									else
										if (_device == null)
											_device = DEVICE_HTML;
				}
				catch(Exception)
				{
					// A detector that throws lands here, for example on version text that
					// System.Version cannot parse. The client is marked unknown, and the substring
					// overrides are skipped, so whatever device the detectors had already set is
					// kept.
					UbiLog.Info("UNKNOWN_USER_AGENT","Unknown user agent : " + UserAgent);
					ShortEngine =  SHORT_ENGINE_UNKNOW;
					Engine = ENGINE_UNKNOW;
					ShortSoftware = SHORT_SOFTWARE_UNKNOW;
					_software = SOFTWARE_UNKNOW;
				}

				try
				{
					// Runs even after a failed parse, so brand, version and OS are still derived
					// from the raw string.
					LoadCapabilitiesOldVersion(userAgent);
				}
				catch(Exception)
				{
					ShortEngine =  SHORT_ENGINE_UNKNOW;
					Engine = ENGINE_UNKNOW;
					ShortSoftware = SHORT_SOFTWARE_UNKNOW;
					_software = SOFTWARE_UNKNOW;
					UbiLog.Info("UNKNOWN_USER_AGENT","Unknown user agent : " + UserAgent);
				}
				// Recomputes CSS and DHTML from the engine flags, overwriting whatever the
				// detectors set. A Mozilla/5 client ends with both true; a spider or PDF client
				// ends with both false.
				UpdateState();
			}
			catch(Exception)
			{
				// Reached only by an exception that escapes the inner handlers. The client is
				// marked unsupported, the brand, version and OS get placeholder values, and
				// UserAgent is replaced, so a later call with the same string is not skipped.
				UbiLog.Info("UNKNOWN_USER_AGENT","Unknown user agent : " + UserAgent);
				ShortEngine =  SHORT_ENGINE_UNKNOW;
				Engine = ENGINE_UNKNOW;
				ShortSoftware = SHORT_SOFTWARE_UNKNOW;
				_software = SOFTWARE_UNKNOW;
				UserAgent = "<empty>";
				NavigatorBrand = "Other";
				NavigatorVersion = "Unknown";
				OperatingSystemName = "Other";
				_isSupportEngine = false;
				return;
			}
		}

		/// <summary>
		/// Parse User Agent String
		/// </summary>
		/// <param name="userAgent">User agent String</param>
		private void ParseUserAgent(string userAgent)
		{
			/* detect search engine or robot software */
			bool detected = false;
			// Detectors run in a fixed order, and the first one that returns true ends the chain,
			// so robots and download tools are classified before any browser check. A crawler
			// string that also contains "Mozilla/5" is therefore treated as a spider.
			detected = DetectSpider(userAgent);
			if(detected)
				return;
			detected = DetectSpamAndVirus(userAgent);
			if(detected)
				return;
			detected = DetectDownloadAgent(userAgent);
			if(detected)
				return;
			/* detect Internet/Intranet Standard Software */
			detected = DetectIE(userAgent);
			if(detected)
				return;
			// Order matters here: a string containing both "MSIE" and "Mozilla/" has already been
			// classified as IE. DetectMozillaOld only sees strings that contain "Mozilla/" but not
			// "Mozilla/5".
			detected = DetectMozilla5(userAgent);
			if(detected)
				return;
			detected = DetectMozillaOld(userAgent);
			if(detected)
				return;
			// These checks are case-insensitive substring matches anywhere in the string. Because
			// they run after the browser checks, a browser string that happens to contain "links"
			// or "lynx" is still classified as a browser.
			detected = DetectLinks(userAgent);
			if(detected)
				return;
			detected = DetectLynx(userAgent);
			if(detected)
				return;
			detected = DetectVirusChecker(userAgent);
			if(detected)
				return;
			/* detect device */
			detected = DetectPdf(userAgent);
			// The device checks are the broadest of all, since any "pdf", "html" or "text"
			// anywhere counts, so they run last before the unknown fallback.
			if(detected)
				return;
			detected = DetectHtml(userAgent);
			if(detected)
				return;
			detected = DetectText(userAgent);
			if(detected)
				return;
			/* others */
			UbiLog.Info("UNKNOWN_USER_AGENT", "Unknown user agent : " + UserAgent);
			// No detector matched, so the client is logged and marked unknown and unsupported. The
			// capability flags keep their defaults.
			ShortEngine =  SHORT_ENGINE_UNKNOW;
			Engine = ENGINE_UNKNOW;
			ShortSoftware = SHORT_SOFTWARE_UNKNOW;
			_software = SOFTWARE_UNKNOW;
			_isSupportEngine = false;
		}

		/// <summary>
		/// Restores the baseline for a fresh parse and clears NavigatorBrand so that
		/// LoadCapabilitiesOldVersion runs again. Software, Engine, ShortEngine, ShortSoftware,
		/// SpiderEngine, UserAgent, IsLynxEngine and IsLinksEngine are not touched here.
		/// </summary>
		private void SetDefaults()
		{
			_majorEngineVersion = 0;
			_minorEngineVersion = 0;
			IsIEEngine = false;
			_isUPEngine = false;
			_isOperaEngine = false;
			_isNavigatorEngine = false;
			_isMozillaEngine = false;
			IsFirefoxNavigator = false;
			IsMozillaNavigator = false;
			IsSpider = false;
			_minorNavigatorVersion = 0;
			_majorNavigatorVersion = 0;
			_hasDHTMLSupport = false;
			_clientSideDetection = true;
			_hasCssSupport = true;
			HasJsSupport = true;
			HasAjaxSupport = false;
			HasGraphicSupport = true;
			HasUnicodeSupport = true;
			_device = DEVICE_HTML;
			_isSupportEngine = true;
			IsVirusOrSpam = false; 
			IsDownloadAgent = false; 
			IsVirusChecker = false; 
			HasPngSupport = true;
			NavigatorBrand = null;
			NavigatorVersion = null;
			OperatingSystemName = null;
		}
		
		/// <summary>
		/// Clears both flags, then turns them on for the first engine flag that is set, checked in
		/// the order Navigator, Mozilla, Opera, IE. IE also needs a major engine version of at
		/// least 4, so IE 3.x ends with neither flag. The method reads only flags and the major
		/// version, so calling it repeatedly gives the same result.
		/// </summary>
		private void UpdateState()
		{
			_hasDHTMLSupport = false;
			_hasCssSupport = false;
            if (_isNavigatorEngine) 
			{
				_hasDHTMLSupport = true;
				_hasCssSupport = true;
				
			}
			else if (_isMozillaEngine) 
			{
				_hasDHTMLSupport = true;
				_hasCssSupport = true;
			}
			else if (_isOperaEngine) 
			{
				_hasDHTMLSupport = true;
				_hasCssSupport = true;
			}
			else if (IsIEEngine && _majorEngineVersion >= 4)
			{
				_hasDHTMLSupport = true;
				_hasCssSupport = true;
			}	
		}

		/// <summary>
		/// Looks for "MSIE" first and then "Internet Explorer". For "MSIE", the version spans from
		/// five characters past the match, which skips "MSIE ", to the next ';' (or the next '-' if
		/// there is no ';'). For the long form, the version spans from 18 characters past the match
		/// to the end. A version that System.Version rejects, such as a single number with no minor
		/// part, makes the method return false so later detectors get a chance.
		/// </summary>
		private bool DetectIE(string userAgent)
		{
			int idx = userAgent.IndexOf("MSIE");
			bool doublePoint = true;
            if (idx < 0) {
				idx = userAgent.IndexOf("Internet Explorer");
				doublePoint = false;
            }
			if (idx >= 0)
			{
				Version version = null;
				try
				{
					if(doublePoint)
					{
						int ind = userAgent.IndexOf(";", idx + 5);
						if (ind < 0)
							ind = userAgent.IndexOf("-", idx + 5);
						version = new Version(UbiString.SubString(userAgent, idx + 5, ind ));
					}
					else
						version = new Version(UbiString.SubString(userAgent, idx + 18, userAgent.Length ));

				}
				catch(Exception)
				{
					return false;
				}
				// Only a successfully parsed version reaches this point, so a failed parse never
				// leaves IE flags half set.
				_device = DEVICE_HTML;
				IsIEEngine = true;
				_majorEngineVersion = version.Major;
				_minorEngineVersion = version.Minor;
				// Examples: "MSIE 6.0;" gives ie6 with Ajax, "MSIE 5.5;" gives ie55, and "MSIE
				// 5.0;" gives ie5. Below 5, no software key is written here.
				if (_majorEngineVersion >= 6)
				{
					_software = SOFTWARE_IE6;
					ShortSoftware = SHORT_SOFTWARE_IE;
					HasAjaxSupport = true;
				}
				else if(_majorEngineVersion >= 5)
				{
					if (_minorEngineVersion >= 5)
					{
						HasAjaxSupport = false;
						_software = SOFTWARE_IE55;
						ShortSoftware = SHORT_SOFTWARE_IE;
					}
					else
					{
						_software = SOFTWARE_IE5;
						ShortSoftware = SHORT_SOFTWARE_IE;
					}
				}
				// For IE, the navigator version copies the engine version.
				_majorNavigatorVersion = _majorEngineVersion;
				_minorNavigatorVersion = _minorEngineVersion;
				Engine = ENGINE_IE;
				ShortEngine = SHORT_ENGINE_IE;
				// An engine major below 5, for example "MSIE 4.01;", marks the client unsupported,
				// even though Engine and ShortEngine are still set to IE.
				if (_majorEngineVersion < 5 )
					_isSupportEngine = false;
				return true;
			}
			return false;
		}

		/// <summary>
		/// The engine version is the text after "rv:" up to the next ')'; without "rv:", it is the
		/// text after "Mozilla/" up to the next space or the end. For example, "rv:1.9.2)" gives
		/// engine 1.9. Parse failures are not caught here and propagate to LoadCapabilities.
		/// </summary>
		private bool DetectMozilla5(string userAgent)
		{
			int idx = userAgent.IndexOf("Mozilla/5");
			if (idx >= 0)
			{
				_device = DEVICE_HTML;
				_isMozillaEngine = true;
				/* search for revision number */
				int idx2 = userAgent.IndexOf("rv:");
				Version version = null;
				if (idx2 >= 0)
					version = new Version(UbiString.SubString(userAgent, idx2 + 3 , userAgent.IndexOf(")", idx2 + 3)));
				else
				{
					int ind = userAgent.IndexOf(" ", idx + 8);
					if (ind < 0)
						ind = userAgent.Length;
					version = new Version(UbiString.SubString(userAgent, idx + 8, ind));
				}
				_majorEngineVersion = version.Major;
				_minorEngineVersion = version.Minor;
				// With a "Firefox/" token, the navigator version is read after it up to the
				// delimiter found by SearchNextDelim, so "Firefox/3.6.8 " gives 3.6. Otherwise the
				// navigator version copies the engine version. Both branches turn Ajax on.
				int idx3 = userAgent.IndexOf("Firefox/");
				if (idx3 >= 0)
				{
					IsFirefoxNavigator = true;
					int ind = SearchNextDelim(userAgent, idx3 + 8);
					string s = UbiString.SubString(userAgent, idx3 + 8, ind);
					version = new Version(s);
					_majorNavigatorVersion = version.Major;
					_minorNavigatorVersion = version.Minor;
					HasAjaxSupport = true;
				}
                else {
					IsMozillaNavigator = true;
	                _majorNavigatorVersion = _majorEngineVersion;
					_minorNavigatorVersion = _minorEngineVersion;
					HasAjaxSupport = true;
				}
                _software = SOFTWARE_MOZILLA;
				ShortSoftware = SHORT_SOFTWARE_MOZILLA;
				Engine = ENGINE_MOZILLA;
				ShortEngine = SHORT_ENGINE_MOZILLA;
				// An engine major of 0, as from "rv:0.9", marks the engine unsupported.
				// "Mozilla/5.0" without "rv:" yields 5.0 and stays supported.
				if (_majorEngineVersion < 1 )
					_isSupportEngine = false;
				return true;
			}
			return false;
		}
		/// <summary>
		/// Returns the index of the first space, '-', ')' or ';' at or after position, or the
		/// string length when none follows, so callers can always use the result as an end index.
		/// For "Firefox/3.6 (x)", starting just after the slash, it returns the index of the space.
		/// </summary>
		private static int SearchNextDelim(string userAgent, int position)
		{
			int ret = userAgent.Length;
			int ind = -1;
			ind = userAgent.IndexOfAny(new char[] {' ', '-' , ')', ';'}, position);
			if (ind > -1 && ind < ret)
				ret = ind;
			return ret;
		}

		/// <summary>
		/// Claims every remaining "Mozilla/" string and reads the version after "Mozilla/" up to
		/// the next space. The engine is always marked unsupported, even though the version is
		/// recorded.
		/// </summary>
		private bool DetectMozillaOld(string userAgent)
		{
			int idx = userAgent.IndexOf("Mozilla/");
			if (idx >= 0)
			{
				_device = DEVICE_HTML;
				_isNavigatorEngine = true;
				int ind = userAgent.IndexOf(" ", idx + 8);
				if (ind < 0)
					ind = userAgent.Length;
				Version version = new Version(UbiString.SubString(userAgent, idx + 8, ind));
				_majorEngineVersion = version.Major;
				_minorEngineVersion = version.Minor;
				_software = SOFTWARE_NAVIGATOR;
				ShortSoftware = SHORT_SOFTWARE_NAVIGATOR;
				_majorNavigatorVersion = _majorEngineVersion;
				_minorNavigatorVersion = _minorEngineVersion;
				Engine = ENGINE_NAVIGATOR;
				ShortEngine = SHORT_ENGINE_NAVIGATOR;
				_isSupportEngine = false;
				return true;
			}
			return false;
		}
		/// <summary>
		/// The version text starts seven characters past the match and must parse; otherwise the
		/// method returns false and detection moves on to Lynx and the device checks. A match turns
		/// off JS, graphics, Unicode, CSS, DHTML and client-side detection.
		/// </summary>
		private bool DetectLinks(string userAgent)
		{
			int idx = userAgent.IndexOf(SHORT_ENGINE_LINKS, StringComparison.InvariantCultureIgnoreCase);
            if (idx >= 0)
			{
				try
				{
					new Version(UbiString.SubString(userAgent, idx + 7, userAgent.IndexOf(" ", idx + 7)));
				}
				catch(Exception)
				{
					return false;
				}
				_device = DEVICE_HTML;
				IsLinksEngine = true;
				ShortEngine = SHORT_ENGINE_LINKS;
				ShortSoftware = SHORT_ENGINE_LINKS;
				_hasDHTMLSupport = false;
				_clientSideDetection = false;
				_hasCssSupport = false;
				HasJsSupport = false;
				HasGraphicSupport = false;
				HasUnicodeSupport = false;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Uses the same capability profile as DetectLinks, with the version text starting five
		/// characters past the match. The parsed version is not stored, and a parse failure leaves
		/// by exception to LoadCapabilities instead of returning false, after IsLynxEngine has
		/// already been set.
		/// </summary>
		private bool DetectLynx(string userAgent)
		{
			int idx = userAgent.IndexOf(SHORT_ENGINE_LYNX, StringComparison.InvariantCultureIgnoreCase);
            if (idx >= 0) 
			{
				_device = DEVICE_HTML;
				IsLynxEngine = true;
				new Version(UbiString.SubString(userAgent, idx + 5 , userAgent.IndexOf(" ", idx + 5)));
				ShortEngine = SHORT_ENGINE_LYNX;
				ShortSoftware = SHORT_SOFTWARE_LYNX;
				_hasDHTMLSupport = false;
				_clientSideDetection = false;
				_hasCssSupport = false;
				HasJsSupport = false;
				HasGraphicSupport = false;
				HasUnicodeSupport = false;
				return true;
			}
			return false;
		}
		/// <summary>
		/// Tries each token case-insensitively until one is found. idx then holds the position of
		/// the first token in list order that occurs, not the earliest match in the string.
		/// </summary>
		private bool DetectSpider(string userAgent)
		{
			int idx = -1;
			if (idx <0)
				idx =  userAgent.IndexOf("googlebot-mobile", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("googlebot", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("google-sitemaps", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("nagios-plugin", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("check_http", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("msnbot", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("bingbot", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("microsoft url control", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("acoonbot/", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("addthis.com", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("albertbot", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("altavista", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("baiduspider", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("cazoodlebot", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("cks", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("converacrawler", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("curl", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("digitalpersona", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("exabot", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("ezooms", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("fast-webcrawler", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("fast enterprise crawler", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("findlinks", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("forex trading network organization", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("htdig", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("ia_archive", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("infoseek sidewinder", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("inktomi search", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("ingrid", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("ilsebot", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("jyxobot", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("linkwalker", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("lsearch", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("lycos_spider", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("mediapartners", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("mj12bot", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("outfoxbot", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("scooter", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("slurp", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("shopwiki", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("sogou spider", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("sogou web spider", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("sosospider", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("stackrambler", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("voyager", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("woozweb", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("wordpress", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("yandexbot", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("webcrawler", StringComparison.InvariantCultureIgnoreCase);
			if (idx <0)
				idx =  userAgent.IndexOf("ahrefsbot", StringComparison.InvariantCultureIgnoreCase);

			if(idx >= 0)
			{
				_device = DEVICE_HTML;
				try
				{
					// From the match onward, the name and version are split at '(' first, then at
					// '/', or, failing that, at a space and then at '-'; the version is then cut
					// at ';'. For example, "mj12bot/1.4; extra" leaves SpiderEngine "mj12bot" and
					// engine version 1.4. Any failure in this extraction leaves the version at
					// 0.0.
					userAgent = userAgent.Substring(idx);
					string swVersion = null;
					int ind2 = userAgent.IndexOf('(');
					if(ind2 >= 0)
					{
						swVersion = userAgent.Substring(ind2+1);
						userAgent = userAgent.Substring(0, ind2);
					}
					ind2 = userAgent.IndexOf("/");
					if(ind2 >= 0)
					{
						swVersion = userAgent.Substring(ind2 + 1);
						userAgent = userAgent.Substring(0, ind2);
					}
					if (ind2 < 0)
					{
						ind2 = userAgent.IndexOf(" ");
						if(ind2 >= 0)
						{
							swVersion = userAgent.Substring(ind2 + 1);
							userAgent = userAgent.Substring(0, ind2);
						}
						if (ind2 < 0)
						{
							ind2 = userAgent.IndexOf("-");
							if(ind2 >= 0)
							{

								swVersion = userAgent.Substring(ind2 + 1);
								userAgent = userAgent.Substring(0, ind2);
							}
						}
					}
					
					ind2 = swVersion.IndexOf(";");
					if(ind2 >= 0)
					swVersion = swVersion.Substring(0, ind2);
					if (swVersion != null)
					{
						Version version = new Version(swVersion);
						_majorEngineVersion = version.Major;
						_minorEngineVersion = version.Minor;
					}
				}
				catch (Exception)
				{
					_majorEngineVersion = 0;
					_minorEngineVersion = 0;
				}
				// Spiders get the narrowest profile: no JS, graphics, Unicode, CSS, DHTML or
				// client-side detection. The engine stays supported because _isSupportEngine is
				// not cleared.
				_hasDHTMLSupport = false;
				_clientSideDetection = false;
				_hasCssSupport = false;
				HasJsSupport = false;
				HasGraphicSupport = false;
				HasUnicodeSupport = false;
				SpiderEngine = userAgent;
				IsSpider = true;
				return true;
			}
			return false;
		}

		/// <summary>
		/// A match marks the client unsupported and flags it as virus or spam, leaving the
		/// capability flags at their defaults.
		/// </summary>
		private bool DetectSpamAndVirus(string userAgent)
		{
			int idx =  userAgent.IndexOf("microsoft url control", StringComparison.InvariantCultureIgnoreCase);

			if(idx >= 0)
			{
				_device = DEVICE_HTML;
				_majorEngineVersion = 0;
				_minorEngineVersion = 0;
				_isSupportEngine = false;
				IsVirusOrSpam = true;
				return true;
			}
			return false;
		}


		/// <summary>
		/// Any of the three tokens is enough. The outcome is the same as in DetectSpamAndVirus,
		/// except that IsDownloadAgent is set.
		/// </summary>
		private bool DetectDownloadAgent(string userAgent)
		{
			int idx =  userAgent.IndexOf("download ninja", StringComparison.InvariantCultureIgnoreCase);

			if(idx < 0)
				idx =  userAgent.IndexOf("webcopier", StringComparison.InvariantCultureIgnoreCase);
			if(idx < 0)
				idx =  userAgent.IndexOf("wget", StringComparison.InvariantCultureIgnoreCase);

			if(idx >= 0)
			{
				_device = DEVICE_HTML;
				_majorEngineVersion = 0;
				_minorEngineVersion = 0;
				_isSupportEngine = false;
				IsDownloadAgent = true;
				return true;
			}
			return false;
		}

		/// <summary>
		/// A match sets both IsVirusChecker and IsSpider. Unlike DetectSpider, it keeps the default
		/// capability flags and engine support and does not write SpiderEngine.
		/// </summary>
		private bool DetectVirusChecker(string userAgent)
		{
			int idx =  userAgent.IndexOf("squidclamav_redirector", StringComparison.InvariantCultureIgnoreCase);

			if(idx < 0)
				idx =  userAgent.IndexOf("python-urllib", StringComparison.InvariantCultureIgnoreCase);
			if(idx < 0)
				idx =  userAgent.IndexOf("pycurl", StringComparison.InvariantCultureIgnoreCase);

			if(idx >= 0)
			{
				_device = DEVICE_HTML;
				_majorEngineVersion = 0;
				_minorEngineVersion = 0;
				IsVirusChecker = true;
				IsSpider = true;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Any "pdf" in any case selects the pdf device with JS, graphics and Unicode on.
		/// LoadCapabilities' own lower-case check then assigns the same device again.
		/// </summary>
		private bool DetectPdf(string userAgent)
		{
			int idx =  userAgent.IndexOf("PDF", StringComparison.InvariantCultureIgnoreCase);

			if(idx >= 0)
			{
				_device = DEVICE_PDF;
				_majorEngineVersion = 0;
				_minorEngineVersion = 0;
				_hasDHTMLSupport = false;
				_clientSideDetection = false;
				_hasCssSupport = false;
				HasJsSupport = true;
				HasGraphicSupport = true;
				HasUnicodeSupport = true;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Any "html" in any case keeps the html device, with JS, graphics and Unicode on and CSS,
		/// DHTML and client-side detection off.
		/// </summary>
		private bool DetectHtml(string userAgent)
		{
			int idx =  userAgent.IndexOf("html", StringComparison.InvariantCultureIgnoreCase);

			if(idx >= 0)
			{
				_device = DEVICE_HTML;
				_majorEngineVersion = 0;
				_minorEngineVersion = 0;
				_hasDHTMLSupport = false;
				_clientSideDetection = false;
				_hasCssSupport = false;
				HasJsSupport = true;
				HasGraphicSupport = true;
				HasUnicodeSupport = true;
				return true;
			}
			return false;
		}
		/// <summary>
		/// Like DetectHtml, but JS and graphics are also turned off and only Unicode stays on. It
		/// is reached only when neither "pdf" nor "html" occurs.
		/// </summary>
		private bool DetectText(string userAgent)
		{
			int idx =  userAgent.IndexOf("text", StringComparison.InvariantCultureIgnoreCase);

			if(idx >= 0)
			{
				_device = DEVICE_HTML;
				_majorEngineVersion = 0;
				_minorEngineVersion = 0;
				_hasDHTMLSupport = false;
				_clientSideDetection = false;
				_hasCssSupport = false;
				HasJsSupport = false;
				HasGraphicSupport = false;
				HasUnicodeSupport = true;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Dump Capabilities Info
		/// </summary>
		/// <returns>String capabilities</returns>
		public override string  ToString()
		{
			StringBuilder sb = new StringBuilder();
			// SetDefaults and every load assign a device key, so this empty result appears only
			// after Device was set to null.
			if (_device == null)
				return sb.ToString();
			sb.Append("load Device Capabilities:\n");
			sb.Append("=========================\n");
			sb.Append("\n");
			sb.Append("user agent string is: >" + UserAgent +"<\n");
			sb.Append("\n");
			
			sb.Append("\n");
			sb.Append(_device+"\n");
			sb.Append("result is:\n");
			sb.Append("Rendering Engine:\n");
			sb.Append("   OS             : " + this.OperatingSystemName +"\n");
			sb.Append("   IsSupport      : " + _isSupportEngine.ToString() +"\n");
			sb.Append("   IsVirusOrSpam  : " + IsVirusOrSpam.ToString() +"\n");
			sb.Append("   IsSpider       : " + IsSpider.ToString() +"\n");
			sb.Append("   IsDownloadAgent: " + IsDownloadAgent.ToString() +"\n");
			sb.Append("   IsVirusCheck   : " + IsVirusChecker.ToString() +"\n");
			sb.Append("   Opera          : " + _isOperaEngine.ToString() +"\n");
			sb.Append("   IE             : " + IsIEEngine.ToString() +"\n");
			sb.Append("   NS4            : " + _isNavigatorEngine.ToString() +"\n");
			sb.Append("   MOZILLA        : " + _isMozillaEngine.ToString() +"\n");
			sb.Append("   UP             : " + _isUPEngine.ToString() +"\n");
			sb.Append("   major          : " + _majorEngineVersion.ToString() +"\n");
			sb.Append("   minor          : " + _minorEngineVersion.ToString() +"\n");
			sb.Append("\n");
			sb.Append("Navigator Brend:\n");
			sb.Append("   FireFox        : " + IsFirefoxNavigator.ToString() +"\n");
			sb.Append("   Mozilla        : " + IsMozillaNavigator.ToString() +"\n");
			sb.Append("   major          : " + _majorNavigatorVersion.ToString()+"\n");
			sb.Append("   minor          : " + _minorNavigatorVersion.ToString()+"\n");
			sb.Append("   software       : "+_software + "\n");
			sb.Append("\n");
			sb.Append("Navigator Type:\n");
			// DeviceTypeKey is evaluated here, so the dump shows the category mapping as well as
			// the raw device key.
			sb.Append("   deviceTypeKey  : "+DeviceTypeKey+"\n");
			sb.Append("\tdevice        : "+_device +"\n");sb.Append("\n");
			sb.Append("\n");
			sb.Append("\tDHTML         : "+ _hasDHTMLSupport.ToString() +"\n");
			sb.Append("\tclientSide    : "+ _clientSideDetection.ToString() +"\n");
			sb.Append("\tCSS           : "+ _hasCssSupport.ToString() +"\n");
			sb.Append("\n");
			return sb.ToString();
		}


		#region Older version of client detection

		/// <summary>
		/// Loading caps
		/// </summary>
		/// <param name="userAgent">User agent string</param>
		private void LoadCapabilitiesOldVersion(string userAgent)
		{
			/* if ever loaded by the 'Capabilities' method, no need to do it again */ 
			if (NavigatorBrand != null)
				return;

			/* if no "user_agent" given, consider it to be "unknown" */  
			if (UserAgent == null || UserAgent.Length == 0) 
			{
				UserAgent = "<empty>";
				NavigatorBrand = "Other";
				NavigatorVersion = "Unknown";
				OperatingSystemName = "Other";
				return;
			}

			/* check for the part of the user_agent between the first "(" and the last ")" */ 
			int paren_pos = UserAgent.IndexOf("(");
			int last_paren_pos = UserAgent.LastIndexOf(")");
			// info is the text strictly between the first '(' and the last ')', and is empty when
			// either is missing or they are out of order. It is tokenized on ';', so "Mozilla/4.0
			// (compatible; MSIE 6.0; Windows NT 5.1)" gives the tokens "compatible", " MSIE 6.0"
			// and " Windows NT 5.1".
			string info = (paren_pos >= 0 && last_paren_pos > paren_pos) ? UserAgent.Substring(paren_pos + 1, last_paren_pos - paren_pos - 1) : "";
			UbiTokenizer infoItems = new UbiTokenizer(info,";");
			// Only strings that start with "Mozilla/" or "Opera/" get a brand here. Every other
			// string ends as brand "Other", version "Unknown" and OS "Other", and is recorded in
			// the static table.
			if (UserAgent.StartsWith("Mozilla/")) 
			{
				int netscape_pos;
				// A "Netscape" token after the last closing parenthesis selects this branch. The
				// version is the text after the next '/' up to the following space, so
				// "Netscape6/6.2 x" gives "6.2".
				if ((netscape_pos = UserAgent.IndexOf("Netscape")) > last_paren_pos) 
				{ 
					/* netscape version 6.x */
					NavigatorBrand = "Netscape Navigator";
					int slash_pos = UserAgent.IndexOf('/', netscape_pos + 8); 
					if (slash_pos > 0) 
					{
						int next_space_pos = UserAgent.IndexOf(' ', slash_pos); 
						NavigatorVersion = (next_space_pos > 0
						                       ? UserAgent.Substring(slash_pos + 1, next_space_pos - slash_pos - 1)
						                       : UserAgent.Substring(slash_pos + 1)); 
					}

					OperatingSystemName = DectectOS(infoItems);
				} 
				else if (infoItems.MoveNext()) 
				{ 
					string first_item = infoItems.CurrentToken.Trim(); 
					// A leading "compatible" token is skipped so the real client token is
					// examined. DectectOS starts from the tokenizer's current token, so the OS
					// scan begins at this client token, which SkipOSName must reject.
					if ( first_item.Equals("compatible") ) 
					{
						if ( infoItems.MoveNext() )
							first_item = infoItems.CurrentToken.Trim();
					}
					// The text after "MSIE " is cut to three characters, so "MSIE 5.01" gives
					// "5.0". With the sample string, the OS scan then yields "Windows NT 5.1".
					if (first_item.StartsWith("MSIE ")) 
					{
						NavigatorBrand = "Microsoft Internet Explorer";
						NavigatorVersion = first_item.Substring(5); 
						if (NavigatorVersion.Length > 3) 
						{
							NavigatorVersion = NavigatorVersion.Substring(0, 3); 
						}
						OperatingSystemName = DectectOS(infoItems); 
					}
                    else if ( first_item.StartsWith("Konqueror/") )
                    {
                        NavigatorBrand ="Konqueror";
                        NavigatorVersion = first_item.Substring(10);
                        if (NavigatorVersion.Length > 3) 
						{
							NavigatorVersion = NavigatorVersion.Substring(0, 3); 
						}
                        OperatingSystemName = DectectOS(infoItems); 
                    }
                    else if ( first_item.StartsWith("Lotus-Notes/") )
                    {
	                    NavigatorBrand ="Konqueror";
	                    NavigatorVersion =first_item.Substring(12);
	                    if (NavigatorVersion.Length > 3) 
	                    {
		                    NavigatorVersion = NavigatorVersion.Substring(0, 3); 
	                    }
	                    OperatingSystemName = DectectOS(infoItems); 
                    }
                    else if ( first_item.StartsWith("HotJava ") )
                    {
	                    NavigatorBrand ="HotJava";
	                    NavigatorVersion = first_item.Substring(8);
	                    if (NavigatorVersion.Length > 3) 
	                    {
		                    NavigatorVersion = NavigatorVersion.Substring(0, 3); 
	                    }
	                    OperatingSystemName = DectectOS(infoItems); 
                    }
					else if ( first_item.StartsWith("AppleWebKit/60"))
					{
						// This token fixes brand, version and OS to constants without scanning the
						// remaining tokens.
						NavigatorBrand = "Safari";
						NavigatorVersion = "60";
						OperatingSystemName = "Macintosh PowerPC";
					}
					else 
					{
						NavigatorBrand = "Mozilla";
						// When no client token is recognized, the brand is "Mozilla" and the
						// version runs from "rv:" to the nearest space, ')' or ';', so "rv:1.8.1)"
						// gives "1.8.1".
						int rv_pos = UserAgent.IndexOf("rv:");
						if (rv_pos >= 0 ) 
						{
							int p = UbiInteger.MaxValue;
							int h = -1;
							h = UserAgent.IndexOf(' ', rv_pos + 1);  if (h >= 0 && h < p) p = h;
							h = UserAgent.IndexOf(')', rv_pos + 1);  if (h >= 0 && h < p) p = h;
							h = UserAgent.IndexOf(';', rv_pos + 1);  if (h >= 0 && h < p) p = h;
							if ( p >= 0 )
								NavigatorVersion = UserAgent.Substring(rv_pos + 3, p - rv_pos - 3); 
						} 
						else { 
							
							int first_space_pos = UserAgent.IndexOf(' '); 
							if (first_space_pos > 0) 
							{
								NavigatorVersion = UserAgent.Substring(8, first_space_pos - 8); 
								if (NavigatorVersion.Length > 3) 
								{
									NavigatorVersion = NavigatorVersion.Substring(0, 3); 
								}
							}

							// The version is the text after the first '/', cut to three
							// characters, so "Mozilla/4.75 [en] (X11)" gives "4.7".
							int slash_pos = UserAgent.IndexOf('/'); 
							if (slash_pos > 0) 
							{
								NavigatorVersion = UserAgent.Substring(slash_pos + 1); 
								if (NavigatorVersion.Length > 3) 
								{
									NavigatorVersion = NavigatorVersion.Substring(0, 3); 
								}
							} 
						}
						OperatingSystemName = DectectOS(infoItems); 
					}
				} 
				else 
				{
					// An empty parenthesized part still gives brand "Mozilla", but with no version
					// or OS, so the string is recorded as unresolved.
					NavigatorBrand = "Mozilla";
				}
			} 
			else if (UserAgent.StartsWith("Opera/")) 
			{
				// The version runs from just after "Opera/" to the first space, and the OS is the
				// first parenthesized token taken as is. "Opera/9.80 (Windows NT 6.1; U)" gives
				// "9.80" and "Windows NT 6.1".
				NavigatorBrand = "Opera";
				int space_pos = UserAgent.IndexOf(' '); 
				if (space_pos > 0)
				NavigatorVersion= UserAgent.Substring(6, space_pos - 6); 
				if (infoItems.MoveNext()) {
					OperatingSystemName = infoItems.CurrentToken; 
				}

			}
			// A missing brand or version records the string once. The lock serializes access
			// because the table is static and shared by every instance.
			if (NavigatorBrand == null || NavigatorVersion == null) 
			{
				lock (_badUserAgents.SyncRoot) 
				{
					if (_badUserAgents[UserAgent] == null) 
					{
						_badUserAgents[UserAgent] = UserAgent; 
					}
				}
			}

			// Blank values fall back to placeholders before the OS mapping, which guarantees a
			// non-null OperatingSystemName for the Trim below.
			if (UbiString.IsBlankOrEmpty(NavigatorBrand)) 
			{
				NavigatorBrand = "Other";
			}

			if (UbiString.IsBlankOrEmpty(NavigatorVersion)) 
			{ NavigatorVersion = "Unknown"; }
			if ( UbiString.IsBlankOrEmpty(OperatingSystemName))  
			{ OperatingSystemName = "Other"; }
			OperatingSystemName = OperatingSystemName.Trim(); 
			// Known OS prefixes map to fixed names and return. A "Win" name outside the exact
			// list, such as "Windows NT 5.1", is kept as is and is neither logged nor replaced.
			if ( OperatingSystemName.StartsWith("Win")) 
			{
				if ( OperatingSystemName.Equals( "Win95") ) 
				{ OperatingSystemName = "Windows 95"; return; }
				if ( OperatingSystemName.Equals( "Win98") ) 
				{ OperatingSystemName = "Windows 98"; return; }
				if ( OperatingSystemName.Equals( "WinNT") ) 
				{ OperatingSystemName = "Windows NT"; return; }
				if ( OperatingSystemName.Equals( "WinNT4.0") ) 
				{ OperatingSystemName = "Windows NT 4.0"; return; }
				if ( OperatingSystemName.Equals( "Win 9x 4.90") ) 
				{ OperatingSystemName = "Windows 98"; return; }
				if ( OperatingSystemName.Equals( "Windows 2000") ) 
				{ OperatingSystemName = "Windows NT 5.0"; return; }
			} 
			else if ( OperatingSystemName.StartsWith("Mac"))
			{ OperatingSystemName = "Macintosh"; return; }
			else if ( OperatingSystemName.StartsWith("PPC"))
			{ OperatingSystemName = "Macintosh PowerPC"; return; }
			else if ( OperatingSystemName.StartsWith("Linux")) 
			{ OperatingSystemName = "Linux"; return; }
			else if ( OperatingSystemName.StartsWith("AIX")) 
			{ OperatingSystemName = "AIX"; return; }
			else if ( OperatingSystemName.StartsWith("SunOS")) 
			{ OperatingSystemName = "SunOS"; return; }
			else if ( OperatingSystemName.StartsWith("FreeBSD")) 
			{ OperatingSystemName = "FreeBSD"; return; }
			else if ( OperatingSystemName.StartsWith("HP-UX")) 
			{ OperatingSystemName = "HP-UX"; return; }
			else if ( OperatingSystemName.StartsWith("BlackBerry")) 
			{ OperatingSystemName = "BlackBerry"; return; }
			else if ( OperatingSystemName.StartsWith("Android")) 
			{ OperatingSystemName = "Android"; return; }
			else if ( OperatingSystemName.StartsWith("Intel Mac OS X")) 
			{ OperatingSystemName = "Intel Mac OS X"; return; }
			else if ( OperatingSystemName.StartsWith("PLAYSTATION 3")) 
			{ OperatingSystemName = "PLAYSTATION 3"; return; }
			else if ( OperatingSystemName.StartsWith("iPad")) 
			{ OperatingSystemName = "iPad"; return; }
			else if ( OperatingSystemName.StartsWith("iPhone")) 
			{ OperatingSystemName = "iPhone"; return; }
			else if ( !OperatingSystemName.Equals("Other") )
			{
				/* see if we have this one already - use a Hashtable for faster searching */
				lock(_badUserAgents.SyncRoot)
				{
					// Any other OS name is logged once per distinct user agent and replaced by
					// "Other". If the same string was already recorded because its brand or
					// version was missing, no log is written.
					if ( _badUserAgents[UserAgent] == null ) 
					{
						_badUserAgents[UserAgent]= UserAgent;
						UbiLog.Info("UNKNOWN_OS", UserAgent);
					}
				}
				OperatingSystemName = "Other";
			}
		}

		/// <summary>
		/// Scans from the tokenizer's current token to the end. The first token that SkipOSName
		/// does not reject becomes the OS, except that a later token containing "Android" replaces
		/// a Linux name and one containing "Intel Mac OS X" replaces a Macintosh name. For example,
		/// "Linux; U; Android 2.2" gives "Android 2.2", which the caller maps to "Android". The
		/// method writes OperatingSystemName directly and also returns it, and a name already set
		/// before the call is never replaced by a first token.
		/// </summary>
		private string DectectOS(UbiTokenizer tokens) 
		{
			/* check the following items */ 
			bool ended = false; 
			while (!ended) 
			{
				string item = tokens.CurrentToken; 
				if (item != null) 
				{
					item = item.Trim(); 
					if (!SkipOSName(item)) 
					{
						if (OperatingSystemName == null) 
						{ OperatingSystemName = item; } 
						if (OperatingSystemName.StartsWith("Linux", StringComparison.InvariantCultureIgnoreCase) && item.IndexOf("Android",StringComparison.InvariantCultureIgnoreCase) >=0)
							OperatingSystemName = item; 
						if (OperatingSystemName.StartsWith("Macintosh", StringComparison.InvariantCultureIgnoreCase) && item.IndexOf("Intel Mac OS X",StringComparison.InvariantCultureIgnoreCase) >=0)
							OperatingSystemName = item; 
					}
				}
				if (!tokens.MoveNext()) ended = true; 
			} 

			return OperatingSystemName;
		}

		/// <summary>
		/// Rejects tokens that are not OS names, such as client markers, "compatible", "rv:",
		/// "x11", URL-like tokens and crawler names, all by case-insensitive prefix after trimming.
		/// For example, "MSIE 6.0" and "X11" are skipped so that "Windows NT 5.1" or "Linux i686"
		/// is chosen.
		/// </summary>
		private bool SkipOSName(string osName)
		{
			osName = osName.Trim();
			if (osName.StartsWith("msn",StringComparison.InvariantCultureIgnoreCase))
				return true;
			if (osName.StartsWith("aol",StringComparison.InvariantCultureIgnoreCase))
				return true;
			if (osName.StartsWith("targetaol",StringComparison.InvariantCultureIgnoreCase))
				return true;
			if (osName.StartsWith("compatible",StringComparison.InvariantCultureIgnoreCase))
				return true;
			if (osName.StartsWith("msie 5.5",StringComparison.InvariantCultureIgnoreCase))
				return true;
			if (osName.StartsWith("msie 6.0",StringComparison.InvariantCultureIgnoreCase))
				return true;
			if (osName.StartsWith("infobot",StringComparison.InvariantCultureIgnoreCase)) 
				return true;
			if (osName.StartsWith("rv:",StringComparison.InvariantCultureIgnoreCase)) 
				return true;
			if (osName.StartsWith("admin catalog",StringComparison.InvariantCultureIgnoreCase)) 
				return true;
			if (osName.StartsWith("x11",StringComparison.InvariantCultureIgnoreCase)) 
				return true;
			if (osName.StartsWith("+http",StringComparison.InvariantCultureIgnoreCase)) 
				return true;
			if (osName.StartsWith("http",StringComparison.InvariantCultureIgnoreCase)) 
				return true;
			if (osName.StartsWith("acoonbot",StringComparison.InvariantCultureIgnoreCase))
				return true;
			if (osName.StartsWith("ahrefsbot",StringComparison.InvariantCultureIgnoreCase))
				return true;
			if (osName.StartsWith("baiduspider",StringComparison.InvariantCultureIgnoreCase))
				return true;
			if (osName.StartsWith("blekkobot",StringComparison.InvariantCultureIgnoreCase))
				return true;
			if (osName.StartsWith("exabot",StringComparison.InvariantCultureIgnoreCase))
				return true;
			if (osName.StartsWith("ezooms",StringComparison.InvariantCultureIgnoreCase))
				return true;
			if (osName.StartsWith("googlebot",StringComparison.InvariantCultureIgnoreCase))
				return true;
			if (osName.StartsWith("mj12bot",StringComparison.InvariantCultureIgnoreCase))
				return true;
			if (osName.StartsWith("openindexdeepspider",StringComparison.InvariantCultureIgnoreCase))
				return true;
			if (osName.StartsWith("yandexbot",StringComparison.InvariantCultureIgnoreCase))
				return true;
			if (osName.StartsWith("bingbot",StringComparison.InvariantCultureIgnoreCase))
				return true;
			if (osName.StartsWith("scoutjet",StringComparison.InvariantCultureIgnoreCase))
				return true;
			return false;
		}

		#endregion Older version of client detection
	}
}
