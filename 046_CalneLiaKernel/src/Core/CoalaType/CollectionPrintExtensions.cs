namespace CalneLia.Kernel.Core.CoalaType;

using System.Collections;
using System.Text;

/// <summary>
/// The printed form of a collection in the Coala language: its elements between parentheses,
/// each followed by a space, e.g. "(a b )".
/// </summary>
public static class CollectionPrintExtensions
{
	public static string PrintString(this ICollection collection)
	{
		StringBuilder sb = new StringBuilder("(");
		foreach (object element in collection)
			sb.Append(element).Append(' ');
		return sb.Append(')').ToString();
	}
}
