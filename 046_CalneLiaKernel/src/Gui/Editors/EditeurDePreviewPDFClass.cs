/*
 * Class object whose NewInstance creates a new PDF preview editor.
 */
using System;

namespace CalneLia.Kernel.Gui.Editors
{
    public class EditeurDePreviewPDFClass : EditeurDePreviewClass
	{
		override public Object NewInstance()
		{
			return new EditeurDePreviewPDF();
		}
    }
}
