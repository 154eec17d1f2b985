/*
 * A factory whose NewInstance returns a new EditeurDeGroupeDeClasses editor on each call.
 */
using System.Windows.Forms;
using CalneLia.CoalaScript.Compiler;
using CalneLia.Kernel;
using CalneLia.Resources;

namespace CalneLia.Kernel.Gui.Editors
{
	public sealed class EditeurDeGroupeDeClassesClass : EditeurDeVariableClass
	{
		/// <summary>
		/// Static, so one value is shared by every instance; it starts null.
		/// </summary>
		public static object _bufferRubrique=null;
		
		public override object NewInstance()
		{
			return new EditeurDeGroupeDeClasses();
		}
	}
}
