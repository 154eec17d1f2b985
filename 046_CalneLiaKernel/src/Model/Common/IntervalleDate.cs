/*
 * Date interval whose start and end are plain integers, with ThisClass returning the shared
 * IntervalleDateClass object.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.DatabaseSos;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Database;

namespace CalneLia.Kernel.Model.Common {
	/// <summary>
	/// Class IntervalleDate
	/// </summary>
	public sealed class IntervalleDate : ObjetGOO {
		public static IntervalleDateClass intervalleDateClass = new IntervalleDateClass();
		private int debutGOO;
		private int finGOO;

		public int Debut() {
			return debutGOO;
		}

		public void Debut_fin_(int dd, int df) {
			debutGOO = dd;
			finGOO = df;
		}

		public int Fin() {
			return finGOO;
		}

		/// <summary>
		/// Both bounds start at int.MinValue, so an interval never given Debut_fin_ reports
		/// int.MinValue from Debut and Fin.
		/// </summary>
		public override void Initialize() {
			base.Initialize();
			debutGOO = int.MinValue;
			finGOO = int.MinValue;
		}

		public override CoalaClass ThisClass {
			get {
				return intervalleDateClass;
			}
		}
	}
}
