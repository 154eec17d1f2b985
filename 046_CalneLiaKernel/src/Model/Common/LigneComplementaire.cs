/*
 * Holds two collections, ColNoms and ColTailles, and reports the shared LigneComplementaireClass
 * object as its class.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;

namespace CalneLia.Kernel.Model.Common {

	/// <summary>
	/// Class LigneComplementaire
	/// </summary>
	public sealed class LigneComplementaire : Coala {
		public static LigneComplementaireClass ligneComplementaireClass = new LigneComplementaireClass();

		/// <summary>
		/// Neither collection is set here, so both stay null until a caller assigns them.
		/// </summary>
		public CoalaCollection ColNoms {
			get;
			set;
		}

		public CoalaCollection ColTailles {
			get;
			set;
		}

		public override CoalaClass ThisClass {
			get {
				return ligneComplementaireClass;
			}
		}
	}
}
