using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Dossier.Pages;
using AlteTra.Desktop.Forms.DSIJ.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Model.Salaries;
using Janus.Windows.Ribbon;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	public partial class DsijMsaCiceWindowTests
	{
		/// <summary>
		/// The DSIJ tracking window at the size the program gives it: each command of its « Outils » group lies on the
		/// ribbon within the band that shows it, or in the overflow drop-down of a button shown there, and « Importer »
		/// there opens the import dialog.
		/// </summary>
		[Fact]
		public void DsijWindowsOutilsCommandsAreReachableAtItsOwnSize()
		{
			_newCompany(out ISalarie salarie);
			using (var fenetre = new DSIJ_SuiviDeclarations(null) { Width = CstDesign.MainFormWidth, Height = CstDesign.MainFormHeight })
			{
				fenetre.Show();
				for (int i = 0; i < 5; i++) Application.DoEvents();
				ToolStrip ruban = (ToolStrip)fenetre.Ribbon.Controls[0];
				Rectangle bande = fenetre.PnRibbon.RectangleToScreen(fenetre.PnRibbon.ClientRectangle);
				foreach (CommandBase commande in fenetre.RbGroupOutils.Commands.Cast<CommandBase>().Where(c => c.Visible && !(c is SeparatorCommand)))
				{
					ToolStripItem item = ruban.Items.Cast<ToolStripItem>().First(i => i.Text == commande.Text);
					ToolStripItem montre = item.Placement == ToolStripItemPlacement.Overflow ? ruban.OverflowButton : item;
					Assert.True(montre.Visible && bande.Contains(ruban.RectangleToScreen(montre.Bounds)), commande.Text);
				}

				bool ouvert = false;
				_dialogues(() => ruban.Items.Cast<ToolStripItem>().First(i => i.Text == "Importer").PerformClick(), d => { ouvert |= d is ImportPaie; return false; });
				Assert.True(ouvert);
			}
		}
	}
}
