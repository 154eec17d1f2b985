using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Desktop.Forms.DADSU.Pages;
using AlteTra.Desktop.Forms.Outils.Pages;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	/// <summary>
	/// The DADS-U and employer-attestation windows' jobs, through the windows' own helpers.
	/// </summary>
	public class DadsuWindowTests
	{
		/// <summary>
		/// The DADS-U check program of a version (DADSU-CTL, Windows-only: here a stand-in script that counts the lines that
		/// are no S..G.. block as errors), in the folder the settings name.
		/// </summary>
		internal static void ProgrammeDeControle(string version)
		{
			PaieOutils.InitDSGlobalTempFolderPath(Path.Combine(Path.GetTempPath(), "dadsw_" + Guid.NewGuid().ToString("N")));
			string dossier = Directory.CreateDirectory(Path.Combine(PaieOutils.DSGlobalTempFolderPath, "ctl")).FullName;
			string programme = Path.Combine(dossier, "DADSU-CTL-" + version + ".exe");
			File.WriteAllText(programme, "#!/bin/sh\nn=$(grep -cv '^S[0-9][0-9]\\.G[0-9][0-9]\\.' \"$2\")\necho \"<FILE><COMPTEURS ERRTOT='$n'/></FILE>\" > \"${2%.txt}_BILAN.xml\"\n");
			Process.Start("chmod", "+x " + programme).WaitForExit();
			ClientSettings.Instance.CheminDADSUCTL = dossier;
		}

		/// <summary>
		/// The DADS-U check program named by the settings accepts a well-formed file and refuses one with an error.
		/// </summary>
		[Fact]
		public void TheCheckProgramOfTheSettingsRefusesAFileWithAnError()
		{
			ProgrammeDeControle("V01X16");

			Assert.True(DADSUCTLHelper.CTLActif(VersionDADSU.V01X16, MessageDADSU.Complete));
			Assert.True(new DADSUCTLHelper().ControlerFlux("S10.G01.00.001.001,'12345'\r\n", VersionDADSU.V01X16, MessageDADSU.Complete));
			Assert.False(new DADSUCTLHelper().ControlerFlux("S10.G01.00.001.001,'12345'\r\nS20 sans groupe\r\n", VersionDADSU.V01X16, MessageDADSU.Complete));
		}

		/// <summary>
		/// The technical specification window's « Rubriques » spreadsheet import takes a rubric whose length cells are empty.
		/// </summary>
		[Fact]
		public void TheSpecificationRubricsSheetImportsARubricWithEmptyLengths()
		{
			using (var cahier = new CahierTechniqueDADSU(null))
			{
				var feuille = new DataTable();
				foreach (string colonne in new[] { "ID sous-groupe", "Nom sous-groupe", "Identifiant", "Nom", "Usage", "Nature", "Lg Min", "Lg Max", "Regexp", "Datatype" })
					feuille.Columns.Add(colonne);
				feuille.Rows.Add("S99.G99.99", "Groupe d'essai", "S99.G99.99.001", "Date d'essai", "O", "Date", "", "", "", "");
				typeof(CahierTechniqueDADSU).GetMethod("_ajouteInfosRubriques", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cahier, new object[] { feuille });
				var manager = (CahierTechniqueDADSUManager)typeof(CahierTechniqueDADSU).GetField("_cahierTechniqueDADSUManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(cahier);
				Assert.Equal("Date d'essai", manager.ListeBases.FindByNumero("S99.G99.99.001")?.Nom);
			}
		}
	}
}
