/*
 * Five ledger kinds: purchase, sale, treasury, general and situation.
 */
namespace CalneLia.MireVan.Services.Models.Extraction
{
    public enum AccountingLedgerType { Purchase, Sale, Treasury, General, Situation }
}
