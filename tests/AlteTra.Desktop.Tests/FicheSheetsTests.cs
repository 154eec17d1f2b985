/*
 * Drives the DADS-U calculation settings list and its sheet as a user would, reaching their
 * private controls by reflection. The first test clicks the list grid's add button, fills the
 * sheet that opens modally, and checks the new record twice: once in the grid and once through a
 * reopened company manager. The second test binds two committed calculations to the sheet and
 * checks that the calculation it exposes follows the binding source's current position.
 */
using System.Collections.Generic;
using System.Reflection;
using AlteTra.Desktop.Forms.Commun.Tools;
using AlteTra.Desktop.Forms.DADSU.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Report.BindingObjects;
using Valdera.Kernel.Meta;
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
					// The fields are looked up on OldParametrageCalculDonnee because Type.GetField
					// with NonPublic does not return private fields declared on a base class, so
					// the declaring type has to be named.
					_fieldOf<PaieTextBox>(typeof(OldParametrageCalculDonnee), fiche, "_tbCode").Text = "DADS1";
					_fieldOf<PaieTextBox>(typeof(OldParametrageCalculDonnee), fiche, "_tbLibellé").Text = "Calcul DADS-U";
					// Runs the child controls' validation before OK. Bindings in their default
					// mode write the text box values into the record at validation, so without
					// this step OK could save a record that lacks the code and label.
					fiche.ValidateChildren();
					_fieldOf<PaieButton>(typeof(FicheForm), fiche, "butOK").PerformClick();
				});
				// Runs after the modal sheet has closed. The grid must then hold exactly one row,
				// and that row must be the record typed in.
				Assert.Equal("DADS1", ((CalculDADSUBindingObject)Assert.Single(grille.GetDataRows()).DataRow).Code);
			}
			// Reading the label back through a reopened manager shows the record was saved to the
			// database, not only kept in memory.
			Assert.Equal("Calcul DADS-U", _reopen(mainManager).DeclarationDADSUManager.GetCalculDADSUBySK("DADS1").Libelle);
		}

		[Fact]
		public void DadsuCalculationSheetWorksOnTheRecordItShows()
		{
			IPaieMainManager mainManager = _newCompany();
			var calculs = new List<CalculDADSUBindingObject>();
			// Both calculations are committed before the sheet sees them, so the sheet works on
			// records that already exist rather than on pending inserts.
			using (var scope = new UbiTransactionScope(mainManager))
			{
				foreach (string code in new[] { "DADS1", "DADS2" })
				{
					ICalculDADSU calcul = mainManager.DeclarationDADSUManager.CreateCalculDADSU();
					calcul.Code = code;
					calcul.Libelle = "Calcul " + code;
					var objet = new CalculDADSUBindingObject();
					objet.SetBusinessObject(calcul);
					calculs.Add(objet);
				}
				scope.Commit();
			}
			using (var fiche = new OldFicheParametrageCalculDADSU(null))
			{
				// The sheet on both records: the calculation its rubriques and cumuls are added to, first, then after a move to the second.
				fiche.FicheBindingSource.DataSource = calculs;
				fiche.Show();
				// CalculDonnee is a non-public instance property declared on the base sheet. It is
				// read through reflection on the DADS-U sheet instance.
				PropertyInfo calculDonnee = typeof(OldParametrageCalculDonnee).GetProperty("CalculDonnee", BindingFlags.NonPublic | BindingFlags.Instance);
				Assert.Equal("DADS1", ((ICalculDonnee)calculDonnee.GetValue(fiche)).Code);
				// Moves the binding source from the first record to the second. The property must
				// follow, which shows it reads the current record on each access instead of
				// caching the first one.
				fiche.FicheBindingSource.MoveNext();
				Assert.Equal("DADS2", ((ICalculDonnee)calculDonnee.GetValue(fiche)).Code);
			}
		}

		/// <summary>
		/// Reads a non-public instance field from the explicitly given type, so that base-class
		/// private fields can be reached. The cast throws if the field is missing or of another
		/// type.
		/// </summary>
		private static T _fieldOf<T>(System.Type type, object form, string name)
		{
			return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}
	}
}
