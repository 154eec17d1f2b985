using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
namespace AlteTra.Model.Comptabilite.Editions
{
	public sealed class EditionsStrings : EditionsBaseStrings
	{
		public EditionsStrings()
		{
		}
	}
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
	public class EditionsBaseStrings
	{
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(EditionsBaseStrings.resourceMan, null))
				{
					EditionsBaseStrings.resourceMan = new ResourceManager("AlteTra.Model.Comptabilite.Editions.EditionsBaseStrings", typeof(EditionsBaseStrings).Assembly);
				}
				return EditionsBaseStrings.resourceMan;
			}
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static CultureInfo Culture
		{
			get
			{
				return EditionsBaseStrings.resourceCulture;
			}
			set
			{
				EditionsBaseStrings.resourceCulture = value;
			}
		}
		internal EditionsBaseStrings()
		{
		}
	}
}
