/*
 * Immutable licence data decoded by KeyManagementDao, holding customer code, licence count and
 * date, all set once by the constructor. Options has no setter and is never assigned, so it keeps
 * its default.
 */
using System;

namespace CalneLia.Kernel.DataAccessObject.Poco
{
    public class Key
    {
        private readonly string customerCode;

        private readonly int licenceCount;

        private readonly DateTime date;

        public Key(string customerCode, int licenceCount, DateTime date)
        {
            this.customerCode = customerCode;
            this.licenceCount = licenceCount;
            this.date = date;
        }

        public string CustomerCode => this.customerCode;

        public int LicenceCount => this.licenceCount;

        public DateTime Date => this.date;

        public Keys Options { get; }
    }
}
