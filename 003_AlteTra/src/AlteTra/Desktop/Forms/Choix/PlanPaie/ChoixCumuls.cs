/*
 * Shows the caller's cumuls in a read-only grid and returns the ones the user checks. The caller
 * fills CumulsDisponibles before the form loads, OnLoad binds that list to the grid, and the
 * caller reads CumulsSelectionnes after the OK or Annuler button closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.UI;

using Valdera.Kernel.Core;

using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;


using AlteTra.Winforms.Controls;

using AlteTra.Orchestra.Velnefen;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.Choix.PlanPaie
{
	partial class ChoixCumuls : UbiForm
	{
        public List<CumulBindingObject> CumulsDisponibles { get; } = new List<CumulBindingObject>();
       
        public ChoixCumuls()
		{
			InitializeComponent();

		}

        protected override void OnLoad(EventArgs e)
        {
            // The list is bound on load rather than in the constructor, so entries the caller adds
            // after construction are shown; the designer set only the item type.
            this.CumulBindingSource.DataSource = CumulsDisponibles;

            base.OnLoad(e);
        }

        /// <summary>
        /// Les cumuls qui ont été sélectionnés
        /// </summary>
        public List<CumulBindingObject> CumulsSelectionnes
        {
            get
            {
                List<CumulBindingObject> cumuls = new List<CumulBindingObject>();
                // A new list is built on each read from the rows checked at that moment; if
                // nothing is checked, it is empty.
                foreach(GridEXRow row in _grilleCumuls.GetCheckedRows())
                {
                    cumuls.Add((CumulBindingObject)row.DataRow);
                }
                return cumuls;
            }
        }
    }
}
