/*
 * Adds a DADS-U calculation setting through its list's « Ajouter » button and sheet. It then
 * checks the list's single row, and the saved label once the company file is reopened.
 */
using System.Reflection;
using AlteTra.Desktop.Forms.Commun.Tools;
using AlteTra.Desktop.Forms.DADSU.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Model.Main;
using AlteTra.Report.BindingObjects;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	public partial class CompanyFileWindowTests
	{
		[Fact]
		public void DadsuCalculationSettingAddedFromItsListIsSavedAndListed()
		{
			IPaieMainManager mainManager = _newCompany();
			using (var liste = new ListeParametragesCalculDADSU(null))
			{
				liste.Show();
				PaieGrille grille = _field<PaieGrille>(liste, "Liste");
				// The grid's « Ajouter » opens the DADS-U calculation sheet (a FicheForm) in insert mode: filled, saved by its OK.
				_modal<OldFicheParametrageCalculDADSU>(() => _fieldOf<PaieButton>(typeof(PaieGrille), grille, "_btAjouter").PerformClick(), fiche =>
				{
					// These fields are private to base types, so _fieldOf reads each one from the
					// type that declares it. ValidateChildren pushes the typed values in before OK
					// is clicked.
					_fieldOf<PaieTextBox>(typeof(OldParametrageCalculDonnee), fiche, "_tbCode").Text = "DADS1";
					_fieldOf<PaieTextBox>(typeof(OldParametrageCalculDonnee), fiche, "_tbLibellé").Text = "Calcul DADS-U";
					fiche.ValidateChildren();
					_fieldOf<PaieButton>(typeof(FicheForm), fiche, "butOK").PerformClick();
				});
				Assert.Equal("DADS1", ((CalculDADSUBindingObject)Assert.Single(grille.GetDataRows()).DataRow).Code);
			}
			Assert.Equal("Calcul DADS-U", _reopen(mainManager).DeclarationDADSUManager.GetCalculDADSUBySK("DADS1").Libelle);
		}

		/// <summary>
		/// Reflection on a runtime type does not return the private fields of its base classes,
		/// which is why the declaring type is passed; an unknown name makes GetValue fail on null.
		/// </summary>
		private static T _fieldOf<T>(System.Type type, object form, string name)
		{
			return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}
	}
}
