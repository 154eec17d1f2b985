using Microsoft.Reporting.WinForms;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Report.ReportHelpers.Main;
using AlteTra.Model.Main;
using AlteTra.Report.ReportDesign;

namespace AlteTra.Report.ReportHelpers.DeclarationCICE
{
}
