/*
 * Provides a base data-entry form made of a bordered content panel, a binding source and a fixed
 * set of action buttons. The TypeFiche passed to the constructor decides which buttons show and
 * how they line up on the right of the action panel. Save and save-and-quit clicks both raise
 * SaveButtonClicked, and the binding source's BindingComplete event calls the BindFiche hook.
 * Derived fiches may supply extra buttons through GetFreeButtons and printable text through
 * GetTextToPrint. Printing reads that text line by line across pages, and _printLineIndex carries
 * the position between PrintPage calls.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Winforms.Controls;

namespace AlteTra.Desktop.Forms.Tools.Templates;

internal class PaieFiche : PaieFenetre
{
	/// <summary>
	/// Selects the button set; Aucun shows none of the built-in buttons and arranges nothing.
	/// </summary>
	public enum TypeFiche
	{
		Aucun,
		EnregistrerAnnuler,
		EnregistrerEnregistrerQuitterAnnuler,
		Fermer,
		OKAnnuler,
		OKImprimer,
		CustomBtn
	}

	/// <summary>
	/// Win32 edit-control message that sets tab stops, sent through SendMessage in SetTabWidth.
	/// </summary>
	private const int EM_SETTABSTOPS = 203;

	private Font _printFont;

	private string strText;

	/// <summary>
	/// Number of text lines already printed; it is reset to zero before each print job.
	/// </summary>
	private int _printLineIndex;

	private IContainer components;

	protected internal PaiePanelNew PnFicheContainer;

	protected internal Valdera.Winforms.Binding.UbiBindingSource BindingSource;

	private PaieButton _btAnnuler;

	private PaieButton _btEnregistrerQuitter;

	private PaieButton _btFermer;

	private PaieButton _btImprimer;

	protected internal PaieButton BtOK;

	private PrintDialog _printDialog;

	private PrintDocument _printDocument;

	private PaieButton _btEnregistrer;

	[DllImport("User32.dll", CharSet = CharSet.Auto)]
	public static extern IntPtr SendMessage(IntPtr h, int msg, int wParam, int[] lParam);

	private PaieFiche()
		: this(TypeFiche.EnregistrerAnnuler, null)
	{
	}

	public event EventHandler SaveButtonClicked;

	public PaieFiche(TypeFiche typeFiche, AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner)
		: base(owner)
	{
		InitializeComponent();
		// The cancel button closes the fiche (action Fermer) and the close button goes back
		// (action Retour): each takes the caption of its name, not of its action.
		_btAnnuler.CustomText = Tools.Bouton_Annuler_Text;
		_btFermer.CustomText = Tools.Bouton_Fermer_Text;
		((Control)PnContenu).Padding = new Padding(10, 0, 10, 0);
		PnFicheContainer.BorderColor = CstColors.BordureZonesConteneur;
		PnFicheContainer.BorderWidth = new Padding(1, 1, 2, 2);
		((Control)(object)PnFicheContainer).BackColor = CstColors.PageFiche_Contenu_BackColor;
		// CustomBtn calls the virtual GetFreeButtons from this constructor, so an override runs
		// before the derived constructor body has set any of its own fields. After the layout,
		// each built-in button not listed for the chosen type is hidden.
		if (typeFiche == TypeFiche.CustomBtn)
		{
			AlignRight(base.PnActions, GetFreeButtons().ToArray(), PaieButton.PaieStyle.Classic);
		}
		else
		{
			if (typeFiche == TypeFiche.EnregistrerAnnuler)
			{
				// AlignRight places the first array element rightmost, so cancel sits at the right
				// edge with save-and-quit to its left.
				AlignRight(base.PnActions, new PaieButton[2] { _btAnnuler, _btEnregistrerQuitter }, PaieButton.PaieStyle.Classic);
			}
			if (typeFiche == TypeFiche.EnregistrerEnregistrerQuitterAnnuler)
			{
				_btEnregistrer.CustomText = Tools.Bouton_Valider_Text;
				_btEnregistrerQuitter.CustomText = Tools.Bouton_ValiderEtQuitter_Text;
				((Control)(object)_btEnregistrerQuitter).Width = 110;
				AlignRight(base.PnActions, new PaieButton[3] { _btAnnuler, _btEnregistrerQuitter, _btEnregistrer }, PaieButton.PaieStyle.Classic);
			}
			if (typeFiche == TypeFiche.Fermer)
			{
				AlignRight(base.PnActions, new PaieButton[1] { _btFermer }, PaieButton.PaieStyle.Classic);
			}
			if (typeFiche == TypeFiche.OKImprimer)
			{
				AlignRight(base.PnActions, new PaieButton[2] { BtOK, _btImprimer }, PaieButton.PaieStyle.Classic);
			}
			if (typeFiche == TypeFiche.OKAnnuler)
			{
				AlignRight(base.PnActions, new PaieButton[2] { _btAnnuler, BtOK }, PaieButton.PaieStyle.Classic);
			}
		}
		((Control)(object)_btAnnuler).Visible = typeFiche == TypeFiche.EnregistrerAnnuler || typeFiche == TypeFiche.EnregistrerEnregistrerQuitterAnnuler || typeFiche == TypeFiche.OKAnnuler;
		((Control)(object)_btEnregistrerQuitter).Visible = typeFiche == TypeFiche.EnregistrerAnnuler || typeFiche == TypeFiche.EnregistrerEnregistrerQuitterAnnuler;
		((Control)(object)_btEnregistrer).Visible = typeFiche == TypeFiche.EnregistrerEnregistrerQuitterAnnuler;
		((Control)(object)_btFermer).Visible = typeFiche == TypeFiche.Fermer;
		((Control)(object)BtOK).Visible = typeFiche == TypeFiche.OKImprimer || typeFiche == TypeFiche.OKAnnuler;
		((Control)(object)_btImprimer).Visible = typeFiche == TypeFiche.OKImprimer;
		// Hooks the page renderer once, so every Print call goes through _printDocument_PrintPage.
		_printDocument.PrintPage += _printDocument_PrintPage;
	}

	/// <summary>
	/// Creates a button with no UI action, bound to the fiche's binding source, and adds it to the
	/// action panel at a fixed (10, 10). The caller must still place it, for example through
	/// AlignRight.
	/// </summary>
	public PaieButton GetNewFreeButton(string name, int tabIndex)
	{
		PaieButton paieButton = new PaieButton();
		paieButton.Action = UbiUIRulesHelper.UIAction.Aucune;
		paieButton.ActionBindingSource = BindingSource;
		((Control)paieButton).Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		paieButton.CustomStyle = PaieButton.PaieStyle.Classic;
		paieButton.DialogResult = DialogResult.None;
		paieButton.Location = new Point(10, 10);
		paieButton.Name = name;
		paieButton.Size = new Size(75, 23);
		paieButton.SkipAllowCloseControl = true;
		paieButton.TabIndex = tabIndex;
		paieButton.Text = name;
		((Control)(object)base.PnActions).Controls.Add((Control)(object)paieButton);
		return paieButton;
	}

	/// <summary>
	/// Returns null here; a derived fiche built with CustomBtn overrides it to supply the buttons
	/// to align.
	/// </summary>
	public virtual List<PaieButton> GetFreeButtons()
	{
		return null;
	}

	protected void SetBtEnregistrerQuitterText(string text)
	{
		((Control)(object)_btEnregistrerQuitter).Text = text;
	}

	/// <summary>
	/// Called after each BindingComplete of the binding source; it is empty here so derived fiches
	/// can fill it.
	/// </summary>
	internal virtual void BindFiche()
	{
	}

	private void BindingSource_BindingComplete(object sender, BindingCompleteEventArgs e)
	{
		BindFiche();
	}

	/// <summary>
	/// Expects buttonToRemove to be in liste exactly once, since the result has one slot fewer than
	/// the input: removing b from [a, b, c] gives [a, c]. A null or empty list gives an empty
	/// array.
	/// </summary>
	public static PaieButton[] RemoveButtonFromListe(PaieButton[] liste, PaieButton buttonToRemove)
	{
		if (liste != null && liste.Length != 0)
		{
			PaieButton[] nouvelleListe = new PaieButton[liste.Length - 1];
			int index = 0;
			for (int i = 0; i < liste.Length; i++)
			{
				PaieButton paieButton = liste[i];
				if (paieButton != buttonToRemove)
				{
					nouvelleListe[index] = paieButton;
					index++;
				}
			}
			return nouvelleListe;
		}
		return new PaieButton[0];
	}

	/// <summary>
	/// Lays buttons out left to right at the same width, with 5 pixels between them, and centres
	/// each vertically. A left of 10 and a width of 80 give lefts of 10, 95 and 180.
	/// </summary>
	public static void AlignLeft(PaiePanelNew container, PaieButton[] buttons, int left, int width)
	{
		int spacing = 5;
		int currentLeft = left;
		for (int i = 0; i < buttons.Length; i++)
		{
			PaieButton paieButton = buttons[i];
			((Control)(object)paieButton).Width = width;
			((Control)(object)paieButton).Left = currentLeft;
			currentLeft = currentLeft + width + spacing;
			((Control)(object)paieButton).Top = (container.Height - ((Control)(object)paieButton).Height) / 2;
			((Control)(object)paieButton).Anchor = (AnchorStyles.Top | AnchorStyles.Left);
		}
	}

	public static void AlignRight(PaiePanelNew container, PaieButton[] buttons, int width, int space, int rightPadding)
	{
		_alignRight(container, buttons, null, width, space, rightPadding);
	}

	public static void AlignRight(PaiePanelNew container, PaieButton[] buttons, PaieButton.PaieStyle style)
	{
		_alignRight(container, buttons, style, null, null, null);
	}

	public static void AlignLeft(PaiePanelNew container, PaieLabelNew label, int left, int top)
	{
		((Control)(object)label).Left = left;
		((Control)(object)label).Top = top;
		// A top of -1 centres the label vertically in the container instead.
		if (top == -1)
		{
			((Control)(object)label).Top = (container.Height - ((Control)(object)label).Height) / 2;
		}
		((Control)(object)label).Anchor = (AnchorStyles.Top | AnchorStyles.Left);
	}

	/// <summary>
	/// Works right to left. The first button's right edge sits padding pixels from the container's
	/// right edge, and each following button ends spacing pixels before the previous one's left.
	/// With a 674-wide panel, 75-wide buttons and the defaults of 10 and 5, the lefts are 589, then
	/// 509.
	/// </summary>
	private static void _alignRight(PaiePanelNew container, PaieButton[] buttons, PaieButton.PaieStyle? style, int? width, int? space, int? rightPadding)
	{
		int spacing = ((!space.HasValue) ? 5 : space.GetValueOrDefault());
		int padding = ((!rightPadding.HasValue) ? 10 : rightPadding.GetValueOrDefault());
		for (int i = 0; i < buttons.Length; i++)
		{
			PaieButton paieButton = buttons[i];
			// Style and width are applied only when given, so the style overload keeps each
			// button's current width.
			if (style.HasValue)
			{
				paieButton.CustomStyle = style.Value;
			}
			if (width.HasValue)
			{
				((Control)(object)paieButton).Width = width.Value;
			}
			if (i == 0)
			{
				((Control)(object)paieButton).Left = container.Width - ((Control)(object)paieButton).Width - padding;
			}
			else
			{
				((Control)(object)paieButton).Left = ((Control)(object)buttons[i - 1]).Left - ((Control)(object)paieButton).Width - spacing;
			}
			((Control)(object)paieButton).Top = (container.Height - ((Control)(object)paieButton).Height) / 2;
			((Control)(object)paieButton).Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		}
	}

	public static void SetTabWidth(PaieTextBox editbox, int tabWidth)
	{
		// EM_SETTABSTOPS measures in dialog units, a quarter of the average character width, so
		// multiplying by 4 sets a stop every tabWidth characters. A count of 1 makes that single
		// value the spacing for all stops.
		SendMessage(editbox.TextBox.Handle, EM_SETTABSTOPS, 1, new int[1] { tabWidth * 4 });
		editbox.Refresh();
	}

	public virtual string GetTextToPrint()
	{
		return null;
	}

	private void _btImprimer_Click(object sender, EventArgs e)
	{
		// Nothing is printed when the derived fiche returns null or empty text.
		strText = GetTextToPrint();
		if (!string.IsNullOrEmpty(strText))
		{
			_printDialog.Document = _printDocument;
			_printFont = new Font("Arial", 10f);
			if (_printDialog.ShowDialog() == DialogResult.OK)
			{
				// Restarting at line zero makes the first PrintPage begin at the top of the text.
				_printLineIndex = 0;
				_printDocument.Print();
			}
		}
	}

	private void _printDocument_PrintPage(object sender, PrintPageEventArgs ev)
	{
		float linesPerPage = 0f;
		float yPos = 0f;
		int lineCount = 0;
		float left = ev.MarginBounds.Left;
		float top = ev.MarginBounds.Top;
		string text = null;
		// Page capacity can be fractional: a 900-unit margin height with 15-unit lines gives 60
		// lines. A capacity of 61.5 prints 62 lines, since the loop continues while lineCount is
		// below it.
		linesPerPage = ev.MarginBounds.Height / _printFont.GetHeight(ev.Graphics);
		using StringReader stringReader = new StringReader(strText);
		// Each page reopens the text and skips the lines printed on earlier pages.
		for (int skipped = 0; skipped < _printLineIndex && stringReader.ReadLine() != null; skipped++)
		{
		}
		while (lineCount < linesPerPage && (text = stringReader.ReadLine()) != null)
		{
			yPos = top + lineCount * _printFont.GetHeight(ev.Graphics);
			ev.Graphics.DrawString(text, _printFont, Brushes.Black, left, yPos, new StringFormat());
			lineCount++;
		}
		_printLineIndex += lineCount;
		// Another page is requested only when the page filled up and lines remain. If the loop
		// stopped at the end of the text, text is null and printing stops.
		ev.HasMorePages = text != null && stringReader.Peek() != -1;
	}

	/// <summary>
	/// Both save buttons raise the same event with the clicked button as sender, so subscribers
	/// tell them apart by sender.
	/// </summary>
	private void _btEnregistrerQuitter_Click(object sender, EventArgs e)
	{
		if (this.SaveButtonClicked != null)
		{
			this.SaveButtonClicked(sender, e);
		}
	}

	private void _btEnregistrer_Click(object sender, EventArgs e)
	{
		if (this.SaveButtonClicked != null)
		{
			this.SaveButtonClicked(sender, e);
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

	/// <summary>
	/// Save-and-quit is the AcceptButton and cancel the CancelButton, so Enter and Escape click
	/// them. Every built-in button acts on BindingSource, whose BeginInit and EndInit bracket the
	/// setup.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.PnFicheContainer = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
		this.BindingSource = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
		this._btAnnuler = new AlteTra.Desktop.Forms.Tools.PaieButton();
		this._btEnregistrerQuitter = new AlteTra.Desktop.Forms.Tools.PaieButton();
		this._btFermer = new AlteTra.Desktop.Forms.Tools.PaieButton();
		this._btImprimer = new AlteTra.Desktop.Forms.Tools.PaieButton();
		this.BtOK = new AlteTra.Desktop.Forms.Tools.PaieButton();
		this._printDialog = new System.Windows.Forms.PrintDialog();
		this._printDocument = new System.Drawing.Printing.PrintDocument();
		this._btEnregistrer = new AlteTra.Desktop.Forms.Tools.PaieButton();
		PnContenu.SuspendLayout();
		PnActions.SuspendLayout();
		((ISupportInitialize)this.BindingSource).BeginInit();
		base.SuspendLayout();
		PnContenu.Controls.Add((Control)(object)this.PnFicheContainer);
		PnActions.Controls.Add((Control)(object)this._btEnregistrer);
		PnActions.Controls.Add((Control)(object)this.BtOK);
		PnActions.Controls.Add((Control)(object)this._btImprimer);
		PnActions.Controls.Add((Control)(object)this._btFermer);
		PnActions.Controls.Add((Control)(object)this._btAnnuler);
		PnActions.Controls.Add((Control)(object)this._btEnregistrerQuitter);
		((Control)(object)this.PnFicheContainer).Dock = System.Windows.Forms.DockStyle.Fill;
		((Control)(object)this.PnFicheContainer).Location = new System.Drawing.Point(0, 0);
		((Control)(object)this.PnFicheContainer).Name = "PnFicheContainer";
		((Control)(object)this.PnFicheContainer).Size = new System.Drawing.Size(674, 179);
		this.PnFicheContainer.TabIndex = 0;
		this.BindingSource.AllowNew = true;
		this.BindingSource.DataSourceProfile = Valdera.Winforms.Binding.UbiBindingSource.DataSourceProfileEnum.ViewPropertiesNotTracked;
		this.BindingSource.DataSourceType = null;
		this.BindingSource.ParentContainer = this;
		this.BindingSource.BindingComplete += new System.Windows.Forms.BindingCompleteEventHandler(this.BindingSource_BindingComplete);
		this._btAnnuler.Action = AlteTra.Winforms.Controls.UbiUIRulesHelper.UIAction.Fermer;
		this._btAnnuler.ActionBindingSource = this.BindingSource;
		((Control)this._btAnnuler).Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this._btAnnuler.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Classic;
		this._btAnnuler.DialogResult = DialogResult.Cancel;
		_btAnnuler.Location = new System.Drawing.Point(555, 15);
		_btAnnuler.Name = "_btAnnuler";
		_btAnnuler.Size = new System.Drawing.Size(75, 23);
		this._btAnnuler.SkipAllowCloseControl = true;
		_btAnnuler.TabIndex = 3;
		_btAnnuler.Text = "_btAnnuler";
		this._btEnregistrerQuitter.Action = AlteTra.Winforms.Controls.UbiUIRulesHelper.UIAction.Enregistrer;
		this._btEnregistrerQuitter.ActionBindingSource = this.BindingSource;
		((Control)this._btEnregistrerQuitter).Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this._btEnregistrerQuitter.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Classic;
		_btEnregistrerQuitter.Location = new System.Drawing.Point(474, 15);
		_btEnregistrerQuitter.Name = "_btEnregistrerQuitter";
		_btEnregistrerQuitter.Size = new System.Drawing.Size(75, 23);
		_btEnregistrerQuitter.TabIndex = 2;
		_btEnregistrerQuitter.Text = "_btEnregistrerQuitter";
		_btEnregistrerQuitter.Click += new System.EventHandler(this._btEnregistrerQuitter_Click);
		this._btFermer.Action = AlteTra.Winforms.Controls.UbiUIRulesHelper.UIAction.Retour;
		this._btFermer.ActionBindingSource = this.BindingSource;
		this._btFermer.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Classic;
		_btFermer.Location = new System.Drawing.Point(393, 15);
		_btFermer.Name = "_btFermer";
		_btFermer.Size = new System.Drawing.Size(75, 23);
		_btFermer.TabIndex = 4;
		_btFermer.Text = "_btFermer";
		this._btImprimer.ActionBindingSource = this.BindingSource;
		this._btImprimer.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Classic;
		this._btImprimer.EnabledByBindingSource = false;
		_btImprimer.Location = new System.Drawing.Point(300, 14);
		_btImprimer.Name = "_btImprimer";
		_btImprimer.Size = new System.Drawing.Size(75, 23);
		_btImprimer.TabIndex = 5;
		_btImprimer.Text = "Imprimer";
		_btImprimer.Click += new System.EventHandler(this._btImprimer_Click);
		this.BtOK.Action = AlteTra.Winforms.Controls.UbiUIRulesHelper.UIAction.OK;
		this.BtOK.ActionBindingSource = this.BindingSource;
		this.BtOK.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Classic;
		BtOK.Location = new System.Drawing.Point(219, 14);
		BtOK.Name = "BtOK";
		BtOK.Size = new System.Drawing.Size(75, 23);
		BtOK.TabIndex = 6;
		BtOK.Text = "_btOK";
		this._printDialog.UseEXDialog = true;
		this._btEnregistrer.Action = AlteTra.Winforms.Controls.UbiUIRulesHelper.UIAction.Suivant;
		this._btEnregistrer.ActionBindingSource = this.BindingSource;
		_btEnregistrer.Location = new System.Drawing.Point(123, 15);
		_btEnregistrer.Name = "_btEnregistrer";
		_btEnregistrer.Size = new System.Drawing.Size(75, 23);
		_btEnregistrer.TabIndex = 7;
		_btEnregistrer.Text = "_btEnregistrer";
		_btEnregistrer.Click += new System.EventHandler(this._btEnregistrer_Click);
		base.AcceptButton = this._btEnregistrerQuitter;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.CancelButton = this._btAnnuler;
		base.ClientSize = new System.Drawing.Size(674, 289);
		base.Name = "PaieFiche";
		this.Text = "PaieFiche";
		PnContenu.ResumeLayout(false);
		PnActions.ResumeLayout(false);
		((ISupportInitialize)this.BindingSource).EndInit();
		base.ResumeLayout(false);
	}
}
