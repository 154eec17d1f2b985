using AlteTra.Desktop.Forms.Tools;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    partial class ImageAssistantDADSU : UserControl
    {
        private IContainer components;

        private PaiePanel panelAssistant;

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
	this.panelAssistant = new AlteTra.Desktop.Forms.Tools.PaiePanel();
	this.SuspendLayout();
	// 
	// panelAssistant
	// 
	this.panelAssistant.BackColor = System.Drawing.Color.LightGoldenrodYellow;
	this.panelAssistant.BackgroundImage = global::AlteTra.Desktop.Properties.Resources.ASupprimer_Assistant;
	this.panelAssistant.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
	this.panelAssistant.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.Help;
	this.panelAssistant.Dock = System.Windows.Forms.DockStyle.Fill;
	this.panelAssistant.Location = new System.Drawing.Point(0, 0);
	this.panelAssistant.Name = "panelAssistant";
	this.panelAssistant.Size = new System.Drawing.Size(278, 389);
	this.panelAssistant.TabIndex = 0;
	this.panelAssistant.Titre = null;
	// 
	// AssistantDADSU
	// 
	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	this.BackColor = System.Drawing.SystemColors.Control;
	this.Controls.Add(this.panelAssistant);
	this.Name = "AssistantDADSU";
	this.Size = new System.Drawing.Size(278, 389);
	this.ResumeLayout(false);

}

    }
}
