/*
 * Holds three identity strings for a user, set once by the constructor and read-only afterwards.
 */
using CalneLia.Core.CloudId;

namespace CalneLia.Core.CloudConnector.LinkUp
{
    public class LinkUpUser
    {
        public LinkUpUser(string cloudId, string sageId, string email)
        {
            CloudId = cloudId;
            SageId = sageId;
            Email = email;
        }

        public string CloudId { get; }
        public string SageId { get; }
        public string Email { get; }
    }
}
