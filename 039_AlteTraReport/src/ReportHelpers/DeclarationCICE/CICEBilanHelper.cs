using Microsoft.Reporting.WinForms;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Report.ReportHelpers.Main;
using AlteTra.Model.Main;

namespace AlteTra.Report.ReportHelpers.DeclarationCICE
{
}
