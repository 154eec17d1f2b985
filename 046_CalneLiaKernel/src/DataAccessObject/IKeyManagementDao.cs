/*
 * Data-access contract whose Read returns a Key, the same type IKeyManagementBusiness.ReadKey
 * returns.
 */
using CalneLia.Kernel.DataAccessObject.Poco;

namespace CalneLia.Kernel.DataAccessObject
{
    public interface IKeyManagementDao
    {
        Key Read();
    }
}
