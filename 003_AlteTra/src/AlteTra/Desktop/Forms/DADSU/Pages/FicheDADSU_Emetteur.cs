/*
 * Emitter page of the DADS-U record: a DADSUFicheControl titled Emetteur whose
 * CreateVueChoixRubriques returns a fresh instance of the same page.
 */
namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    using System.Windows.Forms;

	using AlteTra.Desktop.Forms.DADSU.Tools;

	internal class FicheDADSU_Emetteur : DADSUFicheControl
	{
		private System.ComponentModel.IContainer components;

		public FicheDADSU_Emetteur()
		{
			InitializeComponent();
		}

		public override string Titre
		{
			get { return "Emetteur"; }
		}

		/// <summary>
		/// Each call builds a new page instead of returning this one.
		/// </summary>
		protected override DADSUFicheControl CreateVueChoixRubriques()
		{
			return new FicheDADSU_Emetteur();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion
	}
}
