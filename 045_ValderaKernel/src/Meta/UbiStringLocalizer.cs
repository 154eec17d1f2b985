/*
 * Both methods echo the identifier: GetTranslation returns the numeric id as text, and WriteString
 * returns id unchanged.
 */
using log4net;

namespace Valdera.Kernel.Meta
{
	public class UbiStringLocalizer
	{
		public static string GetTranslation(long id)
		{
			// For example, id 42 yields "42".
			return id.ToString();
		}

		public static string WriteString(UbiProperty prop, string id, string val)
		{
			return id;
		}
	}
}
