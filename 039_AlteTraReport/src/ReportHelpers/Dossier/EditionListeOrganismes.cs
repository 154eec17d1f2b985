/*
 * Builds the report listing the dossier's organisms. At construction it fetches every organism
 * from DossierManager, wraps each one in an OrganismeBindingObject and binds the list as the
 * report's data source.
 */
using AlteTra.Model.Main;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using Microsoft.Reporting.WinForms;
using System.Collections.Generic;

namespace AlteTra.Report.ReportHelpers.Dossier
{
	internal class EditionListeOrganismes : Edition
	{
		private readonly List<OrganismeBindingObject> _listOrganismesEdition;

		internal EditionListeOrganismes(IPaieMainManager mainManager)
			: base(ListeRapports.EditionOrganismeNomRapport, "ESP")
		{
			_mainManager = mainManager;
			
			_listOrganismesEdition = new List<OrganismeBindingObject>();

			var organismesDossier = mainManager.DossierManager.GetAllOrganismes();
            
			// One binding object per organism, in the order the manager returns them. If there are
			// no organisms, the report still gets a data source, bound to an empty list.
			foreach (var orga in organismesDossier)
			{
				var organismeBindingObject = new OrganismeBindingObject();
				organismeBindingObject.SetBusinessObject(orga);
				_listOrganismesEdition.Add(organismeBindingObject);
			}

            Report.DataSources.Add(new ReportDataSource(ListeRapports.EditionOrganismes_DS,
                                                             _listOrganismesEdition));
		}
	}
}
