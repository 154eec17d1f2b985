using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Core
{
	/// <summary>
	/// Static helpers for <c>char</c> and its domain (expressions only, no SQL column).
	/// </summary>
	public static class UbiCharacter
	{
		public static readonly UbiDomain DefaultDomain = new UbiCSharpObject.Domain(typeof(char), false);

		public static object Box(char val)
		{
			return val;
		}
	}
}
