/*
 * Holds fixed COM identifiers as static Guid fields, so interop code can pass the same values when
 * asking the hosted HTML control for services, interfaces, command groups or event sinks. The
 * class has no behaviour; the fields are static, so callers reach them without creating an
 * instance.
 */
using System;

namespace Valdera.Desktop.Web.OleLink
{
	/// <summary>
	/// Various GUIDs defined for IE
	/// </summary>
	public class CGID
	{
		public CGID()
		{
		}

		public static Guid MSHTML = new Guid("DE4BA900-59CA-11CF-9592-444553540000");
		public static Guid WEBBROWSER = new Guid("ed016940-bd5b-11cf-ba4e-00c04fd70816");
		/// <summary>
		/// Built from its numeric parts rather than from a string, yet it holds the same value as
		/// IID_IHTMLEditHost below, so a service query and an interface query on the edit host use
		/// one identifier.
		/// </summary>
		public static Guid SID_SHTMLEditHost = new Guid(0x3050F6A0, 0x98B5, 0x11cf, 0xbb, 0x82, 0x00, 0xAA, 0x00, 0xBD, 0xCE, 0x0B );
		public static Guid IID_IHTMLEditHost = new Guid("3050f6a0-98b5-11cf-bb82-00aa00bdce0b");
		public static Guid IID_IHTMLEditHost2 = new Guid("3050f848-98b5-11cf-bb82-00aa00bdce0d");
		/// <summary>
		/// The numeric Guid constructor takes one 32-bit part, two 16-bit parts and eight bytes, in
		/// the same order as the groups of the string form.
		/// </summary>
		public static Guid IID_IOleObject = new Guid(0x00000112, 0x0000, 0x0000, 0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46);
        public static Guid IID_IOleClientSite = new Guid(0x00000118, 0x0000, 0x0000, 0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46);
        public static Guid IID_IDocHostHandler = new Guid("bd3f23c0-d43e-11cf-893b-00aa00bdce1a");
		public static Guid IHtmlEditServicesGuid   = 		new Guid("3050f663-98b5-11cf-bb82-00aa00bdce0b");
		public static Guid  SHtmlEditServicesGuid  = 		new Guid("3050f7f9-98b5-11cf-bb82-00aa00bdce0b");
		public static Guid  CLSID_Snap  = 	new Guid("1C33EB2D-823E-4897-858B-E06D6BD3CC07");
		public static Guid  CLSID_Grid  = 	new Guid("1429392E-A3DF-45AD-A1A3-B02836417AB1");
		public static Guid  HTMLTableEvents2  = 	new Guid("3050f623-98b5-11cf-bb82-00aa00bdce0b");
	}
}
