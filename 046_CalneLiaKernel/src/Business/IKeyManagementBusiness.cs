/*
 * Exposes a Key, plus a customer code, an int licence count and a DateTime.
 */
using System;
using CalneLia.Kernel.DataAccessObject.Poco;

namespace CalneLia.Kernel.Business
{
    public interface IKeyManagementBusiness
    {
        Key ReadKey();
        String GetCustomerCode();
        int GetLicenceCount();
        DateTime GetKeyDate();
    }
}
