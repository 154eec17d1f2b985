/*
 * Lists the employees of a DADSU declaration in a grid with three columns: code, surname and first
 * name. The constructor stores the stored declaration and the current employee, then builds the
 * columns. LoadDataSource reads the declared employees from the stored declaration, or asks the
 * DADSU manager for them when there is none. It wraps each employee in a binding object, binds the
 * list, and moves to the current employee's row. Ecran gives FicheSalarieEvenementsDADSU as the
 * screen type to the base list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model;
using AlteTra.Model.DeclarationDADSU;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    /// <summary>
    /// Alimentation à l'évènement
    /// </summary>
    internal class ListeSalariesEvenementsDADSU : PaieListe
    {
		#region Attributs

		/// <summary>
		/// LoadDataSource compares this by reference, so it must be the same instance as one in the
		/// loaded list. When it is null, no row is selected.
		/// </summary>
		private readonly ISalarieDADSU _salarieEnCours;
        
        /// <summary>
        /// When null, LoadDataSource asks the manager for the employees instead of reading this
        /// declaration.
        /// </summary>
        private readonly IDADSU _dadsuStockee;

        private IContainer components;

        #endregion

        #region Properties

        internal DADSUBase DadsuBase { get; }

        /// <summary>
        /// Indique si un salarié a été modifié sur l'alimentation à l'évènement
        /// </summary>
        internal bool SalarieEstModifie => ListeCodeSalarieModifie.Count > 0;
        
        /// <summary>
        /// Liste des codes salariés qui ont été modifiés
        /// </summary>
        internal List<string> ListeCodeSalarieModifie { get; } = new List<string>();

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        private ListeSalariesEvenementsDADSU()
            : this(null, null, null, null) { }

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        public ListeSalariesEvenementsDADSU(DADSUBase dadsuBase, IDADSU dadsuStockee, ISalarieDADSU salarieDADSU, PaieForm owner)
            : base(owner, true)
        {
            InitializeComponent();

            //Initialisation des propriétés
            DadsuBase = dadsuBase;
            _dadsuStockee = dadsuStockee;
            _salarieEnCours = salarieDADSU;

            Titre = "Evènements salariés";

            // The declared type matches the SalarieDADSUBindingObject items that LoadDataSource
            // puts in the source.
            BindingSource.DataSourceType = typeof(SalarieDADSUBindingObject);

            // Column keys CodeSalarie, Nom and Prenom must match property names of
            // SalarieDADSUBindingObject for the cells to fill.
            _initialiseGrille();

        }
        #endregion

        #region Public Methods

        public override void LoadDataSource()
        {
            var listeSalarieDADSU = new UbiList<ISalarieDADSU>();
            if (_dadsuStockee != null)
            {
                // Sorting by CodeSalarie gives the same order as the manager branch, which sorts
                // by the same name.
                foreach (IDADSUSalarie salDADSU in _dadsuStockee.DADSUSalaries.SortedBy(nameof(IDADSUSalarie.CodeSalarie)))
                {
                    // Only entries whose Declare is Non are excluded. Entries with no linked
                    // SalarieDADSU are also skipped below.
                    if (salDADSU.Declare != DeclareEnum.Non)
                    {
                        var salarieDADSU = salDADSU.SalarieDADSU;
                        if (salarieDADSU != null)
                        {
                            listeSalarieDADSU.Add(salarieDADSU);
                        }
                    }
                }
            }
            else
            {
                // The manager's result replaces the empty list, already ordered by CodeSalarie.
                listeSalarieDADSU = CurrentPaieMainManager.DeclarationDADSUManager.GetSalarieDADSUs(null, null, nameof(IDADSUSalarie.CodeSalarie));
            }

            // Parcours de coolections d'objets métiers
            UbiDataBindingLinkProperty<SalarieDADSUBindingObject> bindingList = new UbiDataBindingLinkProperty<SalarieDADSUBindingObject>();
            SalarieDADSUBindingObject bindingObjectSelect = null;
            foreach (var salarieDADSU in listeSalarieDADSU)
            {
                var salarieDADSUBinding = new SalarieDADSUBindingObject();
                salarieDADSUBinding.SetBusinessObject(salarieDADSU);
                bindingList.Add(salarieDADSUBinding);

                // If the same instance were added twice, the last matching wrapper would be kept.
                if (salarieDADSU == _salarieEnCours)
                {
                    bindingObjectSelect = salarieDADSUBinding;
                }
            }

            // Assigning a new list replaces all previous rows, so each call rebuilds the grid from
            // scratch.
            BindingSource.DataSource = bindingList;

            // Si un salarié a été sélectionné, on va automatiquement sélectionner dans la liste le salarié en cours
            if (bindingObjectSelect != null)
            {
                // The null check stops MoveTo from being called when the object has no row in the
                // grid.
                GridEXRow row = Liste.GetRow(bindingObjectSelect);
                if (row != null)
                {
                    Liste.MoveTo(row);
                }
            }
        }

        #endregion

        #region Méthodes privées

        private void _initialiseGrille()
        {
            Liste.ColumnAdd("CodeSalarie", "Code salarié", null, true);
            Liste.ColumnAdd("Nom", "Nom salarié", null, true);
            Liste.ColumnAdd("Prenom", "Prénom salarié", null, true);
        }

        #endregion

        #region Overide

        protected override Type Ecran => typeof(FicheSalarieEvenementsDADSU);

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        /// <summary>
        /// Sets the panel and form sizes. The BeginInit/EndInit and SuspendLayout/ResumeLayout
        /// pairs delay layout until all settings are applied.
        /// </summary>
        private void InitializeComponent()
        {
            GridEXLayout listeLayout = new GridEXLayout();
            PnFicheContainer.SuspendLayout();
            ((ISupportInitialize)BindingSource).BeginInit();
            ((ISupportInitialize)Liste).BeginInit();
            PnContenu.SuspendLayout();
            SuspendLayout();
            // 
            // PnFicheContainer
            // 
            PnFicheContainer.Size = new Size(737, 341);
            // 
            // Liste
            // 
            listeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            Liste.DesignTimeLayout = listeLayout;
            Liste.Font = new Font("Microsoft Sans Serif", 8.25F);
            Liste.Size = new Size(734, 338);
            // 
            // PnContenu
            // 
            PnContenu.Size = new Size(757, 341);
            // 
            // PnActions
            // 
            PnActions.Location = new Point(0, 341);
            PnActions.Size = new Size(757, 50);
            // 
            // ListeSalariesEvenementsDADSU
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(757, 451);
            Name = "ListeSalariesEvenementsDADSU";
            SaveFormSize = true;
            ShowInTaskbar = false;
            Text = "Evènements salariés";
            PnFicheContainer.ResumeLayout(false);
            ((ISupportInitialize)BindingSource).EndInit();
            ((ISupportInitialize)Liste).EndInit();
            PnContenu.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
