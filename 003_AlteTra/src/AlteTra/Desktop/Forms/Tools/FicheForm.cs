/*
 * A base form for record screens: its tab strip is shrunk away, so its pages are chosen from the
 * left explorer bar, whose "MenuFiche" group gets one item per tab page at load. Clicking an item
 * in that group selects the tab of the same index, and clicks in other groups go to
 * OnSpecificMenuItemClick. Derived forms add extra groups and "see also" items through two virtual
 * hooks, and refresh the current-record label in SetTitreFicheEnCours, which runs each time the
 * binding source's current item changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.ExplorerBar;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Winforms.Controls;

namespace AlteTra.Desktop.Forms.Tools
{
    internal partial class FicheForm : PaieForm
    {
        protected delegate void SpecificMenuItemClickHandler(object sender, ItemEventArgs e);
        protected event SpecificMenuItemClickHandler OnSpecificMenuItemClick;

        #region Constructeur

        FicheForm()
            : this(null)
        {
        }

        public FicheForm(PaieForm owner)
            : base(owner)
        {
            InitializeComponent();
            // Fixed size mode with an ItemSize height of 1 shrinks the tab buttons to a one-pixel
            // strip, leaving the left menu as the way to switch pages.
            Pages.SizeMode = TabSizeMode.Fixed;
            Pages.ItemSize = new Size(0, 1);
            Pages.Appearance = TabAppearance.Buttons;

            BackColor = CstColors.FicheBackColor;
            panelContenuBordure.BackColor = CstColors.FicheBordure;
            panelActionsBordure.BackColor = CstColors.ListeActionsBorderColor;
            panelActions.BackColor = CstColors.ListeActionsBackColor;
        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The menu is built at load rather than in the constructor, so tab pages added by
            // derived form constructors already exist when items are created.
            _afficheMenuGauche();
        }

        #region Titre et nom de la fiche en cours

        protected string TitreGroupeFiche
        {
            set { menuGauche.Groups["MenuFiche"].Text = value; }
        }

        protected string TitreFiche
        {
            set { Title = value; }
        }

        protected string TitreFicheEnCours
        {
            set { LbFicheEnCours.Text = value; }
        }

        #endregion

        /// <summary>
        /// Empty by default; derived forms override it to set TitreFicheEnCours from the current
        /// record.
        /// </summary>
        protected virtual void SetTitreFicheEnCours()
        {
        }

        private void FicheBindingSource_CurrentItemChanged(object sender, EventArgs e)
        {
            SetTitreFicheEnCours();
        }

        #region Explorerbar avec Items sur les pages

        private void menuGauche_ItemClick(object sender, ItemEventArgs e)
        {
            // Si on clique sur un des items du groupe par défaut, on met à jour la TabPage en cours
            if (e.Item.Group.Key == "MenuFiche")
            {
                // Item indices match tab order because _afficheMenuGauche adds one item per page
                // in sequence: the third item (index 2) selects the third tab.
                Pages.SelectedIndex = e.Item.Index;
            }
            else
            {
                if (OnSpecificMenuItemClick != null)
                    OnSpecificMenuItemClick(sender, e);
            }
        }

        protected virtual List<ExplorerBarGroup> AjouteGroupesMenuGauche()
        {
            var groupes = new List<ExplorerBarGroup>();
            return groupes;
        }

        protected virtual List<ExplorerBarItem> AjouteItemsVoirAussi()
        {
            var items = new List<ExplorerBarItem>();
            return items;
        }

        /// <summary>
        /// Remplit la barre d'exploration avec les pages de la TabPage en cours
        /// </summary>
        private void _afficheMenuGauche()
        {
            var groupeFiche = menuGauche.Groups["MenuFiche"];
            groupeFiche.Items.Clear();

            foreach (TabPage page in Pages.TabPages)
            {
                var item = new ExplorerBarItem(page.Text);
                groupeFiche.Items.Add(item);
            }

            var groupesSup = AjouteGroupesMenuGauche();
            foreach (var groupe in groupesSup)
            {
                // Inserting at Count - 1 puts each extra group just before the last one, so
                // "MenuAutres" stays at the bottom and the extra groups keep their returned order.
                menuGauche.Groups.Insert(menuGauche.Groups.Count - 1, groupe);
            }


            var groupeAutres = menuGauche.Groups["MenuAutres"];
            var itemsSup = AjouteItemsVoirAussi();
            foreach (var item in itemsSup)
            {
                groupeAutres.Items.Add(item);
            }

            // The "see also" group is hidden when the hook returned no items.
            if (groupeAutres.Items.Count == 0)
            {
                groupeAutres.Visible = false;
            }
        }

        #endregion
    }
}
