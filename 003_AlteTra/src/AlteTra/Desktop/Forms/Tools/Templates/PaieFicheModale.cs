/*
 * Makes a PaieFiche open as a window kept off the taskbar, centred on its owner, or on the screen
 * when that owner is minimised.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.Tools.Templates;

internal class PaieFicheModale : PaieFiche
{
	private IContainer components;

	private PaieFicheModale()
		: this(TypeFiche.EnregistrerAnnuler, null)
	{
	}

	public PaieFicheModale(TypeFiche typeFiche, AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner)
		: base(typeFiche, owner)
	{
		InitializeComponent();
		this.ShowInTaskbar = false;
		// With no owner at all, CenterParent is still chosen.
		if (owner != null && owner.WindowState == FormWindowState.Minimized)
		{
			this.StartPosition = FormStartPosition.CenterScreen;
		}
		else
		{
			this.StartPosition = FormStartPosition.CenterParent;
		}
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
		this.components = new System.ComponentModel.Container();
		this.AutoScaleMode = AutoScaleMode.Font;
		this.Text = "PaieFicheModale";
	}
}
