/*
 * Creates IntervalleDate instances, either empty or with both bounds set at once.
 */
using CalneLia.Kernel.Core.CoalaType;

namespace CalneLia.Kernel.Model.Common {

	/// <summary>
	/// Class IntervalleDateClass
	/// </summary>
	public sealed class IntervalleDateClass : ObjetGOOClass {
		/// <summary>
		/// No ordering is checked, so dd greater than df is stored as given.
		/// </summary>
		public IntervalleDate _Debut_fin_(int dd, int df) {
			IntervalleDate r = (IntervalleDate)_NewWith_(null);
			r.Debut_fin_(dd, df);
			return r;
		}

		public override object NewInstance() {
			return new IntervalleDate();
		}
	}
}
