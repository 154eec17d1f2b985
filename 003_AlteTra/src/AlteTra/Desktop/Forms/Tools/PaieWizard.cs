using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.Tools
{
    /// <summary>
    /// Tab control used as a page stack. Pages change only through SelectNextTab, SelectPreviousTab
    /// and FinaliseAffichage, never by clicking tab headers.
    /// </summary>
    internal class PaieWizard : TabControl
    {
        [Category("Paie Configuration"), Browsable(true), Description("Titre de l'assistant"), Localizable(true)]
        private string _titre;
        private int _currentTabIndex;
        internal SetAvancementDelegate SetAvancement;
        internal NextPageDelegate NextPage;
        internal PreviousPageDelegate PreviousPage;
        internal TraitementFinDelegate TraitementFin;

        protected internal string Titre
        {
            get { return _titre; }
            set { _titre = value; }
        }

        // Dictionnaire des PaieWizardPage par pages
        // Key = string : Clef d'appel de la page (CstAssistantDSN.DSNSelectionParam, ...)
        // Value = PaieWizardPageContenu : Page h?ritant de PaieWizardPageContenu
        internal System.Collections.Hashtable ListePagesContenu
            = new System.Collections.Hashtable();

        public PaieWizard()
        {
            // Fixed sizing with a one-pixel item height shrinks the tab strip so the headers do
            // not show.
            SizeMode = TabSizeMode.Fixed;
            ItemSize = new Size(0, 1);
            Appearance = System.Windows.Forms.TabAppearance.Buttons;
        }

        internal void FinaliseAffichage()
        {
            // Reapplies each page's button state. Hashtable order is unspecified, which is
            // harmless because each page is handled on its own. Selecting tab 0 afterwards fires
            // SetAvancement for the first page.
            foreach (object p in ListePagesContenu.Values)
            {
                ((PaieWizardPageContenu)p).FinaliseAffichage();
            }

            // Selection du premier onglet
            _selectTab(0);
        }

        // Ajouter la page h?ritant de PaieWizardPageContenu au Wizard
        internal void AddPage(string key, PaieWizardPageContenu contenu)
        {
            // Inserer l'onglet qui contiendra la page PaieWizardPage
            PaieWizardPage onglet = new PaieWizardPage(key);
            onglet.Controls.Add(contenu);
            contenu.Dock = DockStyle.Fill;
            // The title is copied only once, here. Set Titre before calling AddPage, because later
            // changes do not reach pages already added.
            contenu.Titre = Titre; // Recopier le titre de l'assistant onglet parent

            // Keys must be unique, since Hashtable.Add below throws ArgumentException on a
            // duplicate.
            this.TabPages.Add(onglet);

            // Rajouter une page heritant PaieWizardPageContenu dans la liste
            this.ListePagesContenu.Add(key, contenu);
        }

        // Nom de la page apr?s Terminer
        internal System.Type PageApresTerminer
        {
            get;
            set;
        }

        /// <summary>
        /// An out-of-range index, for example Next on the last page, changes nothing. The selection
        /// and _currentTabIndex stay as they are, and SetAvancement is not called.
        /// </summary>
        private PaieWizardPage _selectTab(int index)
        {
            // Current selected tab index
            if (index >= 0 && index < TabCount)
            {
                this.SelectTab(index);

                _currentTabIndex = index;
                PaieWizardPage onglet = (PaieWizardPage)this.TabPages[index];

                if (this.SetAvancement != null)
                {
                    // IMAGE
                    PaieWizardPageContenu page = (PaieWizardPageContenu)ListePagesContenu[onglet.Key];
                    // Every tab must come from AddPage, otherwise this lookup finds no content.
                    SetAvancement.Invoke(onglet.Key, page.imagesListe, page.panelLeftAvancement);
                }

                return onglet;
            }
            return ((PaieWizardPage)this.SelectedTab);
        }

        /// <summary>
        /// NextPage and PreviousPage return an absolute tab index, which replaces the default step
        /// of plus or minus one.
        /// </summary>
        internal PaieWizardPage SelectNextTab()
        {
            // Au cas o? il y ai une appel externe
            if (this.NextPage != null)
                return _selectTab(this.NextPage.Invoke());

            return _selectTab(this._currentTabIndex + 1);
        }

        internal PaieWizardPage SelectPreviousTab()
        {
            // Au cas o? il y ai une appel externe
            if (this.PreviousPage != null)
                return _selectTab(this.PreviousPage.Invoke());

            return _selectTab(this._currentTabIndex - 1);
        }

        internal delegate int NextPageDelegate();
        internal delegate int PreviousPageDelegate();
        internal delegate void SetAvancementDelegate(string key, ImageList imgListe, PaiePanel panelAvancement);
        internal delegate bool TraitementFinDelegate();

        internal void Cancel()
        {
            MDIParentForm.CancelPage(this);
        }
        internal void End()
        {
            // Finish does nothing when TraitementFin is unset or returns false.
            if (TraitementFin != null)
            {
                if (TraitementFin() == true) // Toutes les v?rifications sont ok
                {
                    MDIParentForm.EndPage(this, PageApresTerminer);
                }
            }
        }
    }
}
