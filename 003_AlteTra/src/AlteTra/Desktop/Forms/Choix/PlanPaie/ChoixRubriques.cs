/*
 * Shows the caller's rubriques in a read-only grid and returns the ones the user checks. The
 * caller fills RubriquesDisponibles before the form is shown, OnLoad binds that list to the grid's
 * binding source, and RubriquesSelectionnees is read once the dialog has been closed by OK or
 * Annuler.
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
using AlteTra.Desktop.Forms.Choix;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.Choix.PlanPaie
{
	partial class ChoixRubriques : UbiForm
	{
        public List<RubriqueBindingObject> RubriquesDisponibles { get; } = new List<RubriqueBindingObject>();
       
        public ChoixRubriques()
		{
			InitializeComponent();

		}

        protected override void OnLoad(EventArgs e)
        {
            // The list is bound here rather than in the constructor, so entries added between
            // construction and display appear in the grid.
            this.RubriqueBindingSource.DataSource = RubriquesDisponibles;

            base.OnLoad(e);
        }

        /// <summary>
        /// Les rubriques qui ont été sélectionnées
        /// </summary>
        public List<RubriqueBindingObject> RubriquesSelectionnees
        {
            get
            {
                List<RubriqueBindingObject> rubriques = new List<RubriqueBindingObject>();
                // Each checked grid row wraps one bound RubriqueBindingObject, which is cast back
                // from DataRow; with no checked rows the result is an empty list.
                foreach(GridEXRow row in _grilleRubriques.GetCheckedRows())
                {
                    rubriques.Add((RubriqueBindingObject)row.DataRow);
                }
                return rubriques;
            }
        }
    }
}
