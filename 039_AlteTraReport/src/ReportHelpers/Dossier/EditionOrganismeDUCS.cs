/*
 * Turns every organisme into one flat text row for a DUCS Excel export. Each row copies codes and
 * the company name, converts flags and the type with ToString, and fills the group code only when
 * a group exists. The Assedic type is shown as "France TRAVAIL". The finished list is bound to the
 * report's single data source.
 */
using System.Collections.Generic;
using AlteTra.Model.Main;
using AlteTra.Report.ReportHelpers.Main;
using AlteTra.Report.ReportDesign;



namespace AlteTra.Report.ReportHelpers.Dossier
{
	internal class EditionOrganismeDUCS : Edition
	{
		/// <summary>
		/// Static and shared by all instances; the helper sets it, though this class's constructor
		/// uses its parameter.
		/// </summary>
		public static IPaieMainManager mainManager;

		internal EditionOrganismeDUCS(IPaieMainManager mainManager)
			: base(ListeRapports.EditionOrganismeDUCSNomRapport, "ESP")
		{
			_mainManager = mainManager;
			// One row per organisme, in the order GetAllOrganismes returns them.
			List<LigneEditionOrganismesDUCS> list = new List<LigneEditionOrganismesDUCS>();
			foreach (AlteTra.Model.Dossier.IOrganisme organisme in mainManager.DossierManager.GetAllOrganismes())
			{
				LigneEditionOrganismesDUCS ligne = new LigneEditionOrganismesDUCS();
				ligne.Code=organisme.Code;
				ligne.Raisonsociale=organisme.RaisonSociale;
				// OrganismeDUCS is used without a check, here and for NonDeclare, so each
				// organisme must have one.
				ligne.GroupeInactif=organisme.OrganismeDUCS.Inactif.ToString();
				ligne.CodeQualifiantDUCS=organisme.CodeQualifiantLigneCotisationDUCS;
				ligne.CodeInstitutionDADSU=organisme.CodeInstitutionDADSU;
				ligne.CodeInstitutionDUCS=organisme.CodeInstitutionDUCS;
				// Without a group, GroupeOrganisme stays null.
				if (organisme.GroupesOrganismesDUCS != null)
				{
					ligne.GroupeOrganisme=organisme.GroupesOrganismesDUCS.Code;							
				}
				ligne.TypeOrganisme=organisme.TypeOrganisme.ToString();
				// Replaces the enum's ToString text with the label printed for the Assedic type.
				if (organisme.TypeOrganisme == AlteTra.Model.Dossier.TypeOrganismeEnum.Assedic)
				{
					ligne.TypeOrganisme = "France TRAVAIL";
				}
				ligne.NonDeclare = organisme.OrganismeDUCS.NonDeclare.ToString();
				list.Add(ligne);
			}
			// The list is bound as a whole, so rows added after this line would still appear
			// because the source holds the same list object.
			Report.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(ListeRapports.EditionOrganismesDUCS_DS, list));
		}
        
    }
}
