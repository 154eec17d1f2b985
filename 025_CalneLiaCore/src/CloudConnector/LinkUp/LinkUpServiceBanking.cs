/*
 * Enumerates online banking operations, numbered 0 to 4 by explicit values.
 */
namespace CalneLia.Core.CloudConnector.LinkUp
{
    public enum LinkUpServiceBanking
    {
        OnLineBankStatus = 0,
        OnLineBankAccounts = 1,
        OnLineBankGetTransactions = 2,
        OnLineBankPostTransactions = 3,
        OnLineBankGetTransactionsFromTo = 4
    }
}
