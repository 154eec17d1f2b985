/*
 * Password change dialog for a SQL Server instance. It extends the shared password form with an
 * instance name field and exposes that name and the typed current password to its presenter
 * through ISqlServerPasswordChangeView; the explicit IView members only forward to the base form's
 * events and BringToFront.
 */
using System;
using System.Text;
using CalneLia.Kernel.Business;
using CalneLia.Kernel.Business.Impl;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Model;

namespace CalneLia.Kernel.Gui.Forms
{
    public class SqlServerPasswordChangeForm : PasswordChangeForm, ISqlServerPasswordChangeView
    {
        #region Attributes

        protected CalneLia.Kernel.Core.Gui.Widgets.WLabel lblSqlServerName;
        protected CalneLia.Kernel.Core.Gui.Widgets.WText tbSqlServerName;

        #endregion

        #region Constructor

        public SqlServerPasswordChangeForm()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Properties

        public string SqlServerName
        {
            get { return this.tbSqlServerName.Text; }
            set
            {
                this.tbSqlServerName.Text = value;
                // Repaints the box at once, so a value set by code is visible even before the next
                // paint cycle.
                this.tbSqlServerName.Refresh();
            }
        }

        /// <summary>
        /// The current password is read from the inherited tbPassword box, which
        /// InitializeComponent places at row 3.
        /// </summary>
        public string SqlServerOldPswd { get { return this.tbPassword.Text; } }

        #endregion

        #region Private methods

        /// <summary>
        /// Clears the inherited table layout and adds the name label and box at rows 0 and 1, so
        /// the four password label and box pairs shift to rows 2 to 7 of eight.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlServerPasswordChangeForm));
            this.lblSqlServerName = new CalneLia.Kernel.Core.Gui.Widgets.WLabel();
            this.tbSqlServerName = new CalneLia.Kernel.Core.Gui.Widgets.WText();
            this.descriptionLabel.Text = resources.GetString("descriptionLabelValue");
            this.descriptionLabel.Size = new System.Drawing.Size(540, 46);
            this.titleLabel.Text = "Mettre à jour vos identifiants";
            this.ClientSize = new System.Drawing.Size(564, 450);
            this.Text = "Modification des identifiants de l'instance SQL Server";
            // 
            // lblSqlServerName
            // 
            this.lblSqlServerName.AutoSize = true;
            this.lblSqlServerName.IsFooter = false;
            this.lblSqlServerName.IsHeader = false;
            this.lblSqlServerName.IsTitle = false;
            this.lblSqlServerName.Location = new System.Drawing.Point(57, 50);
            this.lblSqlServerName.Name = "lblSqlServerName";
            this.lblSqlServerName.RoundedCorner = ((CalneLia.Kernel.Core.Gui.Forms.RoundedCorner)(0));
            this.lblSqlServerName.Size = new System.Drawing.Size(117, 13);
            this.lblSqlServerName.TabIndex = 0;
            this.lblSqlServerName.Tag = resources.GetObject("lblSqlServerName.Tag");
            this.lblSqlServerName.Text = "Nom de l\'instance SQL Server";
            this.lblSqlServerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSqlServerName
            // 
            this.tbSqlServerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSqlServerName.Location = new System.Drawing.Point(57, 23);
            this.tbSqlServerName.Name = "tbSqlServerName";
            this.tbSqlServerName.Size = new System.Drawing.Size(426, 20);
            this.tbSqlServerName.TabIndex = 1;
            this.tbSqlServerName.TabKeyIsInput = false;
            this.tbSqlServerName.Tag = resources.GetObject("tbSqlServerName.Tag");
            
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.Controls.Clear();
            this.tableLayoutPanel1.Controls.Add(this.lblSqlServerName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbSqlServerName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblPassword, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tbPassword, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblNewPassword, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.tbNewPassword, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblConfirmPassword, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.tbConfirmPassword, 1, 7);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 128);
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(540, 200);
        }

        #endregion

        #region IView Members

        event EventHandler IView.Load
        {
            add { base.Load += value; }
            remove { base.Load -= value; }
        }

        event System.Windows.Forms.KeyEventHandler IView.KeyDown
        {
            add { base.KeyDown += value; }
            remove { base.KeyDown -= value; }
        }

        event System.Windows.Forms.KeyEventHandler IView.KeyUp
        {
            add { base.KeyUp += value; }
            remove { base.KeyUp -= value; }
        }

        void IView.BringToFront()
        {
            base.BringToFront();
        }

        #endregion
    }
}
