/*
 * Builds the DSN creation wizard, choosing its pages from the dialog type, the DSN nature and the
 * PASRAU flag. Every page gets the same CreationDSNParametresHandler, which the constructor
 * creates and passes to the base wizard, so all pages read and write one set of parameters. Before
 * the pages are built, the cahier version in those parameters is filled from the current main
 * manager when the dossier and its societe are present. The first page in the list becomes the
 * start page.
 */
using System.Windows.Forms;
using Valdera.Kernel.Collections;

using AlteTra.Model.DeclarationDSN;
using AlteTra.Desktop.Main;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Desktop.Forms.Tools.Controls;
using SharedDsnCalculs = AlteTra.Model.DeclarationDSN.LienCalculsDSN;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal class CreationN4DS_DSN : PaieNamedWizard
    {
        public enum TypeDialog
        {
            Standard,
            Fractionnement
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Delegates with no owner, no reference DSN, the Normale nature, PASRAU off and the
        /// Standard dialog type.
        /// </summary>
        private CreationN4DS_DSN() : this(null, NatureDSN.Normale, false, null, TypeDialog.Standard)
        {
        }

        /// <summary>
        /// The cast holds because the public constructor always passes a
        /// CreationDSNParametresHandler to the base class.
        /// </summary>
        public CreationDSNParametresHandler ParametresHandler
        {
            get { return (CreationDSNParametresHandler)this.Handler; }            
        }

        public CreationN4DS_DSN(PaieForm owner, NatureDSN nature, bool estPASRAU, DSNListeHelper.VueDSN dsnReference, TypeDialog typeDialog)
            : base(owner, new CreationDSNParametresHandler(default(VersionDSN_Cahier), nature, estPASRAU))
        {
            InitializeComponent();

            // If the manager, the dossier manager or the societe is null, the version keeps the
            // default(VersionDSN_Cahier) given to the handler in the base call.
            if (this.CurrentPaieMainManager != null && this.CurrentPaieMainManager.DossierManager != null && this.CurrentPaieMainManager.DossierManager.Societe != null)
            {
                if (estPASRAU == true)
                    this.ParametresHandler.Parametres.VersionDsnCahier = SharedDsnCalculs.DSNPaieHelper.GetVersionCahierPASRAU(null, this.CurrentPaieMainManager);
                else
                    this.ParametresHandler.Parametres.VersionDsnCahier = SharedDsnCalculs.DSNPaieHelper.GetVersionCahierFromPaieMainManager(this.CurrentPaieMainManager);
            }

            // The title depends only on the dialog type and the nature; a nature with no branch of
            // its own gets the generic "Création des déclarations".
            if (typeDialog == TypeDialog.Fractionnement)
            {
                this.Titre = "Création d'une déclaration mensuelle fractionnée";
            }
            else if (typeDialog == TypeDialog.Standard)
            {
                if(nature == NatureDSN.RepriseHistorique)
                {
                    this.Titre = $"Création des déclarations de reprises";
                }
                else if (nature == NatureDSN.Normale)
                {
                    this.Titre = $"Assistant de création des déclarations";
                }
                else
                {
                    this.Titre = $"Création des déclarations";
                }
            }
                
            UbiList<IPaieNamedWizardPage> pages = new UbiList<IPaieNamedWizardPage>();

            if (typeDialog == TypeDialog.Fractionnement)
            {
                pages.Add(new CreationDSNFractionnee(ParametresHandler));
            }
            else if (typeDialog == TypeDialog.Standard)
            {
                // Normale always gets the declaration-type page; any other nature except
                // RepriseHistorique gets it only when PaieSettings.DemandeDsnVersion is set, e.g.
                // ArretTravail with the setting on shows the type page and then the work-stoppage
                // page.
                if (nature == NatureDSN.Normale || (nature != NatureDSN.RepriseHistorique && PaieSettings.DemandeDsnVersion))
                {
                    pages.Add(new CreationDSNTypeDeclarations(ParametresHandler));
                }

                if(nature == NatureDSN.DSNMensuelle || nature == NatureDSN.Normale)
                {
                    pages.Add(new CreationDSNMensuelle(ParametresHandler));
                }

                // In PASRAU mode a Standard wizard can hold at most the declaration-type page and
                // the monthly page.
                if (!estPASRAU)
                {
                    if(nature == NatureDSN.ArretTravail || nature == NatureDSN.RepriseArretTravail || nature == NatureDSN.Normale)
                    {
                        pages.Add(new CreationDSNArretTravail(ParametresHandler));                        
                    }

                    if (nature == NatureDSN.FinContrat || nature == NatureDSN.Normale)
                        pages.Add(new CreationDSNFinContrat(ParametresHandler));

                    if (nature == NatureDSN.Chomage || nature == NatureDSN.Normale)
                        pages.Add(new CreationDSNChomage(ParametresHandler));

                    if (nature == NatureDSN.RepriseHistorique)
                    {
                        // Only this page receives the reference DSN; the other pages are built
                        // from the shared handler alone.
                        pages.Add(new CreationDSNRepriseHistorique(ParametresHandler, dsnReference));
                    }
                                        

                    if (nature == NatureDSN.SignalAmorcage || nature == NatureDSN.Normale)
                        pages.Add(new CreationDSNAmorcageDonnees(ParametresHandler));
                }
            }

            // The list can be empty, for example PASRAU with ArretTravail and DemandeDsnVersion
            // off, and then null is passed as the start page.
            this.SetPages(pages, pages.Count > 0 ? pages[0] : null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(584, 381);
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "CreationN4DS_DSN";
            this.ShowIcon = false;
            this.Text = "";
            this.ResumeLayout(false);
        }
    }
}
