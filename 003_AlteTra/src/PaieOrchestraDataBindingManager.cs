/*
 * Abstract base for Orchestra binding managers. MainManager always resolves to the desktop's
 * current Orchestra main manager, and PaieOrchestraMainManager casts it to the Orchestra
 * interface.
 */
using System.ComponentModel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Orchestra.Model.Main;
using AlteTra.Desktop.Main;

using DataObjAttrib = global::System.ComponentModel.DataObjectMethodAttribute;
using DataObjAttribType = global::System.ComponentModel.DataObjectMethodType;

public abstract class PaieOrchestraDataBindingManager : UbiDataBindingManager
{
	#region Constructors

	protected PaieOrchestraDataBindingManager() {}

	#endregion

	#region Opérations
	public override UbiMainManager MainManager {
		get{ return PaieDesktopManager.CurrentOrchestraMainManager; }
	}

	public string GetParameter(string key)
	{
		string value = null;
		
		return value;
	}

	[Browsable(false)]
	public IPaieOrchestraMainManager PaieOrchestraMainManager {
		get { return (IPaieOrchestraMainManager)MainManager; }
	}

	#endregion

	public static class CurrentPage
	{
		/// <summary>
		/// Reads the user code from the current Orchestra main manager on each call, so it reflects
		/// whoever is current at that moment.
		/// </summary>
		public static string GetCurrentUser()
		{
			return PaieDesktopManager.CurrentOrchestraMainManager.CurrentUser.Code;
		}
	}
}
