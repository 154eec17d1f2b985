/*
 * Holds fixed revision and last-change strings as compile-time constants.
 */
namespace CalneLia.Kernel.Core.Common;

public sealed class GitInfo
{
	public const string Revision = "5416";
	public const string LastChangeAuthor = "jdoe";
	public const string LastChangeRevision = "5416";
	public const string LastChangeDate = "2009-09-07 15:43:03";
}
