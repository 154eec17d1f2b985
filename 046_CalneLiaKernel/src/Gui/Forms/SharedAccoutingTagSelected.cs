/*
 * Names which of two tags is selected: FirstTag is 0, SecondeTag is 1.
 */
namespace CalneLia.Kernel.Gui.Forms
{
    public enum SharedAccoutingTagSelected
    {
        FirstTag,
        SecondeTag
    }
}
