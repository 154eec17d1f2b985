/*
 * Class object whose NewInstance creates LigneComplementaire objects.
 */
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.Model.Common {

	/// <summary>
	/// Class LigneComplementaireClass
	/// </summary>
	public sealed class LigneComplementaireClass : CoalaClass {
		public override object NewInstance() {
			return new LigneComplementaire();
		}
	}
}
