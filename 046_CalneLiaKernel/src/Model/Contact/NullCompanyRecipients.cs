/*
 * Implements ICompanyRecipients with constants: all three properties return the same fixed French
 * text.
 */
using CalneLia.Core.Model.Contact;

namespace CalneLia.Kernel.Model.Contact
{
	public class NullCompanyRecipients : ICompanyRecipients
	{
		public string SocialName => "Information absente";

		public string Role => "Information absente";

		public string Email => "Information absente";

		public NullCompanyRecipients()
		{
		}
	}
}
