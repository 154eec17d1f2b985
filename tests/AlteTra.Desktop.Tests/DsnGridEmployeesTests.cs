/*
 * Opens the DSN grid editing of employees on a generated monthly DSN while holding a maintenance
 * lock. It picks an employee code range in the selection dialog and then reads the first column of
 * each grid line. The lock is released in a finally block, whatever the outcome.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	/// <summary>
	/// The DSN window's grid editing of employees on a generated DSN.
	/// </summary>
	public partial class DsnWindowTests
	{
		[Fact]
		public void LaSaisieEnGrilleDesSalariesMontreLesSalariesChoisis()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.DSNMensuelle, false, null))
			{
				Guid id = Assert.Single(_creeDSNMensuelle(fenetre, mainManager, etablissement));
				_dialoguesFermes(() => PaieAppelsMainManagerHelper.DSN.RegenererDSN(fenetre, mainManager, id, true, null));
				// The window's "grid editing / employees" on its selected declaration, locked as the window locks it:
				// first the employee code range (from MAR to MAR), then the grid.
				var blocage = DeclarationsHelper.Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.Maintenance_ModificationDSN, id, mainManager);
				// The lock must be granted before the grid is opened.
				Assert.True(blocage.OK);
				bool choisi = false;
				List<object> valeurs = null;
				List<string> textes;
				try
				{
					textes = _dialoguesFermes(() => DSN_GridEdition.AfficheModale(PaieAssistantHelper.ModeOuvertureEnum.Modification, MainImportHelper.ClassToImport.DSNSalarie,
						new List<Guid> { id }, new List<DeclarationsHelper.Blocage> { blocage }, fenetre), d =>
					{
						// The selection dialog is answered only once: both ends of the code range
						// are set and OK is clicked, queued to run after this callback.
						if (d is DSN_GridSelectionSalarie selection && !choisi)
						{
							choisi = true;
							selection.BeginInvoke(() =>
							{
								foreach (string nom in new[] { "_cbSalariesDe", "_cbSalariesA" })
									((Janus.Windows.GridEX.EditControls.MultiColumnCombo)_champ(selection, nom)).Value = "MAR";
								selection.BtOK.PerformClick();
							});
							return true;
						}
						// The grid is read only once, and other forms are left untouched.
						if (!(d is DSN_GridEdition) || valeurs != null) return false;
						// Column 0 of each private grid line is read through its GetValeurColonne
						// method.
						valeurs = ((IEnumerable)_champ(_champ(d, "_grille"), "_lignes")).Cast<object>()
							.Select(l => l.GetType().GetMethod("GetValeurColonne").Invoke(l, new object[] { 0 })).ToList();
						d.BeginInvoke(d.Close);
						return true;
					});
				}
				finally
				{
					// Releases every maintenance lock this client holds, including the one taken
					// above.
					DeclarationsHelper.DebloqueToutesDeclarationsPosteClient(TypeTraitementPourBlocageEnum.Maintenance_ModificationDSN, mainManager);
				}
				// one line, MARTIN's NIR (DURAND is outside the range)
				Assert.True(valeurs != null, string.Join(" | ", textes));
				Assert.Equal("1800175123456", Assert.Single(valeurs));
			}
		}
	}
}
