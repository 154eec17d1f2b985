namespace Valdera.Desktop.Forms
{
    public sealed class UbiFormsStrings : UbiFormsStringsBase
    {
        public UbiFormsStrings()
        {
        }
    }
}
