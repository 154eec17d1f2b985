/*
 * Drives the WinForms binding layer with a binding object that needs no database. One test shows a
 * bound text box carrying a value to the object and back. Another shows that an emptied mandatory
 * field makes the form invalid and lists its message in a summary window. A third shows that a
 * button set to ask for a save first does not act when the prompt is answered No. SalarieBinding
 * supplies the mandatory rule through its field schema, and FicheSalarie connects the source, form
 * and text box in its constructor.
 */
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Valdera.Winforms.Binding;
using Valdera.Winforms.Controls;
using Valdera.Winforms.Controls.Validators;
using Xunit;

namespace Valdera.Winforms.Tests
{
    /// <summary>A binding object without a database: its name field is mandatory.</summary>
    public class SalarieBinding : UbiDataBindingObject
    {
        public string Nom { get; set; }
        /// <summary>
        /// Returning null for the manager, the world and the object lookups keeps this object free
        /// of any database.
        /// </summary>
        public override UbiMainManager MainManager => null;
        public override UbiBaseWorld World => null;
        public override UbiTransactable SelectObject(IDictionary keys) => null;
        public override UbiTransactable CreateObject() => null;

        public override UbiDataSourceFieldSchema GetPropertyDescriptor(string name)
        {
            // Only "Nom" gets a mandatory rule; the schema of every other property comes back from
            // the base unchanged.
            UbiDataSourceFieldSchema schema = base.GetPropertyDescriptor(name);
            if (name == "Nom")
                schema.MandatoryElement = new UbiValidateElement("Nom", UbiValidateElement.ValidationTypeEnum.Mandatory, "Le nom est obligatoire.");
            return schema;
        }
    }

    /// <summary>A record form opened in edit mode, with the name in a text box.</summary>
    public class FicheSalarie : UbiForm
    {
        public readonly UbiBindingSource Source;
        public readonly UbiTextBox TxtNom = new UbiTextBox();

        public FicheSalarie(SalarieBinding salarie)
        {
            // The source is given this form and added to the form's binding-source list, which
            // connects the two before the data source and bindings are set.
            Source = new UbiBindingSource(new Container(), this) { DataSourceProfile = UbiBindingSource.DataSourceProfileEnum.MainDataSource };
            ((IBindingSourceContainer)this).BindingSourcesList.Add(Source);
            Source.DataSource = salarie;
            OpenMode = UbiDataBindingManager.EditMode.Edit;
            TxtNom.DataBindings.Add("Text", Source, "Nom");
            Controls.Add(TxtNom);
            ShowInTaskbar = false;
        }
    }

    public class BindingTests
    {
        [Fact]
        public void EditInBoundTextBoxReachesTheObjectAndBack()
        {
            var salarie = new SalarieBinding { Nom = "Martin" };
            using (var form = new FicheSalarie(salarie))
            {
                // Showing the form creates its controls, so the binding fills the text box with
                // the object's value.
                form.Show();
                Assert.Equal("Martin", form.TxtNom.Text);

                form.TxtNom.Text = "Dupont";
                // WriteValue pushes the text into the object at once instead of waiting for the
                // control to be validated.
                form.TxtNom.DataBindings["Text"].WriteValue();
                Assert.Equal("Dupont", salarie.Nom);

                salarie.Nom = "Durand";
                // Nom is a plain auto-property that raises no change event, so the form is told to
                // re-read every binding.
                form.ResetAllBindings();
                Assert.Equal("Durand", form.TxtNom.Text);
            }
        }

        [Fact]
        public void EmptyMandatoryFieldIsRefusedAndListedInTheSummary()
        {
            using (var form = new FicheSalarie(new SalarieBinding { Nom = "Martin" }))
            {
                form.Show();
                form.TxtNom.Text = "";

                // Besides returning false, IsValid opens a summary form, which the test finds
                // among the open forms and closes at the end.
                Assert.False(form.IsValid());

                var summary = Application.OpenForms.OfType<UbiValidationSummaryForm>().Single();
                var list = summary.Controls.Find("_listErrors", true).OfType<ListBox>().Single();
                // Items are compared by their displayed text, obtained through GetItemText.
                Assert.Contains("Le nom est obligatoire.", list.Items.Cast<object>().Select(list.GetItemText));
                summary.Close();
            }
        }

        [Fact]
        public void AButtonThatAsksToSaveFirstDoesNotActWhenTheAnswerIsNo()
        {
            // This source holds no data and is reached only through the button's
            // ActionBindingSource.
            var source = new UbiBindingSource(new Container());
            using (var form = new UbiForm { Updates = true, ShowInTaskbar = false })
            using (var timer = new Timer { Interval = 100 })
            {
                var bouton = new UbiButton { Action = UbiUIRulesHelper.UIAction.Edit, ActionBindingSource = source, NeedToCommitBeforeAction = true, NeedToCommitBeforeActionMessage = "Enregistrer d'abord ?" };
                form.Controls.Add(bouton);
                form.Show();
                // The save prompt is modal and would block PerformClick. The timer ticks inside
                // that dialog's message loop and answers No to any open message box, found by its
                // form type name.
                timer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => f.DialogResult = DialogResult.No);
                timer.Start();
                bouton.PerformClick();

                // Because the answer was No, the edit action must not have put the source into
                // Edit mode.
                Assert.NotEqual(UbiDataBindingManager.EditMode.Edit, source.EditMode);
            }
        }
    }
}
