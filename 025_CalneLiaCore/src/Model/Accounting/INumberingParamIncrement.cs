/*
 * One reference-increment parameter: a type, a format, a Caracteres value and text.
 */
namespace CalneLia.Core.Model.Accounting
{
    public interface INumberingParamIncrement
    {
        string Type { get; }

        string Format { get; }

        string Caracteres { get; }

        string Text { get; }
    }
}
