/*
 * Internal interface for an object that sets up a given NoteControl.
 */
namespace CalneLia.Kernel.Gui.Controls
{
	interface INoteControlRenderer
	{
		void InitControl(NoteControl control);
	}
}
