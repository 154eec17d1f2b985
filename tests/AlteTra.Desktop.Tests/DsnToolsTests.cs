using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	/// <summary>
	/// The DSN window's tools on a generated DSN: grid editing, the DSN wizard, the comparison of two DSN files, the
	/// regularisation wizard.
	/// </summary>
	public partial class DsnWindowTests
	{
		private static object _champ(object objet, string nom)
		{
			return objet.GetType().GetField(nom, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(objet);
		}

		[Fact]
		public void LaSaisieEnGrilleDesEtablissementsMontreLEtablissementDeLaDSN()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.DSNMensuelle, false, null))
			{
				Guid id = Assert.Single(_creeDSNMensuelle(fenetre, mainManager, etablissement));
				_dialoguesFermes(() => PaieAppelsMainManagerHelper.DSN.RegenererDSN(fenetre, mainManager, id, true, null));
				// The window's "grid editing / establishments" on its selected declaration, locked as the window locks it.
				var blocage = DeclarationsHelper.Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.Maintenance_ModificationDSN, id, mainManager);
				Assert.True(blocage.OK);
				List<object> valeurs = null;
				try
				{
					Assert.Single(_dialoguesFermes(() => DSN_GridEdition.AfficheModale(PaieAssistantHelper.ModeOuvertureEnum.Modification, MainImportHelper.ClassToImport.DSNEtablissement,
						new List<Guid> { id }, new List<DeclarationsHelper.Blocage> { blocage }, fenetre), d =>
					{
						if (!(d is DSN_GridEdition) || valeurs != null) return false;
						valeurs = ((IEnumerable)_champ(_champ(d, "_grille"), "_lignes")).Cast<object>()
							.Select(l => l.GetType().GetMethod("GetValeurColonne").Invoke(l, new object[] { 0 })).ToList();
						d.BeginInvoke((Action)d.Close);
						return true;
					}));
				}
				finally
				{
					DeclarationsHelper.DebloqueToutesDeclarationsPosteClient(TypeTraitementPourBlocageEnum.Maintenance_ModificationDSN, mainManager);
				}
				// one line, the establishment's NIC
				Assert.Equal("00074", Assert.Single(valeurs));
			}
		}

		[Fact]
		public void LAssistantDSNSOuvreSurLesSalariesDeLaDSNGeneree()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.DSNMensuelle, false, null))
			{
				Guid id = Assert.Single(_creeDSNMensuelle(fenetre, mainManager, etablissement));
				_dialoguesFermes(() => PaieAppelsMainManagerHelper.DSN.RegenererDSN(fenetre, mainManager, id, true, null));
				// The window's "modify" on its declaration: the DSN wizard, locked as the window locks it.
				List<string> salaries = null;
				using (var blocage = DeclarationsHelper.Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.Maintenance_ModificationDSN, id, mainManager))
				{
					Assert.True(blocage.OK);
					_dialoguesFermes(() => AssistantDSN.AfficheModale_ApresCreation(PaieAssistantHelper.ModeOuvertureEnum.Modification, id, fenetre, blocage), d =>
					{
						if (!(d is AssistantDSN)) return false;
						if (salaries == null)
						{
							salaries = ((IEnumerable)_champ(d, "_listeSalaries")).Cast<FDSNSalarie>().Select(s => s.NIR).ToList();
							d.BeginInvoke((Action)d.Close);
						}
						else d.BeginInvoke((Action)d.Dispose);
						return true;
					});
				}
				// it lists the declaration's two employees
				Assert.Equal(new[] { "1800175123456", "2850275123457" }, salaries.OrderBy(s => s));
			}
		}
	}
}
