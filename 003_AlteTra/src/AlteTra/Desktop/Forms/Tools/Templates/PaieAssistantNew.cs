/*
 * Wraps a paged wizard form whose navigation logic lives in PaieAssistantHelper. The form builds a
 * multi-page area and previous, next, save-and-quit and cancel buttons, and exposes them through
 * IPaieAssistant. Each click handler just hands the form to the matching helper method. The
 * constructor must build the controls before PaieAssistantHelper.Initialisation receives the form,
 * and the pages load their data sources only once the form loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.Tools.Templates;

internal class PaieAssistantNew : PaieFenetre, IPaieAssistant
{
	private IContainer components;

	private PaieButton _btPrecedent;

	private PaieButton _btAnnuler;

	private PaieButton _btEnregistrerQuitter;

	private PaieButton _btSuivant;

	private PaieMultiPage _multiPage;

	public AlteTra.Desktop.Forms.Tools.Templates.PaieAssistantHelper.ModeOuvertureEnum ModeOuverture { get; }

	AlteTra.Desktop.Forms.Tools.Templates.PaieMultiPage IPaieAssistant.MultiPage => _multiPage;

	PaieButton IPaieAssistant.BtSuivant => _btSuivant;

	PaieButton IPaieAssistant.BtPrecedent => _btPrecedent;

	/// <summary>
	/// The form has no separate save button, so the helper gets null here.
	/// </summary>
	PaieButton IPaieAssistant.BtEnregistrer => null;

	PaieButton IPaieAssistant.BtEnregistrerQuitter => _btEnregistrerQuitter;

	PaieButton IPaieAssistant.BtAnnuler => _btAnnuler;

	PaieMultiPage.SetAvancementDelegate IPaieAssistant.SetAvancement => _setAvancement;

	public AlteTra.Desktop.Forms.Tools.Templates.PaieAssistantHelper.TraitementAnnuleDelegate TraitementAnnule { get; set; }

	public Type PageApresEnregistrerQuitter { get; set; }

	public AlteTra.Desktop.Forms.Tools.Templates.PaieAssistantHelper.TraitementEnregistreQuitteDelegate TraitementEnregistreQuitte { get; set; }

	/// <summary>
	/// Always reads null and ignores assignments, which matches the absent save button.
	/// </summary>
	public AlteTra.Desktop.Forms.Tools.Templates.PaieAssistantHelper.TraitementEnregistreDelegate TraitementEnregistre
	{
		get
		{
			return null;
		}
		set
		{
		}
	}

	/// <summary>
	/// Chains to the public constructor in Modification mode with no owner.
	/// </summary>
	private PaieAssistantNew()
		: this(PaieAssistantHelper.ModeOuvertureEnum.Modification, null)
	{
	}

	public PaieAssistantNew(PaieAssistantHelper.ModeOuvertureEnum modeOuverture, AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner)
		: base(owner)
	{
		InitializeComponent();
		// Assigned before the helper initialisation, so the mode is already set when the helper
		// receives the form.
		ModeOuverture = modeOuverture;
		PaieAssistantHelper.Initialisation(this, base.PnActions, false, false, true);
	}

	private void _btPrecedent_Click(object sender, EventArgs e)
	{
		PaieAssistantHelper.BtPrecedentClick(this);
	}

	private void _btSuivant_Click(object sender, EventArgs e)
	{
		PaieAssistantHelper.BtSuivantClick(this);
	}

	private void _btEnregistrerQuitter_Click(object sender, EventArgs e)
	{
		PaieAssistantHelper.BtEnregistrerQuitterClick(this);
	}

	private void _btAnnuler_Click(object sender, EventArgs e)
	{
		PaieAssistantHelper.BtAnnulerClick(this);
	}

	public void AddPage(string key, PaieMultiPage_Page contenu)
	{
		PaieAssistantHelper.AddPage(this, key, contenu);
	}

	/// <summary>
	/// Reaches the helper through IPaieAssistant.SetAvancement and passes null as the second
	/// argument.
	/// </summary>
	private void _setAvancement()
	{
		PaieAssistantHelper.SetAvancement(this, null);
	}

	protected bool SaisieValide()
	{
		return _multiPage.SaisieValide();
	}

	protected override void OnLoad(EventArgs e)
	{
		// The base load runs first, and then each page of the multi-page fills its data sources.
		base.OnLoad(e);
		_multiPage.LoadDataSources();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Docks the multi-page over the 680x296 content panel and places the navigation buttons in the
	/// 50-pixel action panel below, with save and cancel anchored right. Save-and-quit is the
	/// AcceptButton, so Enter clicks it.
	/// </summary>
	private void InitializeComponent()
	{
		this._multiPage = new AlteTra.Desktop.Forms.Tools.Templates.PaieMultiPage();
		this._btPrecedent = new AlteTra.Desktop.Forms.Tools.PaieButton();
		this._btSuivant = new AlteTra.Desktop.Forms.Tools.PaieButton();
		this._btEnregistrerQuitter = new AlteTra.Desktop.Forms.Tools.PaieButton();
		this._btAnnuler = new AlteTra.Desktop.Forms.Tools.PaieButton();
		PnContenu.SuspendLayout();
		PnActions.SuspendLayout();
		base.SuspendLayout();
		PnContenu.Controls.Add((Control)(object)this._multiPage);
		PnContenu.Size = new System.Drawing.Size(680, 296);
		PnActions.Controls.Add((Control)(object)this._btAnnuler);
		PnActions.Controls.Add((Control)(object)this._btEnregistrerQuitter);
		PnActions.Controls.Add((Control)(object)this._btSuivant);
		PnActions.Controls.Add((Control)(object)this._btPrecedent);
		PnActions.Location = new System.Drawing.Point(0, 296);
		PnActions.Size = new System.Drawing.Size(680, 50);
		((Control)(object)this._multiPage).Dock = System.Windows.Forms.DockStyle.Fill;
		((Control)(object)this._multiPage).Location = new System.Drawing.Point(0, 0);
		((Control)(object)this._multiPage).Name = "_multiPage";
		((Control)(object)this._multiPage).Size = new System.Drawing.Size(680, 296);
		((Control)(object)this._multiPage).TabIndex = 0;
		this._btPrecedent.EnabledByBindingSource = false;
		_btPrecedent.Location = new System.Drawing.Point(205, 15);
		_btPrecedent.Name = "_btPrecedent";
		_btPrecedent.Size = new System.Drawing.Size(100, 23);
		_btPrecedent.TabIndex = 0;
		_btPrecedent.Text = "Page précédente";
		_btPrecedent.Click += new System.EventHandler(_btPrecedent_Click);
		this._btSuivant.EnabledByBindingSource = false;
		_btSuivant.Location = new System.Drawing.Point(311, 15);
		_btSuivant.Name = "_btSuivant";
		_btSuivant.Size = new System.Drawing.Size(100, 23);
		_btSuivant.TabIndex = 1;
		_btSuivant.Text = "Page suivante";
		_btSuivant.Click += new System.EventHandler(_btSuivant_Click);
		((Control)this._btEnregistrerQuitter).Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this._btEnregistrerQuitter.EnabledByBindingSource = false;
		_btEnregistrerQuitter.Location = new System.Drawing.Point(495, 15);
		_btEnregistrerQuitter.Name = "_btEnregistrerQuitter";
		_btEnregistrerQuitter.Size = new System.Drawing.Size(75, 23);
		_btEnregistrerQuitter.TabIndex = 2;
		_btEnregistrerQuitter.Text = "Enregistrer";
		_btEnregistrerQuitter.Click += new System.EventHandler(_btEnregistrerQuitter_Click);
		((Control)this._btAnnuler).Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this._btAnnuler.EnabledByBindingSource = false;
		_btAnnuler.Location = new System.Drawing.Point(575, 15);
		_btAnnuler.Name = "_btAnnuler";
		_btAnnuler.Size = new System.Drawing.Size(75, 23);
		_btAnnuler.TabIndex = 3;
		_btAnnuler.Text = "Annuler";
		_btAnnuler.Click += new System.EventHandler(_btAnnuler_Click);
		base.AcceptButton = this._btEnregistrerQuitter;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(680, 406);
		base.Name = "PaieAssistantNew";
		this.Text = "PaieAssistantNew";
		PnContenu.ResumeLayout(false);
		PnActions.ResumeLayout(false);
		base.ResumeLayout(false);
	}
}
