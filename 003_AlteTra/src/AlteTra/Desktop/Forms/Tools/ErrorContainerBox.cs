/*
 * Dialog that lists the messages of a UbiErrorContainer. Callers set ErrorContainer before showing
 * the form; the Shown handler then clears the list box and adds each error's Message in order. If
 * ErrorContainer is null when the form appears, the list stays empty.
 */
using System;
using System.Windows.Forms;
using Valdera.Kernel.Core;

namespace AlteTra.Desktop.Forms.Tools
{
    internal class ErrorContainerBox : AlteTra.Winforms.Controls.BaseForm
    {
        private System.ComponentModel.IContainer components;
        private ListBox listBoxErrors;

        public UbiErrorContainer ErrorContainer
        {
            get;
            set;
        }

        public ErrorContainerBox()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent, so this title replaces the designer's
            // "ErrorContainerBox" text.
            this.Text = "Opération impossible...";
        }

        /// <summary>
        /// The list is filled only on Shown, so setting ErrorContainer once the form is displayed
        /// does not refresh it.
        /// </summary>
        private void ErrorContainerBox_Shown(object sender, EventArgs e)
        {
            if (this.ErrorContainer != null)
            {
                this.listBoxErrors.Items.Clear();
                foreach (UbiError error in this.ErrorContainer.Errors)
                {
                    this.listBoxErrors.Items.Add(error.Message);
                }
            }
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
            this.listBoxErrors = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listBoxErrors
            // 
            this.listBoxErrors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.listBoxErrors.BackColor = System.Drawing.SystemColors.Control;
            this.listBoxErrors.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxErrors.FormattingEnabled = true;
            this.listBoxErrors.Location = new System.Drawing.Point(12, 9);
            this.listBoxErrors.Name = "listBoxErrors";
            this.listBoxErrors.Size = new System.Drawing.Size(332, 182);
            this.listBoxErrors.TabIndex = 0;
            // 
            // ErrorContainerBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 203);
            this.Controls.Add(this.listBoxErrors);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ErrorContainerBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ErrorContainerBox";
            this.Shown += new System.EventHandler(this.ErrorContainerBox_Shown);
            this.ResumeLayout(false);

        }
    }
}
