using System;
using CalneLia.Kernel.DataAccessObject;
using CalneLia.Kernel.DataAccessObject.Impl;
using CalneLia.Kernel.DataAccessObject.Poco;

namespace CalneLia.Kernel.Business.Impl
{
    /// <summary>
    /// The licence key of the site (local/bin/cle.ini), read through its DAO at each call: a
    /// missing or wrong key fails there.
    /// </summary>
    public class KeyManagementBusiness : IKeyManagementBusiness
    {
        private static readonly KeyManagementBusiness instance = new KeyManagementBusiness(new KeyManagementDao());

        private readonly IKeyManagementDao keyDao;

        public KeyManagementBusiness(IKeyManagementDao keyDao)
        {
            this.keyDao = keyDao;
        }

        public static KeyManagementBusiness GetInstance()
        {
            return instance;
        }

        public Key ReadKey()
        {
            return keyDao.Read();
        }

        public String GetCustomerCode()
        {
            return ReadKey().CustomerCode;
        }

        public int GetLicenceCount()
        {
            return ReadKey().LicenceCount;
        }

        public DateTime GetKeyDate()
        {
            return ReadKey().Date;
        }
    }
}
