/*
 * Pairs a flag value with the caption the list shows, and tests single-bit values against
 * composite ones.
 */
namespace AlteTra.Desktop.Forms.Tools.External
{
    public class FlagCheckedListBoxItem
    {
        public int value;
        public string caption;

        public FlagCheckedListBoxItem(int v, string c)
        {
            value = v;
            caption = c;
        }

        public override string ToString()
        {
            return caption;
        }

        public bool IsFlag
        {
            get
            {
                // value & (value - 1) clears the lowest set bit: 4 & 3 is 0, so 4 is a flag; 6 & 5
                // is 4, so 6 is not; 0 also counts as a flag.
                return ((this.value & (this.value - 1)) == 0);
            }
        }

        public bool IsMemberFlag(FlagCheckedListBoxItem composite)
        {
            return this.IsFlag && ((this.value & composite.value) == this.value);
        }
    }
}
