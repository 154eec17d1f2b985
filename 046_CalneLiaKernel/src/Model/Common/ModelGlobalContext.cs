/*
 * Process-wide static settings, starting with CHARGEMENT true, FrequenceSauvegarde 0, Scale 1.3,
 * no User and DansAffichage false; any code may change them.
 */
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Database;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.Kernel.Model.Common {

	/// <summary>
	/// Class ModelGlobalContext
	/// </summary>
	public static class ModelGlobalContext {
		public static bool CHARGEMENT = true;

		public static int FrequenceSauvegarde = 0;
		public static double Scale = 1.3;

		public static Collaborateur User = null;
		public static bool DansAffichage = false;
	}
}
