/*
 * Client callback provider for the Orchestra relay; its constructor keeps the given relay in a
 * private field, and the class declares nothing else.
 */
using Valdera.Kernel.Remoting;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.Meta;
using AlteTra.Orchestra.Model.Autorisations;
using AlteTra.Orchestra.Model.Administration;

namespace AlteTra.Orchestra.Velnefen.Main {
	public class PaieOrchestraRelayCallback : SbfClientCallbackProvider {

		#region Private attributes

		private PaieOrchestraRelay _relay;

		#endregion

		#region Constructor

		public PaieOrchestraRelayCallback(PaieOrchestraRelay relay){
			_relay = relay;
		}

		#endregion

	}
}
