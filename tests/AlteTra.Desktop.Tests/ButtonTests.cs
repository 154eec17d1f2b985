/*
 * One test: a UbiButton set to ask for a save before its Edit action is clicked on a shown form
 * while a timer answers No to the question box, and its binding source must stay out of edit mode.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using AlteTra.Winforms.Controls;
using Valdera.Kernel.DataBinding;
using Valdera.Winforms.Binding;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	/// <summary>
	/// The program's action buttons (AlteTra.Winforms UbiButton), on a bare form.
	/// </summary>
	public class ButtonTests
	{
		[Fact]
		public void AButtonThatAsksToSaveFirstDoesNotActWhenTheAnswerIsNo()
		{
			var source = new UbiBindingSource(new Container());
			using (var form = new UbiForm { Updates = true, ShowInTaskbar = false })
			using (var timer = new Timer { Interval = 100 })
			{
				var bouton = new UbiButton { Action = UbiUIRulesHelper.UIAction.Edit, ActionBindingSource = source, NeedToCommitBeforeAction = true, NeedToCommitBeforeActionMessage = "Enregistrer d'abord ?" };
				form.Controls.Add(bouton);
				form.Show();
				// Message boxes are found by type name; these ticks run while the box's modal loop
				// pumps messages inside PerformClick.
				timer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => f.DialogResult = DialogResult.No);
				timer.Start();
				bouton.PerformClick();

				Assert.NotEqual(UbiDataBindingManager.EditMode.Edit, source.EditMode);
			}
		}
	}
}
