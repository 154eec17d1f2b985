/*
 * Lets the user build or edit a list of pay periods, kept newest first, in a modal form. The owner
 * fills the public Periodes list before showing the form and reads it back afterwards. The grid
 * edits that list in place. Every change made in code (generation, adding, sorting, deletion) goes
 * through _synchronisePeriodes, which rebinds the grid and resets both date pickers from the list
 * ends. SpecificAllowClose checks the order and completeness of the periods only when the form is
 * closed with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using static AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Package_Revenu;

namespace AlteTra.Desktop.Forms.DSIJ.Tools
{
    internal partial class DSIJSaisiePeriodes : PaieFicheModale
    {
        /// <summary>
        /// Shared with the caller and bound to the grid. Index 0 holds the most recent period and
        /// the last index holds the oldest.
        /// </summary>
        public List<Periode> Periodes = new List<Periode>();

        /// <summary>
        /// The parameterless constructor chains to the owner constructor with a null owner.
        /// </summary>
        private DSIJSaisiePeriodes()
            : this(null)
        { }

        public DSIJSaisiePeriodes(PaieForm owner)
            : base(PaieFiche.TypeFiche.Aucun, owner)
        {
            InitializeComponent();
            // Adds a delete column plus editable Début and Fin date columns on top of the designer
            // layout.
            _grillePeriodes.AddDeleteColumn(true, null);
            _grillePeriodes.EditColumnAdd("Debut", "Début", null, typeof(DateTime));
            _grillePeriodes.EditColumnAdd("Fin", null, null, typeof(DateTime));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _synchronisePeriodes();
        }

        private void _synchronisePeriodes()
        {
            // Binding to null first forces the grid to drop its old view, so it redraws the same
            // list instance after that list has changed in place.
            _grillePeriodes.SetDataBinding(null, null);
            _grillePeriodes.SetDataBinding(Periodes, null);

            // Because the list runs newest first, Début comes from the last element and Fin from
            // the first. An empty list clears both pickers.
            _dpDebut.BindableValue = Periodes.Count <= 0 ? null : Periodes[Periodes.Count - 1].Debut;
            _dpFin.BindableValue = Periodes.Count <= 0 ? null : Periodes[0].Fin;
        }

        private void _genererPeriode(string frequence)
        {
            if (_dpDebut.BindableValue is DBNull || _dpFin.BindableValue is DBNull || _dpDebut.BindableValue == null || _dpFin.BindableValue == null)
            {
                MessageBox.Show("Vous devez saisir une date de début et une date de fin.");
                return;
            }

            if ((DateTime)_dpFin.BindableValue < (DateTime)_dpDebut.BindableValue)
            {
                MessageBox.Show("La date de début doit être inférieure à la date de fin.");
                return;
            }

            // Generation replaces all existing rows.
            Periodes.Clear();
            DateTime? date = (DateTime)_dpDebut.BindableValue;
            var pourFin = (DateTime)_dpFin.BindableValue;
            // Each pass adds the next period at index 0, so the list ends up newest first. For
            // example, 1 Jan to 20 Jan by week gives 1–7, 8–14 and then 15–20, where the last
            // period is cut short at the end date. The stored order is 15–20, 8–14, 1–7. Each pass
            // moves the date forward by at least one day, so the loop always ends. When the start
            // equals the end, it produces one single-day period.
            do
            {
                DateTime? dernierJourDeLaPeriode;
                switch (frequence)
                {
                    case "ParMois":
                        dernierJourDeLaPeriode = date.Value.AddMonths(1).AddDays(-1);
                        break;
                    case "ParQuinzaines":
                        dernierJourDeLaPeriode = date.Value.AddDays(13);
                        break;
                    case "ParSemaines":
                        dernierJourDeLaPeriode = date.Value.AddDays(6);
                        break;
                    default:
                        // Any unknown key falls here and produces one period covering the whole
                        // range.
                        dernierJourDeLaPeriode = pourFin;
                        break;
                }

                if (dernierJourDeLaPeriode < pourFin)
                {
                    Periodes.Insert(0, new Periode(date, dernierJourDeLaPeriode));
                    date = dernierJourDeLaPeriode.Value.AddDays(1);
                }
                else
                {
                    Periodes.Insert(0, new Periode(date, pourFin));
                    date = pourFin.AddDays(1);
                }
            } while (date <= pourFin);
            _synchronisePeriodes();
        }

        private void cmGenererPeriodes_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            _genererPeriode(e.Command.Key);
        }

        protected override bool SpecificAllowClose()
        {
            // Cancel and other results close the form without any checks.
            if (DialogResult != DialogResult.OK)
                return true;
            Periodes.Sort();
            DateTime? debutPeriodePrecedente = null, finPeriodePrecedente = null;
            for (int i = 0; i < Periodes.Count; i++)
            {
                Periode periode = Periodes[i];
                // A row with exactly one date set is rejected. A row with neither date set is
                // skipped.
                if ((periode.Debut == null) ^ (periode.Fin == null))
                {
                    MessageBox.Show(string.Format("Ligne {0}, la saisie n'est pas complète.", i + 1));
                    return false;
                }
                if (periode.Debut != null && periode.Fin != null)
                {
                    if (periode.Debut.Value > periode.Fin.Value)
                    {
                        MessageBox.Show(string.Format("Ligne {0}, les dates sont inversées.", i + 1));
                        return false;
                    }
                    if (debutPeriodePrecedente == null)
                    {
                        debutPeriodePrecedente = periode.Debut;
                        finPeriodePrecedente = periode.Fin;
                    }
                    else if (periode.Fin.Value >= debutPeriodePrecedente.Value)
                    {
                        MessageBox.Show(string.Format("Ligne {0}, la période est postérieure à la ligne {1}.", i + 1, i));
                        return false;
                    }
                    debutPeriodePrecedente = periode.Debut;
                    finPeriodePrecedente = periode.Fin;
                }
            }
            return true;
        }

        private void _grillePeriodes_RecordsDeleted(object sender, EventArgs e)
        {
            _synchronisePeriodes();
        }

        private Periode _getCurrentPeriode()
        {
            // Returns null when there is no current row, or when the current row is not a data
            // record.
            return _grillePeriodes.CurrentRow != null && _grillePeriodes.CurrentRow.RowType == Janus.Windows.GridEX.RowType.Record ? _grillePeriodes.CurrentRow.DataRow as Periode : null;
        }

        private void _btAjouter_Click(object sender, EventArgs e)
        {
            Periodes.Add(new Periode());
            _synchronisePeriodes();
        }

        private void _btClasser_Click(object sender, EventArgs e)
        {
            Periodes.Sort();
            _synchronisePeriodes();
        }
    }
}
