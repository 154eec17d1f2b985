/*
 * Defines the employee grid used by the CICE dialogs. It declares a fixed set of columns, can
 * reveal a column and optionally make it editable, and supplies its rows from either a report or a
 * CICE data object. GetDataSource picks the report's included employees if a report was set,
 * otherwise the CICE employees, otherwise nothing. Four properties turn the rows the user selected
 * or checked into typed lists, either as report entries or as CICE employee interfaces.
 */
using System.Collections.Generic;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationCICE.Rapport;

namespace AlteTra.Desktop.Forms.CICE.Tools
{
    internal class CICESalarieGrille : PaieGrilleSelection
    {
        /// <summary>
        /// Gets the données alimentant la CICESalarieGrille
        /// </summary>
        private ICICE _cice;

        /// <summary>
        /// Gets the rapport alimentant la CICESalarieGrille
        /// </summary>
        private RapportCICE _rapport;

        public CICESalarieGrille()
        {
        }

        /// <summary>
        /// Columns are declared in display order by field name and header. MoisReferenceProjection
        /// is the only column given an explicit value type, and it is shown centred as the full
        /// month name followed by a four-digit year.
        /// </summary>
        protected override void InitialiseColonnes()
        {
            Janus.Windows.GridEX.GridEXColumn oGridColumn;

            ColumnAdd("CodeSalarie"                  , "Matricule"     , 60 , true);
            ColumnAdd("NomSalarie"                   , "Nom"           , null, true);
            ColumnAdd("PrenomSalarie"                , "Prénom"        , null, true);
            ColumnAdd("CodeEtablissement"            , "Etablissement" , null, false);
            ColumnAdd("RaisonSocialeEtablissement"   , "Raison sociale", null, false);
            ColumnAdd("NatureContratTravailSalarie"  , "Nature contrat", null, false);
            ColumnAdd("IntituleContratTravailSalarie", "Intitulé contrat", null, false);
            ColumnAdd("EstSalarieBTP"                , "BTP ?"         , null, false);
            ColumnAdd("DateSortie"                   , "Sortie"        , 82, false);
            oGridColumn = ColumnAdd("MoisReferenceProjection"     , "Mois projection", 120, false, typeof(Valdera.Kernel.DateTime.UbiDate), true);
			oGridColumn.FormatString = "MMMM yyyy";
			oGridColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            ColumnAdd("MotifExclusionCICE"           , "Exclusion"     , null, false);
            ColumnAdd("Simulation"                   , "Simulation"    , null, false);
        }

        /// <summary>
        /// Looks the column up by field name and does nothing if it is absent. It only makes a
        /// column visible and never hides one; with avecSaisie false, any existing edit type is
        /// kept. The projection month column gets its own edit type, and every other column gets a
        /// plain text box.
        /// </summary>
        public void ActiveColonne(string nom, bool avecSaisie)
        {
            Janus.Windows.GridEX.GridEXColumn column = RootTable.Columns[nom];

            if (column != null)
            {
                column.Visible = true;

                if (avecSaisie)
                {
                    if (nom == "MoisReferenceProjection")
                    {
                        column.EditType = (Janus.Windows.GridEX.EditType)13;
                    }
                    else
                    {
                        column.EditType = Janus.Windows.GridEX.EditType.TextBox;
                    }
                }
            }
        }

        public void SetCICE(ICICE cice)
        {
            _cice = cice;
        }

        public void SetRapportCICE(RapportCICE rapport)
        {
            _rapport = rapport;
        }

        private object _getDataSourceFromCICE()
        {
            return _cice.CICESalaries;
        }

        private object _getDataSourceFromRapport()
        {
            return _rapport.SalariesInclusRapport;
        }

        /// <summary>
        /// A report takes precedence over the CICE object: if both were set, the CICE employees are
        /// not shown. Only the report's included list is returned, not its excluded one, and with
        /// neither set the grid gets null.
        /// </summary>
        protected override object GetDataSource()
        {
            if (_rapport != null)
            {
                return _getDataSourceFromRapport();
            }

            if (_cice != null)
            {
                return _getDataSourceFromCICE();
            }
            else
            {
                return null;
            }
        }

        public RapportCICEListe<RapportCICESalarie> SalariesRapportCICESelectionnes
        {
            get
            {
                // Built fresh on every read from the currently selected rows, skipping rows that
                // have no data object. The as cast adds a null entry for a row whose data is not a
                // RapportCICESalarie.
                RapportCICEListe<RapportCICESalarie> liste = new RapportCICEListe<RapportCICESalarie>();
                foreach (GridEXRow row in GetLignesSelectionnees())
                {
                    if (row.DataRow != null)
                    {
                        liste.Add(row.DataRow as RapportCICESalarie);
                    }
                }
                return liste;
            }
        }

        public List<ICICESalarie> SalariesCICESelectionnes
        {
            get
            {
                List<ICICESalarie> liste = new List<ICICESalarie>();
                foreach (GridEXRow row in GetLignesSelectionnees())
                {
                    if (row.DataRow != null)
                    {
                        liste.Add(row.DataRow as ICICESalarie);
                    }
                }
                return liste;
            }
        }

        public RapportCICEListe<RapportCICESalarie> SalariesRapportCICECheckes
        {
            get
            {
                // Works like the selected list but is driven only by checked rows; this is the
                // list the selection dialog validates and hands to its action.
                RapportCICEListe<RapportCICESalarie> liste = new RapportCICEListe<RapportCICESalarie>();
                foreach (GridEXRow row in GetLignesCheckeesUniquement())
                {
                    if (row.DataRow != null)
                    {
                        liste.Add(row.DataRow as RapportCICESalarie);
                    }
                }
                return liste;
            }
        }

        public List<ICICESalarie> SalariesCICECheckes
        {
            get
            {
                List<ICICESalarie> liste = new List<ICICESalarie>();
                foreach (GridEXRow row in GetLignesCheckeesUniquement())
                {
                    if (row.DataRow != null)
                    {
                        liste.Add(row.DataRow as ICICESalarie);
                    }
                }
                return liste;
            }
        }
    }
}
