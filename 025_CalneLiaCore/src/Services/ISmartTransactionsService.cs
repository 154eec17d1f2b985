/*
 * Lists smart transactions companies through one parameterless call.
 */
using CalneLia.Core.Model.SmartTransactions;
using System.Collections.Generic;

namespace CalneLia.Core.Services
{
    public interface ISmartTransactionsService
    {
        List<ISmartTransactionsCompany> GetSmartTransactionsCompanies();
    }
}
