using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Gui.ErrorProviderExt;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;
using FluentValidation.Results;
using CalneLia.SfaConnector.Models;
using System.Windows.Forms;

namespace CalneLia.SfaConnector.Forms
{
    public partial class SfaParametersDialog
    {
        private global::System.ComponentModel.IContainer components = (global::System.ComponentModel.IContainer)null;
        private ErrorProviderEx errorProviderEx1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = (System.ComponentModel.IContainer)new System.ComponentModel.Container();
            this.errorProviderEx1 = new ErrorProviderEx(this.components);
            ((System.ComponentModel.ISupportInitialize)this.errorProviderEx1).BeginInit();
            this.SuspendLayout();
            this.errorProviderEx1.ContainerControl = (ContainerControl)this;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Name = nameof(SfaParametersDialog);
            this.Text = "Paramètres Sage for Accountants";
            ((System.ComponentModel.ISupportInitialize)this.errorProviderEx1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
