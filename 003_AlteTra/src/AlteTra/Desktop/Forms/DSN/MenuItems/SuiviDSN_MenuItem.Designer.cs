using System.Windows.Forms;
using System.ComponentModel;

namespace AlteTra.Desktop.Forms.DSN.MenuItems
{
    partial class SuiviDSN_MenuItem
    {
        private IContainer components;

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
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }

}
