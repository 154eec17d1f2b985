/*
 * Sets up the multicast helper singleton with console output on, then Start blocks the caller.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.Proxy;

namespace Sbf.LoadBalancing.Velnefen.Main
{
	public class MainControler
	{
		#region Private fields

		private readonly SbfMulticastHelper _multiCastHelper;

		#endregion


		#region Constructors

		public MainControler ()
		{
			_multiCastHelper = SbfMulticastHelper.Instance;
			_multiCastHelper.EnableConsole = true;
		}

		#endregion


		#region Public methods

		public void Start ()
		{
			// Never returns; the thread wakes every 500 milliseconds and sleeps again.
			while ( true ) { UbiCore.Sleep(500); }
		}

		#endregion
	}
}
