/*
 * One label parameter: a type, a format, a Trunc value, an optional length and text.
 */
namespace CalneLia.Core.Model.Accounting
{
    public interface IEInvoicingLabelParam
    {
        string Type { get; }

        string Format { get; }

        string Trunc { get; }

        int? Length { get; }

        string Text { get; }
    }
}
