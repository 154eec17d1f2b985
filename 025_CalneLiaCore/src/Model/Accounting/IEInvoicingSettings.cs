using System.Collections.Generic;

namespace CalneLia.Core.Model.Accounting
{
    /// <summary>
    /// Options controlling how electronic invoices are turned into accounting lines.
    /// </summary>
    public interface IEInvoicingSettings
    {
        /// <summary>
        /// Whether amounts are detailed per rate or summed.
        /// </summary>
        bool ExcludingTaxDetail { get; }

        bool TaxDetail { get; }

        /// <summary>
        /// Label parts, one list per document kind.
        /// </summary>
        List<IEInvoicingLabelParam> PurchaseInvoiceLabelParams { get; }

        List<IEInvoicingLabelParam> SaleInvoiceLabelParams { get; }

        List<IEInvoicingLabelParam> PurchaseCreditNoteLabelParams { get; }

        List<IEInvoicingLabelParam> SaleCreditNoteLabelParams { get; }

        /// <summary>
        /// Allow identifying of assets in invoice
        /// (Permet l'identification des immobilisations dans une facture ...)
        /// </summary>
        bool AssetDetectionEnabled { get; }

        /// <summary>
        /// Seuil pour identifier les immobilisations dans une facture
        /// (Threshold for identifying assets in invoice)
        /// </summary>
        double? AssetDetectionThreshold { get; }
    }

}
