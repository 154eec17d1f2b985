/*
 * A modal OK/Cancel dialog where the user checks employees in a grid. One public constructor takes
 * a DADS-U computation and stored declaration; the other takes DSN ones. Each leaves the other
 * kind's fields null. On Load, the list is built from the first non-null source in this order:
 * computed DADS-U, stored DADS-U, computed DSN, stored DSN. With no source, it falls back to every
 * employee. An OK close is refused until a row is checked, and callers then read the checked
 * employees' ids from IdSalariesSelectionnes.
 */
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Core;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Report.BindingObjects;


namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    partial class ListeSalarieSelection : PaieFicheModale
    {
        #region Attributes

        /// <summary>
        /// All are assigned once in the constructor, and any of them may be null; _loadDataSource
        /// uses the first non-null source.
        /// </summary>
        readonly Model.Salaries.ISalarie _salarieEnCours;
        readonly CalculsDADSU.Main.DADSUBase _dadsuBase;
        readonly Model.DeclarationDADSU.IDADSU _dadsuStockee;
        readonly AlteTra.CalculsDADSU.Main.DSN.DSNBase _dsnBase;

        readonly AlteTra.Model.DeclarationDSN.IDSNAncetre _dsnStockee;

        #endregion

        /// <summary>
        /// Construtor.
        /// </summary>
        private ListeSalarieSelection() : this(null, null, null, null, null, null, null) { }

        /// <summary>
        /// Construtor pour une DADS-U.
        /// </summary>
        internal ListeSalarieSelection(CalculsDADSU.Main.DADSUBase dadsuBase, Model.DeclarationDADSU.IDADSU dadsuStockee,
                                        Model.Salaries.ISalarie salarie, string titre, PaieForm owner)
            : this(dadsuBase, dadsuStockee, null, null, salarie, titre, owner) { }

        /// <summary>
        /// Construtor pour une DSN.
        /// </summary>
        internal ListeSalarieSelection(DSNBase dsnBase, Model.DeclarationDSN.IDSNAncetre dsnStockee, 
                                        Model.Salaries.ISalarie salarie, string titre, PaieForm owner)
            :this(null, null, dsnBase, dsnStockee, salarie, titre, owner) { }

        /// <summary>
        /// Construteur.
        /// </summary>
        /// <param name="owner">Le père.</param>
        private ListeSalarieSelection(CalculsDADSU.Main.DADSUBase dadsuBase, Model.DeclarationDADSU.IDADSU dadsuStockee,
                                      CalculsDADSU.Main.DSN.DSNBase dsnBase, Model.DeclarationDSN.IDSNAncetre dsnStockee,
                                      Model.Salaries.ISalarie salarie, string titre, PaieForm owner)
            :base(TypeFiche.OKAnnuler, owner)
        {
            // Creates _listeSalaries, so it must come before _initialiseGrille below.
            InitializeComponent();

            this._dadsuBase = dadsuBase;
            this._dadsuStockee = dadsuStockee;

            this._dsnBase = dsnBase;
            this._dsnStockee = dsnStockee;

            this._salarieEnCours= salarie;

            this.Titre = titre;

            this.BindingSource.DataSourceType = typeof(SalarieBindingObject);
            // Only the columns are set up here; rows are loaded on Load, once every source field
            // is assigned.
            this._initialiseGrille();
        }

        /// <summary>
        /// Initilisation de la fenêtre de sélection des salariés.
        /// </summary>
        private void ListeSalarieSelection_Load(object sender, EventArgs e)
        {
            this._loadDataSource();
        }

        /// <summary>
        /// Méthode appelée lorsqu'un on tente de fermer la fenêtre.
        /// Elle retourne une valeur qui indique si l'on ferme ou pas la fiche.
        /// </summary>
        /// <returns>Si Vrai, on ferme la feuille. Si Faux, on ne la ferme pas.</returns>
        protected override bool SpecificAllowClose()
        {
            // Only an OK result is checked; any other DialogResult closes freely. OK with no
            // checked row shows a warning and keeps the dialog open.
            if (this.DialogResult == System.Windows.Forms.DialogResult.OK &&
                    !this.HasSelection)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this,
                    "Vous n'avez sélectionné aucun salarié.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns si la liste a une sélection.
        /// </summary>
        internal bool HasSelection
        {
            get
            {
                return this._listeSalaries.GetLignesCheckeesUniquement().Count > 0;
            }
        }

        /// <summary>
        /// L'identifiant des salariés sélectionnés.
        /// </summary>
        internal Guid[] IdSalariesSelectionnes
        {
            get 
            {
                System.Collections.Generic.List<Janus.Windows.GridEX.GridEXRow> listinterm =
                    this._listeSalaries.GetLignesCheckeesUniquement();

                // The array matches the checked rows in length and order.
                Guid[] retour = new Guid[listinterm.Count];
                for (int index = 0; index < listinterm.Count; index ++)
                {
                    SalarieBindingObject saldata = listinterm[index].DataRow as SalarieBindingObject;
                    
                    // A row whose data is not a SalarieBindingObject yields Guid.Empty instead of
                    // being dropped, so the array can hold empty ids.
                    retour[index] = saldata != null ? saldata.InstanceId : Guid.Empty;
                }
                return retour; 
            }
        }

        #region Local & designer methods

        /// <summary>
        /// Initialisation des colonnes de la grille.
        /// </summary>
        private void _initialiseGrille()
        {
            // Adds the three text columns, then the selector column last.
            this._listeSalaries.ColumnAdd("Code", "Code salarié", null, true);
            this._listeSalaries.ColumnAdd("Nom", "Nom salarié", null, true);
            this._listeSalaries.ColumnAdd("Prenom", "Prénom salarié", null, true);

            this._listeSalaries.AddSelectorColumn();
        }

        /// <summary>
        /// Chargement des éléments dans la grille.
        /// </summary>
        private void _loadDataSource()
        {
            Valdera.Kernel.Collections.UbiList<Model.Salaries.ISalarie> listSalaries = 
                new Valdera.Kernel.Collections.UbiList<Model.Salaries.ISalarie>();

            // Computed DADS-U: only entries whose Groupe is a RubriqueGroupePaie with an
            // IdObjetPaie are kept, and the id is looked up as an employee key. Unknown ids are
            // skipped. Duplicates are not removed, so an id reached twice is listed twice.
            if (this._dadsuBase != null)
            {
                // On est dans le cadre de la DADS-U
                foreach (FSalarie sal in this._dadsuBase.GetAllSalaries())
                {
                    if (sal.Groupe is Model.DeclarationDADSU.LienCalculsDADSU.Donnees.RubriqueGroupePaie rubGrp)
                    {
                        if (rubGrp.IdObjetPaie != null && rubGrp.IdObjetPaie.HasValue)
                        {
                            var sal1 = this.CurrentPaieMainManager.
                                     SalariesManager.GetSalarieByPK(rubGrp.IdObjetPaie.Value);
                            if (sal1 != null)
                                listSalaries.Add(sal1);
                        }
                    }
                }
            }
            else if (this._dadsuStockee != null)
            {
                // On est dans le cadre d'un stockage de DADS-U
                foreach (Model.DeclarationDADSU.IDADSUSalarie sal in this._dadsuStockee.DADSUSalaries.SortedBy("CodeSalarie"))
                {
                    if (sal.Declare != Model.DeclarationDADSU.DeclareEnum.Non)
                    {
                        Model.DeclarationDADSU.ISalarieDADSU salDADSU = sal.SalarieDADSU;
                        if (salDADSU != null)
                        {
                            Model.Salaries.ISalarie sal1 = salDADSU.Salarie;
                            if (sal1 != null)
                                listSalaries.Add(sal1);
                        }
                    }
                }
            }
            else if (this._dsnBase != null)
            {
                // On est dans le cadre de la DSN.
                foreach (CalculsDADSU.Fiches.DSN.FDSNSalarie sal in this._dsnBase.GetAllSalaries())
                {
                    if (sal.Groupe is Model.DeclarationDSN.LienCalculsDSN.Donnees.DSNRubriqueGroupePaie lRubrique)
                    {
                        if (lRubrique.IdObjetPaie != null && lRubrique.IdObjetPaie.HasValue)
                        {
                            var sal1 = this.CurrentPaieMainManager.SalariesManager.GetSalarieByPK(lRubrique.IdObjetPaie.Value);
                            if (sal1 != null)
                                listSalaries.Add(sal1);
                        }
                    }
                }
            }
            else if (this._dsnStockee != null)
            {
                // On est dans le cadre d'un stockage de DSN.
                foreach (Model.DeclarationDSN.IDSNGroupeSalarie sal in this._dsnStockee.DSNGroupesSalaries.SortedBy("CodeSalarie"))
                {
                    if (sal.Declare != Model.DeclarationDADSU.DeclareEnum.Non)
                    {
                        Model.DeclarationDADSU.ISalarieDADSU salDSN = sal.SalarieDADSU;
                        if (salDSN != null)
                        {
                            Model.Salaries.ISalarie sal1 = salDSN.Salarie;
                            if (sal1 != null)
                                listSalaries.Add(sal1);
                        }
                    }
                }
            }
            else
            {
                //Pas de stockage.
                listSalaries = this.CurrentPaieMainManager.SalariesManager.GetAllSalaries();
            }

            var lSalariesBinding = new UbiDataBindingLinkProperty<SalarieBindingObject>();
            SalarieBindingObject selected = null;

            // With interface operands, == compares references, so the current employee is matched
            // only as the same instance. If that instance appears twice, the last copy wins.
            foreach (var sal in listSalaries)
            {
                SalarieBindingObject newBinding = new SalarieBindingObject();
                newBinding.SetBusinessObject(sal);
                lSalariesBinding.Add(newBinding);

                if (sal == this._salarieEnCours)
                    selected = newBinding;
            }

            // Bound before the row lookup below, since GetRow searches the grid's bound rows.
            this.BindingSource.DataSource = lSalariesBinding;

            if (selected != null)
            {
                // Only moves the grid's position to the current employee; no row is checked, so
                // HasSelection is unchanged.
                Janus.Windows.GridEX.GridEXRow ligneSelected = this._listeSalaries.GetRow(selected);
                if (ligneSelected != null)
                    this._listeSalaries.MoveTo(ligneSelected);
            }
        }

        #endregion
    }
}
