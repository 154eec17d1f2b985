/*
 * A sealed subclass of the generated string accessor that can be instantiated and adds no members.
 */
namespace Sage.Components.Tenant.Model.Application
{
	public sealed class ApplicationStrings : ApplicationBaseStrings
	{
		public ApplicationStrings() {}
	}
}
