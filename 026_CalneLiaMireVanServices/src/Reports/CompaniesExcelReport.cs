/*
 * Builds an Excel export of a company DataTable and decides which columns go into it and what
 * their titles are. ExportToExcel uses the code-to-title map passed to the constructor when that
 * map has entries. When it is empty, GetListParametersDisplayCompanies builds the map from the
 * exported-field settings of the site's company-folder object, running that object's
 * initialisation routines first if its field list is not loaded. The table, output file name and
 * chosen map are then handed to ExcelHelper, whose result is returned.
 */
using System.Collections.Generic;
using System.Data;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Xls;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.MireVan.Services.Reports
{
    public class CompaniesExcelReport
    {
        private readonly DataTable DataTable;

        public CompaniesExcelReport(DataTable aDataTable, string reportFileOutName, Dictionary<string, string> dicoCodeTitleExportXls)
        {
            ReportFileOutName = reportFileOutName;
            DataTable = aDataTable;
            DicoCodeTitleExportXls = dicoCodeTitleExportXls;
        }

        public string ReportFileOutName { get; }

        private Dictionary<string, string> DicoCodeTitleExportXls { get; set; }

        public Dictionary<string, string> GetListParametersDisplayCompanies()
        {
            var siteVariables = SiteCoala.siteCoalaClass._LeSite().ListeDossiers;
            var dicoColumnList = new Dictionary<string, string>();

            if (siteVariables == null)
            {
                return dicoColumnList;
            }

            // The field list is only present after the INITIALISER and FERMETURE routines have
            // run. Both receive the count of whole days from 1 January 1901 to today. The count is
            // exact because DateTime.Today has no time part.
            if (siteVariables.Valeurs["fieldsList"] == null)
            {
                var paramInitialize = (int)(System.DateTime.Today - new System.DateTime(1901, 1, 1)).TotalDays;
                siteVariables.ExecuterRubriqueDeNom_au_("INITIALISER", paramInitialize);
                siteVariables.ExecuterRubriqueDeNom_au_("FERMETURE", paramInitialize);
            }

            foreach (ObjetLangageGOO collectionItem in siteVariables.Valeurs["fieldsList"] as CoalaCollection)
            {
                // Only entries of class VariableExportExcel whose exported value prints as "1"
                // become columns. An empty title falls back to the code. A code that appears twice
                // among them makes Dictionary.Add throw.
                if (collectionItem._Classe().Nom == "VariableExportExcel" && collectionItem.Valeurs["exported"].ToString() == "1")
                {
                    var title = collectionItem.Valeurs["title"]?.ToString();
                    dicoColumnList.Add(collectionItem.Valeurs["code"].ToString(),
                        string.IsNullOrEmpty(title) ? collectionItem.Valeurs["code"].ToString() : title);
                }
            }

            return dicoColumnList;
        }

        public bool ExportToExcel()
        {
            Dictionary<string, string> dicoCodeTitleExportXls;
            // An empty map from the constructor means the caller made no column choice, so the
            // site settings decide the columns.
            if (DicoCodeTitleExportXls.Keys.Count == 0)
            {
                dicoCodeTitleExportXls = GetListParametersDisplayCompanies();
            }
            else
            {
                dicoCodeTitleExportXls = DicoCodeTitleExportXls;
            }

            return ExcelHelper.ExportToExcel(DataTable, ReportFileOutName, dicoCodeTitleExportXls);
        }
    }
}
