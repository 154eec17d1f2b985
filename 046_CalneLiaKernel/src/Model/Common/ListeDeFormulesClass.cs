/*
 * Class object for ListeDeFormules that gives the classes allowed in its SOS stream and the header
 * text for that stream.
 */
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.Database.Sos;

namespace CalneLia.Kernel.Model.Common {

	/// <summary>
	/// Class ListeDeFormulesClass
	/// </summary>
	public sealed class ListeDeFormulesClass : ObjetCompileClass {
		/// <summary>
		/// Returns a new collection on each call, listing eight class objects with ListeDeFormules
		/// among them.
		/// </summary>
		public override CoalaCollection _ClassesSos() {
			return new CoalaCollection(7) { ClusterEs.clusterEsClass, ReferenceEs.referenceEsClass, FormuleGOO.formuleGOOClass, ListeDeFormules.listeDeFormulesClass, OrderedCollectionSauvee.orderedCollectionSauveeClass, CoalaDictionary.coalaDictionaryClass, Historique.historiqueClass, CoalaString.coalaStringClass };
		}

		public override string _EnteteSos() {
			return "COALA formules";
		}

		public override object NewInstance() {
			return new ListeDeFormules();
		}
	}
}
