/*
 * Shows a popup where the user picks a DSIJ declaration from a list and, on OK, opens that
 * declaration in an AssistantDSIJ in modification mode. The popup's frame, including the panels
 * and BindingSource, comes from the PaieFiche base.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using Janus.Windows.GridEX;

namespace AlteTra.Desktop.Forms.DSIJ.Pages
{
    internal class DSIJ_ModificationPopup : PaieFiche
    {
        private IContainer components;
        private PaieButton _btAnnuler;
        private PaieButton _btOK;
        private PaieCBListe _cbListeDSIJ;
        private PaieLabelNew lbChoix;

        /// <summary>
        /// Passes a null owner so both constructors run the same setup.
        /// </summary>
        private DSIJ_ModificationPopup()
            : this(null)
        {
        }

        public DSIJ_ModificationPopup(PaieForm owner)
            : base(TypeFiche.EnregistrerAnnuler, owner)
        {
            // Runs after the base constructor, because it adds controls to panels and a
            // BindingSource that the base class provides.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            GridEXLayout cbListeDSIJLayout = new GridEXLayout();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DSIJ_ModificationPopup));
            _btAnnuler = new PaieButton();
            _btOK = new PaieButton();
            _cbListeDSIJ = new PaieCBListe();
            lbChoix = new PaieLabelNew();
            PnFicheContainer.SuspendLayout();
            ((ISupportInitialize)BindingSource).BeginInit();
            PnContenu.SuspendLayout();
            PnActions.SuspendLayout();
            ((ISupportInitialize)_cbListeDSIJ).BeginInit();
            SuspendLayout();
            // 
            // PnFicheContainer
            // 
            PnFicheContainer.Controls.Add(_cbListeDSIJ);
            PnFicheContainer.Controls.Add(lbChoix);
            // 
            // PnActions
            // 
            PnActions.Controls.Add(_btAnnuler);
            PnActions.Controls.Add(_btOK);
            // 
            // _btAnnuler
            // 
            _btAnnuler.Action = AlteTra.Winforms.Controls.UbiUIRulesHelper.UIAction.Cancel;
            _btAnnuler.ActionBindingSource = BindingSource;
            _btAnnuler.CustomStyle = PaieButton.PaieStyle.Classic;
            _btAnnuler.Location = new Point(354, 14);
            _btAnnuler.Name = "_btAnnuler";
            _btAnnuler.Size = new Size(75, 23);
            _btAnnuler.TabIndex = 3;
            _btAnnuler.Text = "paieButton2";
            // 
            // _btOK
            // 
            _btOK.ActionBindingSource = BindingSource;
            _btOK.CustomStyle = PaieButton.PaieStyle.Classic;
            _btOK.Location = new Point(245, 14);
            _btOK.Name = "_btOK";
            _btOK.Size = new Size(75, 23);
            _btOK.TabIndex = 2;
            _btOK.Text = "OK";
            _btOK.Click += new EventHandler(_btOK_Click);
            // 
            // _cbListeDSIJ
            // 
            _cbListeDSIJ.Classe = PaieCBListe.ClasseType.DSIJ;
            _cbListeDSIJ.CustomStyle = PaieCBListe.PaieStyle.None;
            cbListeDSIJLayout.LayoutString = resources.GetString("_cbListeDSIJ_DesignTimeLayout.LayoutString");
            _cbListeDSIJ.DesignTimeLayout = cbListeDSIJLayout;
            _cbListeDSIJ.Font = new Font("Tahoma", 9f);
            _cbListeDSIJ.ForeColor = Color.FromArgb(103, 92, 83);
            _cbListeDSIJ.Location = new Point(76, 105);
            _cbListeDSIJ.Name = "_cbListeDSIJ";
            _cbListeDSIJ.ProprieteAffichee = PaieCBListe.ProprieteType.Libelle;
            _cbListeDSIJ.SelectedIndex = -1;
            _cbListeDSIJ.SelectedItem = null;
            _cbListeDSIJ.Size = new Size(539, 22);
            _cbListeDSIJ.TabIndex = 3;
            _cbListeDSIJ.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // lbChoix
            // 
            lbChoix.AutoSize = true;
            lbChoix.CustomStyle = PaieLabelNew.PaieStyle.None;
            lbChoix.Font = new Font("Tahoma", 9f);
            lbChoix.ForeColor = Color.FromArgb(116, 116, 116);
            lbChoix.Location = new Point(73, 70);
            lbChoix.Name = "lbChoix";
            lbChoix.Size = new Size(298, 14);
            lbChoix.TabIndex = 2;
            lbChoix.Text = "Choisissez la déclaration que vous souhaitez modifier :";
            // 
            // DSIJ_ModificationPopup
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(674, 289);
            Name = "DSIJ_ModificationPopup";
            Text = "Choisissez ...";
            Titre = "Choix de la déclaration";
            PnFicheContainer.ResumeLayout(false);
            PnFicheContainer.PerformLayout();
            ((ISupportInitialize)BindingSource).EndInit();
            PnContenu.ResumeLayout(false);
            PnActions.ResumeLayout(false);
            ((ISupportInitialize)_cbListeDSIJ).EndInit();
            ResumeLayout(false);
        }

        private void _btOK_Click(object sender, EventArgs e)
        {
            // With no declaration selected, shows a message and leaves the popup open.
            if (_cbListeDSIJ.SelectedInstanceId == null)
            {
                MessageBox.Show("Choisissez une déclaration.");
            }
            else
            {
                // Ouverture en modification
                AssistantDSIJ ae = new AssistantDSIJ(PaieAssistantHelper.ModeOuvertureEnum.Modification, (Guid)_cbListeDSIJ.SelectedInstanceId, this);
                // Passes this popup as the assistant's owner and does not close the popup.
                ae.Show();
            }
            
        }
    }
}
