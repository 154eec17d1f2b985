namespace Valdera.Kernel.DataBinding
{
    /// <summary>
    /// One member of an enumeration offered to a list control, with the text shown for it.
    /// </summary>
    public class UbiEnumDataSourceItem
    {
        public UbiEnumDataSourceItem(object value, string text)
        {
            Value = value;
            Text = text;
        }

        public object Value { get; }

        public string Text { get; }

        public override string ToString()
        {
            return Text;
        }
    }
}
