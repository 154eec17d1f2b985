using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using CalneLia.Core.Log;
using CalneLia.Core.Model.Contact;
using CalneLia.Kernel.Model.Contact;

namespace CalneLia.Kernel.DataLayer.Impl
{
    /// <summary>
    /// The contacts of the practice, kept by the local HTTP server under /mongo/.
    /// </summary>
    public class ContactsService : MongoService
    {
        public ContactsService()
        {
        }

        public ContactsService(ILogger logger) : base(logger)
        {
        }

        /// <summary>
        /// The countries of the ISO list.
        /// </summary>
        public List<IContactPaysIso> GetPaysIsoCollection()
        {
            return GetEntitiesList(ServerUrl + "/mongo/PaysIso").Select(p => (IContactPaysIso)new ContactPaysIso((JObject)p)).ToList();
        }
    }
}
