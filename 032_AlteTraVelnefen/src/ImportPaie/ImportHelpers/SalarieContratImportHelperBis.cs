/*
 * Imports employee contracts through ContratExterneImportHelperBis and adds a static purge that
 * first removes unhandled automatic contract events in the period, then hands the contracts
 * themselves to the base purge.
 */
using System.Collections.Generic;
using System.Linq;
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers;

internal partial class SalarieContratImportHelperBis : ContratExterneImportHelperBis
{
	public SalarieContratImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager, DADSUCahierTechnique dadsuCahierTechnique)
		: base(elementsParent, mainManager, dadsuCahierTechnique)
	{
	}

	/// <summary>
	/// Events come first: each non-manual event dated within debut..fin inclusive that is not in
	/// the handled event list is deleted, whatever its contract. The employee's contracts and the
	/// handled ones are then widened to IContratExterne lists and passed to the base Purge.
	/// </summary>
	internal static void Purge(UbiDate debut, UbiDate fin, ISalarie salarie, List<ISalarieContratExterne> salarieContratsExternesTraites, List<IContratExterneEvenement> salarieContratsExternesEvenementsTraites)
	{
		foreach (ISalarieContratExterne contrat in salarie.SalarieContratExternes)
		{
			foreach (IContratExterneEvenement evenement in contrat.ContratExterneEvenements)
			{
				if (!(evenement.Date == null) && evenement.Origine != OrigineObjet.Manuel && evenement.Date >= debut && evenement.Date <= fin && !salarieContratsExternesEvenementsTraites.Exists((IContratExterneEvenement item) => item.InstanceId == evenement.InstanceId))
				{
					evenement.Delete();
				}
			}
		}
		List<IContratExterne> contratsTraites = salarieContratsExternesTraites.Select<ISalarieContratExterne, IContratExterne>((ISalarieContratExterne contrat) => contrat).ToList();
		List<IContratExterne> contratsAll = salarie.SalarieContratExternes.Select<ISalarieContratExterne, IContratExterne>((ISalarieContratExterne contrat) => contrat).ToList();
		ContratExterneImportHelperBis.Purge(contratsAll, contratsTraites);
	}
}
