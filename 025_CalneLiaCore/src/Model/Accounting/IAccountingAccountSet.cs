/*
 * The set of accounts together with its length limits for account codes, trading codes, labels,
 * line labels and amounts, and whether alphanumeric accounts are enabled.
 */
using System.Collections.Generic;

namespace CalneLia.Core.Model.Accounting
{
    public interface IAccountingAccountSet
    {
        int AccountLabelLength { get; }

        int AccountLength { get; }

        int TradingAccountLength { get; }

        int AccountingLineLabelLength { get; }

        bool AlphaAccountEnabled { get; }

        int AmountsLength { get; }

        List<IAccountingAccount> Accounts { get; }
    }
}
