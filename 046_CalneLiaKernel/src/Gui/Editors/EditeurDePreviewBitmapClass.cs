/*
 * Factory descriptor whose NewInstance creates a fresh bitmap preview editor.
 */
namespace CalneLia.Kernel.Gui.Editors
{
	public class EditeurDePreviewBitmapClass : EditeurDePreviewClass
	{
		public override object NewInstance()
		{
			return new EditeurDePreviewBitmap();
		}
	}
}
