/*
 * Excel export of the DUCS organisme list. The public method delegates to a private builder. That
 * builder sets the static manager on EditionOrganismeDUCS, then prints a new instance.
 * LigneEditionOrganismesDUCS is the all-string row that EditionOrganismeDUCS fills, one per
 * organisme.
 */
using AlteTra.Model.Main;
using AlteTra.Report.ReportHelpers.Main;

namespace AlteTra.Report.ReportHelpers.Dossier
{
    public class EditionOrganismeDUCSHelper
    {
        private static byte[] GetEditionExcelOrganismesDucs(IPaieMainManager mainManager)
        {
            // Sets the shared static field before construction; the last caller's manager wins for
            // every instance.
            EditionOrganismeDUCS.mainManager=mainManager;
            return  new EditionOrganismeDUCS(mainManager).PrintToExcel();
        }
        
        public static byte[] EditionExcelOrganismesDUCS(IPaieMainManager mainManager)
        {
            return GetEditionExcelOrganismesDucs(mainManager);
        }

    }

	public class LigneEditionOrganismesDUCS
	{
		public string Code{get;set;}
		public string Raisonsociale{get;set;}
		public string TypeOrganisme{get;set;}
		public string CodeInstitutionDUCS{get;set;}
		public string CodeQualifiantDUCS{get;set;}
		public string CodeInstitutionDADSU{get;set;}
		public string GroupeOrganisme{get;set;}
		public string GroupeInactif{get;set;}
        public string NonDeclare { get; set; }
	}
}
