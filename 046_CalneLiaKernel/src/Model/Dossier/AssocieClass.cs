/*
 * Supplies the metadata for Associe objects as a MissionClass override: the names used by the
 * Coala script layer, the Sos header, the classes stored with it, and a factory for new instances.
 */
using CalneLia.Kernel.Model.Site;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Database.Sos;
using CalneLia.CoalaScript;
using CalneLia.CoalaScript.Compiler;
using CalneLia.Core;

namespace CalneLia.Kernel.Model.Dossier
{	
	public sealed class AssocieClass : MissionClass
	{
		
		public override string _NomClasseCoala()
		{
			return "Associe";
		}
		
		public override string _NomContexte()
		{
			return "associe";
		}

		/// <summary>
		/// Builds a new collection on each call, with Associe first, then the history, dictionary,
		/// saved collection, cluster, reference, formula and string classes.
		/// </summary>
		public override CoalaCollection _ClassesSos()
		{
			return new CoalaCollection(7)
			{
				Associe.associeClass, Core.CoalaType.Historique.historiqueClass, Core.CoalaType.CoalaDictionary.coalaDictionaryClass, Core.CoalaType.OrderedCollectionSauvee.orderedCollectionSauveeClass, ClusterEs.clusterEsClass, ReferenceEs.referenceEsClass, CoalaScript.FormuleGOO.formuleGOOClass, Core.CoalaType.CoalaString.coalaStringClass
			};
		}
		
		public override string _EnteteSos()
		{
			return "Associe";
		}
		
		public override object NewInstance() { return new Associe(); }
		
	}
}
