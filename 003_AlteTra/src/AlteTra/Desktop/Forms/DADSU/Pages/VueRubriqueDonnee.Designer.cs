namespace AlteTra.Desktop.Forms.DADSU.Pages
{
	internal partial class VueRubriqueDonnee
	{
		private System.ComponentModel.IContainer components;

		internal Valdera.Winforms.Binding.UbiBindingSource bindingSourceRubriqueDonnee;

		private System.Windows.Forms.SplitContainer splitVue;

		private System.Windows.Forms.Panel panelLeft;

		private AlteTra.Desktop.Forms.Tools.PaieButton butFiche;

		private AlteTra.Desktop.Forms.Tools.PaieButton butAide;

		private AlteTra.Desktop.Forms.Tools.PaieTextBox tbErreur;

		private AlteTra.Desktop.Forms.Tools.PaieTextBox tbValeur;

		private AlteTra.Desktop.Forms.Tools.PaieTextBox tbNom;

		private AlteTra.Desktop.Forms.Tools.PaieTextBox tbNumero;

		private System.Windows.Forms.Label lbErreur;

		private System.Windows.Forms.Label lbValeur;

		private System.Windows.Forms.Label lbNumero;

		private System.Windows.Forms.Label lbNom;

		private AlteTra.Desktop.Forms.Tools.PaiePanel panelAide;

		private System.Windows.Forms.RichTextBox rtbAide;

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
			components = new System.ComponentModel.Container();
			bindingSourceRubriqueDonnee = new Valdera.Winforms.Binding.UbiBindingSource(components);
			splitVue = new System.Windows.Forms.SplitContainer();
			panelLeft = new System.Windows.Forms.Panel();
			tbErreur = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			tbValeur = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			tbNom = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			tbNumero = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			lbErreur = new System.Windows.Forms.Label();
			lbValeur = new System.Windows.Forms.Label();
			lbNumero = new System.Windows.Forms.Label();
			lbNom = new System.Windows.Forms.Label();
			butFiche = new AlteTra.Desktop.Forms.Tools.PaieButton();
			butAide = new AlteTra.Desktop.Forms.Tools.PaieButton();
			panelAide = new AlteTra.Desktop.Forms.Tools.PaiePanel();
			rtbAide = new System.Windows.Forms.RichTextBox();
			((System.ComponentModel.ISupportInitialize)bindingSourceRubriqueDonnee).BeginInit();
			((System.Windows.Forms.Control)splitVue.Panel1).SuspendLayout();
			((System.Windows.Forms.Control)splitVue.Panel2).SuspendLayout();
			((System.Windows.Forms.Control)splitVue).SuspendLayout();
			((System.Windows.Forms.Control)panelLeft).SuspendLayout();
			((System.Windows.Forms.Control)panelAide).SuspendLayout();
			((System.Windows.Forms.Control)this).SuspendLayout();
			((System.Windows.Forms.BindingSource)bindingSourceRubriqueDonnee).DataSource = typeof(AlteTra.CalculsDADSU.Donnees.RubriqueDonnee);
			((System.Windows.Forms.BindingSource)bindingSourceRubriqueDonnee).BindingComplete += new System.Windows.Forms.BindingCompleteEventHandler(bindingSourceRubriqueDonnee_BindingComplete);
			((System.Windows.Forms.Control)splitVue).Dock = System.Windows.Forms.DockStyle.Fill;
			splitVue.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			((System.Windows.Forms.Control)splitVue).Location = new System.Drawing.Point(0, 0);
			((System.Windows.Forms.Control)splitVue).Name = "splitVue";
			((System.Windows.Forms.Control)splitVue.Panel1).Controls.Add((System.Windows.Forms.Control)(object)panelLeft);
			((System.Windows.Forms.Control)splitVue.Panel2).Controls.Add((System.Windows.Forms.Control)(object)panelAide);
			((System.Windows.Forms.Control)splitVue).Size = new System.Drawing.Size(696, 191);
			splitVue.SplitterDistance = 407;
			((System.Windows.Forms.Control)splitVue).TabIndex = 22;
			((System.Windows.Forms.Control)panelLeft).Controls.Add((System.Windows.Forms.Control)(object)butFiche);
			((System.Windows.Forms.Control)panelLeft).Controls.Add((System.Windows.Forms.Control)(object)butAide);
			((System.Windows.Forms.Control)panelLeft).Controls.Add((System.Windows.Forms.Control)(object)tbErreur);
			((System.Windows.Forms.Control)panelLeft).Controls.Add((System.Windows.Forms.Control)(object)tbValeur);
			((System.Windows.Forms.Control)panelLeft).Controls.Add((System.Windows.Forms.Control)(object)tbNom);
			((System.Windows.Forms.Control)panelLeft).Controls.Add((System.Windows.Forms.Control)(object)tbNumero);
			((System.Windows.Forms.Control)panelLeft).Controls.Add((System.Windows.Forms.Control)(object)lbErreur);
			((System.Windows.Forms.Control)panelLeft).Controls.Add((System.Windows.Forms.Control)(object)lbValeur);
			((System.Windows.Forms.Control)panelLeft).Controls.Add((System.Windows.Forms.Control)(object)lbNumero);
			((System.Windows.Forms.Control)panelLeft).Controls.Add((System.Windows.Forms.Control)(object)lbNom);
			((System.Windows.Forms.Control)panelLeft).Dock = System.Windows.Forms.DockStyle.Fill;
			((System.Windows.Forms.Control)panelLeft).Location = new System.Drawing.Point(0, 0);
			((System.Windows.Forms.Control)panelLeft).Name = "panelLeft";
			((System.Windows.Forms.Control)panelLeft).Size = new System.Drawing.Size(407, 191);
			((System.Windows.Forms.Control)panelLeft).TabIndex = 11;
			((System.Windows.Forms.Control)tbErreur).DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSourceRubriqueDonnee, "MessageErreur", true));
			((System.Windows.Forms.Control)tbErreur).Location = new System.Drawing.Point(90, 89);
			((Janus.Windows.GridEX.EditControls.EditBox)tbErreur).Multiline = true;
			((System.Windows.Forms.Control)tbErreur).Name = "tbErreur";
			((System.Windows.Forms.Control)tbErreur).Size = new System.Drawing.Size(309, 64);
			((System.Windows.Forms.Control)tbErreur).TabIndex = 16;
			((System.Windows.Forms.Control)tbValeur).DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSourceRubriqueDonnee, "Valeur", true));
			((System.Windows.Forms.Control)tbValeur).Location = new System.Drawing.Point(90, 63);
			((System.Windows.Forms.Control)tbValeur).Name = "tbValeur";
			((System.Windows.Forms.Control)tbValeur).Size = new System.Drawing.Size(309, 20);
			((System.Windows.Forms.Control)tbValeur).TabIndex = 15;
			((System.Windows.Forms.Control)tbNom).DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSourceRubriqueDonnee, "Nom", true));
			((System.Windows.Forms.Control)tbNom).Location = new System.Drawing.Point(90, 36);
			((System.Windows.Forms.Control)tbNom).Name = "tbNom";
			((System.Windows.Forms.Control)tbNom).Size = new System.Drawing.Size(309, 20);
			((System.Windows.Forms.Control)tbNom).TabIndex = 14;
			((Janus.Windows.GridEX.EditControls.EditBase)tbNumero).BackColor = System.Drawing.SystemColors.Window;
			((System.Windows.Forms.Control)tbNumero).DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSourceRubriqueDonnee, "Numero", true));
			((System.Windows.Forms.Control)tbNumero).Location = new System.Drawing.Point(90, 10);
			((System.Windows.Forms.Control)tbNumero).Name = "tbNumero";
			((System.Windows.Forms.Control)tbNumero).Size = new System.Drawing.Size(309, 20);
			((System.Windows.Forms.Control)tbNumero).TabIndex = 13;
			lbErreur.AutoSize = true;
			lbErreur.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lbErreur.ForeColor = System.Drawing.Color.SteelBlue;
			lbErreur.Location = new System.Drawing.Point(10, 92);
			lbErreur.Name = "lbErreur";
			lbErreur.Size = new System.Drawing.Size(41, 13);
			lbErreur.TabIndex = 12;
			lbErreur.Text = "Erreur";
			lbValeur.AutoSize = true;
			lbValeur.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lbValeur.ForeColor = System.Drawing.Color.SteelBlue;
			lbValeur.Location = new System.Drawing.Point(10, 66);
			lbValeur.Name = "lbValeur";
			lbValeur.Size = new System.Drawing.Size(43, 13);
			lbValeur.TabIndex = 11;
			lbValeur.Text = "Valeur";
			lbNumero.AutoSize = true;
			lbNumero.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lbNumero.ForeColor = System.Drawing.Color.SteelBlue;
			lbNumero.Location = new System.Drawing.Point(10, 13);
			lbNumero.Name = "lbNumero";
			lbNumero.Size = new System.Drawing.Size(50, 13);
			lbNumero.TabIndex = 9;
			lbNumero.Text = "Numéro";
			lbNom.AutoSize = true;
			lbNom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lbNom.ForeColor = System.Drawing.Color.SteelBlue;
			lbNom.Location = new System.Drawing.Point(10, 39);
			lbNom.Name = "lbNom";
			lbNom.Size = new System.Drawing.Size(32, 13);
			lbNom.TabIndex = 10;
			lbNom.Text = "Nom";
			((Janus.Windows.EditControls.UIButton)butFiche).AutoSize = true;
			butFiche.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Image;
			((Janus.Windows.EditControls.UIButton)butFiche).Image = AlteTra.Desktop.Properties.Resources.Fiche;
			((System.Windows.Forms.Control)butFiche).Location = new System.Drawing.Point(166, 163);
			((System.Windows.Forms.Control)butFiche).Name = "butFiche";
			((System.Windows.Forms.Control)butFiche).Size = new System.Drawing.Size(144, 23);
			((System.Windows.Forms.Control)butFiche).TabIndex = 19;
			((System.Windows.Forms.Control)butFiche).Text = "Accès à la fiche";
			((System.Windows.Forms.Control)butFiche).Click += new System.EventHandler(butFiche_Click);
			((Janus.Windows.EditControls.UIButton)butAide).AutoSize = true;
			butAide.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Image;
			((Janus.Windows.EditControls.UIButton)butAide).Image = AlteTra.Desktop.Properties.Resources.Help;
			((System.Windows.Forms.Control)butAide).Location = new System.Drawing.Point(13, 157);
			((System.Windows.Forms.Control)butAide).Name = "butAide";
			((System.Windows.Forms.Control)butAide).Size = new System.Drawing.Size(132, 34);
			((System.Windows.Forms.Control)butAide).TabIndex = 18;
			((System.Windows.Forms.Control)butAide).Text = "Aide à la saisie";
			((System.Windows.Forms.Control)butAide).Click += new System.EventHandler(butAide_Click);
			((System.Windows.Forms.Control)panelAide).BackColor = System.Drawing.Color.LightGoldenrodYellow;
			((System.Windows.Forms.Control)panelAide).Controls.Add((System.Windows.Forms.Control)(object)rtbAide);
			panelAide.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.Help;
			((System.Windows.Forms.Control)panelAide).Dock = System.Windows.Forms.DockStyle.Fill;
			((System.Windows.Forms.Control)panelAide).Location = new System.Drawing.Point(0, 0);
			((System.Windows.Forms.Control)panelAide).Name = "panelAide";
			((System.Windows.Forms.Control)panelAide).Size = new System.Drawing.Size(285, 191);
			((System.Windows.Forms.Control)panelAide).TabIndex = 21;
			panelAide.Titre = null;
			rtbAide.BorderStyle = System.Windows.Forms.BorderStyle.None;
			((System.Windows.Forms.Control)rtbAide).Dock = System.Windows.Forms.DockStyle.Fill;
			rtbAide.Location = new System.Drawing.Point(0, 0);
			rtbAide.Margin = new System.Windows.Forms.Padding(10);
			((System.Windows.Forms.Control)rtbAide).Name = "rtbAide";
			rtbAide.ReadOnly = true;
			((System.Windows.Forms.Control)rtbAide).Size = new System.Drawing.Size(285, 191);
			((System.Windows.Forms.Control)rtbAide).TabIndex = 1;
			rtbAide.Text = "";
			((System.Windows.Forms.ContainerControl)this).AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			((System.Windows.Forms.ContainerControl)this).AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			((System.Windows.Forms.Control)this).Controls.Add((System.Windows.Forms.Control)(object)splitVue);
			((System.Windows.Forms.Control)this).Name = "VueRubriqueDonnee";
			((System.Windows.Forms.Control)this).Size = new System.Drawing.Size(696, 191);
			((System.ComponentModel.ISupportInitialize)bindingSourceRubriqueDonnee).EndInit();
			((System.Windows.Forms.Control)splitVue.Panel1).ResumeLayout(false);
			((System.Windows.Forms.Control)splitVue.Panel2).ResumeLayout(false);
			((System.Windows.Forms.Control)splitVue).ResumeLayout(false);
			((System.Windows.Forms.Control)panelLeft).ResumeLayout(false);
			((System.Windows.Forms.Control)panelLeft).PerformLayout();
			((System.Windows.Forms.Control)panelAide).ResumeLayout(false);
			((System.Windows.Forms.Control)this).ResumeLayout(false);
		}
	}
}
