/*
 * Builds the rows of a report of letters that state each employee's net taxable income, by walking
 * the groups of a DADS-U declaration. The constructor either loads the declaration through a new
 * manager, passing EditionCallback to the loading call, or, when given an existing manager, walks
 * its loaded tree from the sender group through PrepareListes. AjouteInfosCourrier recurses
 * through groups. The S20.G01.00 group sets the company address and the place-and-date line that
 * later letters copy. Each S30.G01.00 group adds a letter for a selected employee whose net income
 * is positive. The finished list becomes the "CourrierNetImposable" report data source unless
 * loading was cancelled.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.Core;

namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
	public class EditionCourrierNetImposable : EditionInReportViewer
	{
		private readonly DADSUPaie _dadsuPaie;

		private readonly string _codeSalarieInf;

		private readonly string _codeSalarieSup;

		/// <summary>
		/// Maps civility codes from table S30.G01.00.007 to their labels. It is filled by
		/// InitCivilites before any group is processed.
		/// </summary>
		private readonly Dictionary<string, string> _civilites = new Dictionary<string, string>();

		private readonly List<CourrierNetImposable> _salaries = new List<CourrierNetImposable>();

		/// <summary>
		/// Set only when the S20.G01.00 group is met and copied into each letter added afterwards,
		/// so a letter added before that group carries null here, as does _villeLe.
		/// </summary>
		private string _adresseSociete;

		private string _villeLe;

		internal EditionCourrierNetImposable(byte asyncProgress, LocalReport localReport, bool dejaBloque, DADSUPaieManager dadsuPaieManager, IDADSU dadsu, InfosLogicielPaie infosLogicielPaie, string codeSalarieInf, string codeSalarieSup)
			: base(localReport, ListeRapports.DADSU_CourrierNetImposable_Fichier, infosLogicielPaie, dejaBloque)
		{
			_codeSalarieInf = codeSalarieInf;
			_codeSalarieSup = codeSalarieSup;
			// When a load through a new manager succeeds and the internal version is below 2, the
			// loaded tree is also walked by PrepareListes after the callback-driven load.
			bool ancienneVersionInterne = dadsu.VersionInterne < 2;
			if (dadsuPaieManager == null)
			{
				dadsuPaieManager = new DADSUPaieManager(dadsu, infosLogicielPaie);
				_dadsuPaie = dadsuPaieManager.Dadsu;
				InitCivilites();
				// Cancelled is true when the load call returns false. In that case no list is
				// prepared and no data source is added.
				Cancelled = !dadsuPaieManager.ChargementClient_PourEdition<DADSUPaie.LectureCallBackArgs>(infosLogicielPaie.MarqueLogicielPaie, dadsu.Message, EditionCallback, asyncProgress);
				if (!Cancelled && ancienneVersionInterne)
				{
					PrepareListes();
				}
			}
			else
			{
				_dadsuPaie = dadsuPaieManager.Dadsu;
				InitCivilites();
				PrepareListes();
			}
			if (!Cancelled)
			{
				// Added last so that the report sees every letter collected by the callbacks or by
				// PrepareListes.
				base.Report.DataSources.Add(new ReportDataSource("CourrierNetImposable", _salaries));
			}
		}

		private void InitCivilites()
		{
			SxxTable tableByNumero = _dadsuPaie.GetTableByNumero("S30.G01.00.007");
			if (tableByNumero != null)
			{
				foreach (SxxLigneTable valeur in tableByNumero.Valeurs)
				{
					// Dictionary.Add throws if the table holds the same code twice.
					_civilites.Add(valeur.Code, valeur.Libelle);
				}
			}
		}

		private void PrepareListes()
		{
			DADSUPaie.LectureCallBackArgs args = null;
			// With no sender or no sender group, nothing is walked and the letter list stays
			// empty.
			RubriqueGroupe groupe = _dadsuPaie.GetEmetteur()?.Groupe;
			if (groupe != null)
			{
				EditionCallback(null, groupe, null, ref args);
			}
		}

		/// <summary>
		/// Both bounds are inclusive, using CompareNullableProperty's ordering, and a null or empty
		/// bound sets no limit on that side. A value equal to borneSup is kept, and one comparing
		/// greater is rejected.
		/// </summary>
		private static bool ValeurSelectionnee(string valeur, string borneInf, string borneSup)
		{
			if (!string.IsNullOrEmpty(borneInf) && PaieOutils.CompareNullableProperty(borneInf, valeur) > 0)
			{
				return false;
			}
			if (!string.IsNullOrEmpty(borneSup) && PaieOutils.CompareNullableProperty(valeur, borneSup) > 0)
			{
				return false;
			}
			return true;
		}

		private void AjouteInfosCourrier(RubriqueGroupe groupeLu)
		{
			// These locals are filled only by the branch that runs. An address part absent from
			// the employee's S30.G01.00.008 groups stays null, and if there are several such
			// groups, later values overwrite earlier ones.
			string complement = null;
			string numeroVoie = null;
			string bureauDistributeur = null;
			string codePostal = null;
			string ville = null;
			if (groupeLu.Numero == "S20.G01.00")
			{
				string empActiAdresseVilleNumActi = null;
				foreach (RubriqueDonnee item in groupeLu.DonneesEnfantsMessageEnCoursEvaluation)
				{
					if (item.Numero == "S20.G01.00.002")
					{
						empActiAdresseVilleNumActi = item.Valeur;
					}
					else if (item.Numero == "S20.G01.00.009.001")
					{
						complement = item.Valeur;
					}
					else if (item.Numero == "S20.G01.00.009.006")
					{
						numeroVoie = item.Valeur;
					}
					else if (item.Numero == "S20.G01.00.009.009")
					{
						bureauDistributeur = item.Valeur;
					}
					else if (item.Numero == "S20.G01.00.009.010")
					{
						codePostal = item.Valeur;
					}
					else if (item.Numero == "S20.G01.00.009.012")
					{
						ville = item.Valeur;
					}
				}
				_adresseSociete = CourrierNetImposable.FormatteAdresse(empActiAdresseVilleNumActi, numeroVoie, complement, bureauDistributeur, codePostal, ville);
				// The date is taken from the clock at edition time, not from the declaration.
				_villeLe = ville + ", le " + PaieOutils.DateCourte(DateTime.Now);
			}
			else if (groupeLu.Numero == "S30.G01.00")
			{
				FSalarie fSalarie = _dadsuPaie.FindSalarie(groupeLu);
				string code = fSalarie.Code;
				if (!ValeurSelectionnee(code, _codeSalarieInf, _codeSalarieSup))
				{
					return;
				}
				string civilite = fSalarie.Civilite;
				string libCivilite = null;
				if (civilite != null)
				{
					// An unknown code leaves libCivilite null.
					_civilites.TryGetValue(civilite, out libCivilite);
				}
				string nom = fSalarie.Nom;
				string prenom = fSalarie.Prenom;
				foreach (RubriqueGroupe groupeAdresse in groupeLu.GroupesEnfantsMessageEnCoursEvaluation)
				{
					if (!(groupeAdresse.Numero == "S30.G01.00.008"))
					{
						continue;
					}
					foreach (RubriqueDonnee donnee in groupeAdresse.DonneesEnfantsMessageEnCoursEvaluation)
					{
						if (donnee.Numero == "S30.G01.00.008.001")
						{
							complement = donnee.Valeur;
						}
						if (donnee.Numero == "S30.G01.00.008.006")
						{
							numeroVoie = donnee.Valeur;
						}
						else if (donnee.Numero == "S30.G01.00.008.009")
						{
							bureauDistributeur = donnee.Valeur;
						}
						else if (donnee.Numero == "S30.G01.00.008.010")
						{
							codePostal = donnee.Valeur;
						}
						else if (donnee.Numero == "S30.G01.00.008.012")
						{
							ville = donnee.Valeur;
						}
					}
				}
				// Sums RevenusNet over all activity periods and skips periods whose value converts
				// to null. For example, 1000 and 250.75 give 1250.75, which is written with 2
				// decimals.
				decimal netImposable = 0m;
				foreach (FSalariePeriodeActivite periodesActivite in fSalarie.PeriodesActivite)
				{
					decimal? revenuNet = DADSUDecimalHelper.StringToNullableDecimal(periodesActivite.RevenusNet);
					if (revenuNet.HasValue)
					{
						netImposable += revenuNet.Value;
					}
				}
				// Employees whose total is zero or negative get no letter.
				if (netImposable > 0m)
				{
					_salaries.Add(new CourrierNetImposable(_adresseSociete, _villeLe, code, libCivilite, nom, prenom, complement, numeroVoie, bureauDistributeur, codePostal, ville, DADSUDecimalHelper.DecimalToString(netImposable, 2), DADSUVersion.GetAnneeDADSUByCahierVersion(_dadsuPaie.Version)));
				}
				// An employee group's child groups are not walked further.
				return;
			}
			// Any other group is searched recursively, so S20.G01.00 and S30.G01.00 groups nested
			// at any depth are reached.
			foreach (RubriqueGroupe groupeEnfant in groupeLu.GroupesEnfantsMessageEnCoursEvaluation)
			{
				AjouteInfosCourrier(groupeEnfant);
			}
		}

		private void EditionCallback(DADSUGroupeCached groupeCached, RubriqueGroupe groupeLu, UbiErrorContainer errorContainer, ref DADSUPaie.LectureCallBackArgs args)
		{
			// Only groupeLu is used, and args is left unchanged.
			AjouteInfosCourrier(groupeLu);
		}
	}
}
