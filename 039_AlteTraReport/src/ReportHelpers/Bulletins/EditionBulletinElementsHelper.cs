/*
 * Builds the pay-preparation elements report. The constructor fills the report's header
 * parameters, then goes through each listed employee's payslip in progress and turns each matching
 * element into one or two flat rows, which are bound as the report's data source. A pay item or
 * variable becomes a row only when its value comes from the Salarie or SalariePoste profile, and a
 * SalariePoste origin marks the row "Report". The static helper builds a new report on each call
 * and renders it to PDF with the header shown, or to Excel with it hidden.
 */
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;

namespace AlteTra.Report.ReportHelpers.Bulletins
{
	/// <summary>
	/// Flat row bound to the report. Every field is text, so amounts and Boolean values arrive
	/// already formatted.
	/// </summary>
	public class EditionSalariesPrepaPaie
	{
		public string CodeSalarie { get; set; }
		public string NomSalarie { get; set; }
		public string PrenomSalarie { get; set; }
		public string Groupe { get; set; }
		public string LigneReel { get; set; }
		public string Montant { get; set; }
		public string Unite { get; set; }
		public string Report { get; set; }
	}

	internal class EditionBulletinElements : Edition
	{
		internal EditionBulletinElements(IPaieMainManager mainManager, bool enTeteNonVisible) : base(ListeRapports.EditionEtatPrepaPaieEnTeteNomRapport, "ESP")
		{
			_mainManager = mainManager;

			// Only the three parameter names below get values. Any other parameter the definition
			// declares is left out of the list passed to SetParameters.
			var _Parameters = new List<ReportParameter>();
			foreach (ReportParameterInfo paramInfo in Report.GetParameters())
			{
				string societeLabel = mainManager.DossierManager.Societe.EtablissementPrincipal.RaisonSociale;
				if (paramInfo.Name == "Report_Parameter_LibelleSociete")
				{
					_Parameters.Add(new ReportParameter(paramInfo.Name, societeLabel));
				}
				if (paramInfo.Name == "Report_Parameter_EnTeteNonVisible")
				{
					// bool.ToString yields "True" or "False".
					_Parameters.Add(new ReportParameter(paramInfo.Name, enTeteNonVisible.ToString()));
				}
				if (paramInfo.Name == "Report_Parameter_FiltreSalarie")
				{
					IFiltreSalaries filtreSalaries = mainManager.SalariesManager.GetFiltreSalariesActif();
					// With no filter, or a filter that is not active, the parameter is set to an
					// empty string rather than omitted.
					if (filtreSalaries != null && filtreSalaries.Actif)
					{
						// The filter description can hold HTML non-breaking space entities, and
						// these are turned into plain spaces for the report.
						_Parameters.Add(new ReportParameter(paramInfo.Name, filtreSalaries.GetDescriptif().Replace("&nbsp;", " ")));
					}
					else
					{
						_Parameters.Add(new ReportParameter(paramInfo.Name, ""));
					}
				}
			}
			Report.SetParameters(_Parameters);

			var items = new List<EditionSalariesPrepaPaie>();
			string[] backElements = {CstDonnees.Instance.ThemeVariable.Front_Bulletin_Elements};
			// Employees are listed from the start of the pay year to the end of the pay month.
			var salaries = mainManager.SalariesManager.GetListeSalaries(TraitementsEnum.Front_ListeSalariesBulletin,
                                                                        PaieOutils.DebutAnneePaie(mainManager),
                                                                        PaieOutils.FinMoisPaie(mainManager));
			foreach (ISalarie sal in salaries)
			{
				// Employees with no payslip in progress contribute no rows.
				if (sal.SalariePoste.BulletinEnCours != null)
				{
					foreach (IElementReel res in sal.SalariePoste.BulletinEnCours.BulletinProfil.FrontChercheElementsReels(
						null,
						backElements
						, null, true, false,
						sal.SalariePoste.SalariePosteProfil.RecupereDateEffet(true),
						true))
					{
						var item = new EditionSalariesPrepaPaie();
						item.CodeSalarie = sal.Code;
						item.NomSalarie = sal.Nom;
						item.PrenomSalarie = sal.Prenom;

						IRubriqueReelleDto rubDto = res.RubriqueReelle;
						IVariableReelleDto varDto = res.VariableReelle;

						if (rubDto != null)
						{
							// A pay item is kept if either its base or its salary amount comes
							// from an employee-level profile. For example, a base of Salarie
							// profile with no amount origin passes and gets an empty Report, while
							// an amount origin of SalariePoste gives "Report".
							if ((rubDto.BaseOrigine != null && (rubDto.BaseOrigine.TypeProfil == TypeProfilEnum.Salarie || rubDto.BaseOrigine.TypeProfil == TypeProfilEnum.SalariePoste))
								|| (rubDto.MontantSalarialOrigine != null && (rubDto.MontantSalarialOrigine.TypeProfil == TypeProfilEnum.Salarie || rubDto.MontantSalarialOrigine.TypeProfil == TypeProfilEnum.SalariePoste)))
							{
								item.Groupe = rubDto.GroupeOrigine.Libelle;
								item.LigneReel = rubDto.Libelle;
								item.Montant = rubDto.MontantSalarial;
								// Pay-item rows carry no unit.
								item.Unite = "";

								if ((rubDto.BaseOrigine != null && rubDto.BaseOrigine.TypeProfil == TypeProfilEnum.SalariePoste) || (rubDto.MontantSalarialOrigine != null && rubDto.MontantSalarialOrigine.TypeProfil == TypeProfilEnum.SalariePoste))
								{
									item.Report = "Report";
								}
								else
								{
									item.Report = "";
								}

								items.Add(item);
							}
						}
						// The variable gets its own row object, so an element with both a pay item
						// and a variable yields one row for each.
						if (varDto != null && varDto.ValeurOrigine != null)
						{
							if (varDto.ValeurOrigine.TypeProfil == TypeProfilEnum.SalariePoste || varDto.ValeurOrigine.TypeProfil == TypeProfilEnum.Salarie)
							{
								item = new EditionSalariesPrepaPaie { CodeSalarie = sal.Code, NomSalarie = sal.Nom, PrenomSalarie = sal.Prenom };
								item.Groupe = varDto.GroupeOrigine.Libelle;
								item.LigneReel = varDto.Variable.Libelle;

								if (varDto.ValeurOrigine != null && varDto.ValeurOrigine.TypeProfil == TypeProfilEnum.SalariePoste)
								{
									item.Report = "Report";
								}
								else
								{
									item.Report = "";
								}

								// A Boolean value prints as Oui when true and Non otherwise. Any
								// other value uses its text form.
								if(varDto.Valeur != null && varDto.Valeur.Value != null && varDto.Valeur.Value.GetType().Name == "Boolean")
								{
									if(varDto.Valeur.AsNullableBoolean.HasValue && varDto.Valeur.AsNullableBoolean.Value)
										item.Montant = "Oui";
									else
										item.Montant = "Non";
								}
								else
								{
									item.Montant = varDto.ValeurAsText;
								}

								// The unit column shows the label of the variable's unit enum.
								item.Unite = PaieUbiquisHelper.GetLabelFromEnum(varDto.Variable.ValeurUnite);
								items.Add(item);
							}
						}
					}
				}
			}
			// All rows go into one list, bound under the header data source name. With no matching
			// elements, the list is bound empty.
			this.Report.DataSources.Add(new ReportDataSource(ListeRapports.EditionEtatPrepaPaieEnTete_DS, items));
		}
	}
	/// <summary>
	/// Each call builds and fills a new report. PDF passes false to keep the header visible, and
	/// Excel passes true to hide it.
	/// </summary>
	public static class EditionBulletinElementsHelper
	{
		private static byte[] GetEditionPdf(IPaieMainManager mainManager)
		{
			return new EditionBulletinElements(mainManager, false).PrintToPdf(mainManager);
		}
		public static byte[] Edition(IPaieMainManager mainManager)
		{
			return GetEditionPdf(mainManager);
		}
		private static byte[] GetEditionExcel(IPaieMainManager mainManager)
		{
			return new EditionBulletinElements(mainManager, true).PrintToExcel();
		}
		public static byte[] EditionExcel(IPaieMainManager mainManager)
		{
			return GetEditionExcel(mainManager);
		}
	}
}
