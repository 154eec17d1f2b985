namespace Valdera.Desktop.Design
{
    /// <summary>
    /// Enum converter that also offers an empty choice, labelled with UbiDesignStrings.NullEnum.
    /// </summary>
    public class UbiNullEnumConverter : UbiEnumConverter
    {
        /// <summary>
        ///     Indicates whether converter use LabelForNullValue property for null/Nothing option.
        /// </summary>
        public override bool SupportsNullValue
        {
            get
            { return true; }
        }

        public override string LabelForNullValue
        {
            get
            { return UbiDesignStrings.NullEnum; }
        }

    }
}
