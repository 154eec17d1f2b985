/*
 * Shows every DADSU employee in a hierarchical grid: the constructor binds the full employee list,
 * and the grid then asks for each employee's absences as child rows.
 */
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Winforms.Controls;
using System;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
  internal partial class TestChildTable : PaieForm
  {
    # region Constructeur

    // NE JAMAIS UTILISER LE CONSTRUCTEUR SUIVANT, IL EST NECESSAIRE POUR LA COMPILATION DU FORMULAIRE
    private TestChildTable() : this(null) { }

    public TestChildTable(PaieForm owner) : base(owner)
    {
      InitializeComponent();

      // Runs after InitializeComponent, which creates the binding source and gives it only a type,
      // so the grid gets real rows here.
      ubiBindingSource1.DataSource = CurrentPaieMainManager.DeclarationDADSUManager.GetAllSalarieDADSUs();
    }

    # endregion

    # region Méthodes

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
    }

    private void paieGrille1_GetChildList(object sender, GetChildListEventArgs e)
    {
      // Each parent row's data item must implement ISalarieDADSU.
      e.ChildList = (e.ParentRow.DataRow as ISalarieDADSU).SalarieAbsencesDADSU;
    }

    private void paieGrille1_LoadingRow(object sender, RowLoadEventArgs e)
    {
      var childTable = e.Row.Children;
    }

    #endregion

  }
}
