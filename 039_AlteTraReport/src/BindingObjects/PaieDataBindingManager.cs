using System;
using System.ComponentModel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Base for the report binding managers: the main manager is the one given through SetMainManager, else the
	/// program's current company.
	/// </summary>
	public abstract class PaieDataBindingManager : UbiDataBindingManager
	{
		public const string KeyInstanceId = UbiDataBindingObject.KeyInstanceId;

		private UbiMainManager _mainManager;

		/// <summary>
		/// The program's current company (the desktop program gives it), for managers and objects given none.
		/// </summary>
		public static Func<UbiMainManager> MainManagerCourant;

		protected PaieDataBindingManager() {}

		public void SetMainManager(UbiMainManager mainManager)
		{
			_mainManager = mainManager;
		}

		public override UbiMainManager MainManager {
			get { return _mainManager ?? MainManagerCourant?.Invoke(); }
		}

		public string GetParameter(string key)
		{
			return null;
		}

		[Browsable(false)]
		public IPaieMainManager PaieMainManager {
			get { return (IPaieMainManager)MainManager; }
		}
	}
}
