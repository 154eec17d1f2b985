/*
 * Abstract base for payroll binding managers that decides which main manager they work with. A
 * manager given to SetMainManager takes precedence. Without one, MainManager falls back to the
 * desktop's current payroll main manager, and PaieMainManager exposes that same object under the
 * payroll interface.
 */
using System.ComponentModel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Desktop.Main;
using AlteTra.Desktop.Global;

using DataObjAttrib = global::System.ComponentModel.DataObjectMethodAttribute;
using DataObjAttribType = global::System.ComponentModel.DataObjectMethodType;

public abstract class PaieDataBindingManager : UbiDataBindingManager
{
	private UbiMainManager _mainManager;

	#region Constructors

	protected PaieDataBindingManager() {}

	#endregion

	/// <summary>
	/// Définit le MainManager
	/// </summary>
	/// <param name="mainManager">Le mainmanager à utiliser</param>
	public void SetMainManager(UbiMainManager mainManager)
	{
		_mainManager = mainManager;
	}

	#region Opérations

	public override UbiMainManager MainManager {
		// The fallback also applies after null has been passed to SetMainManager.
		get{ return _mainManager ?? PaieDesktopManager.CurrentPaieMainManager; }
	}

	public string GetParameter(string key)
	{
		string value = null;
		
		return value;
	}

	public bool UseNewPayslipModel
	{
		get
		{
			return false;
		}
	}

	[Browsable(false)]
	public IPaieMainManager PaieMainManager {
		// Direct cast, so this throws InvalidCastException if the resolved manager is not an
		// IPaieMainManager.
		get { return (IPaieMainManager)MainManager; }
	}
	#endregion
}
