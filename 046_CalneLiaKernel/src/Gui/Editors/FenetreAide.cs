/*
 * A help and message window keeps its text in a write-stream buffer and shows a copy in the rich
 * text box of a messages form. MajAide_depuis_ and MajMessage_depuis_ replace the buffer only when
 * this instance is the registered global help or message window, then copy it into the box. Show_,
 * Tab and Cr append to the buffer and the box together, while UpdView overwrites the box with the
 * buffer. Initialize creates the buffer, so text methods need it to have run first.
 */
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Gui.Forms;
using System;
using System.Windows.Forms;
using System.Drawing;

#nullable disable
namespace CalneLia.Kernel.Gui.Editors;

public sealed class FenetreAide : EditeurGOO, IFenetreAide
{
  /// <summary>
  /// Source text; the rich text box holds a copy that UpdView refreshes or that the append methods
  /// extend directly.
  /// </summary>
  private CoalaWriteStream aide;
  private string label;
  /// <summary>
  /// Menu titles (1, 3) paired with menu names (2, 4) by McMenu; pair 1/2 serves the
  /// server-messages label, pair 3/4 every other label.
  /// </summary>
  private static readonly CoalaCollection Litteral_McMenu_1;
  private static readonly CoalaCollection Litteral_McMenu_2;
  private static readonly CoalaCollection Litteral_McMenu_3;
  private static readonly CoalaCollection Litteral_McMenu_4;
  /// <summary>
  /// Update selectors reported as handled, matching MajAide_depuis_ and MajMessage_depuis_.
  /// </summary>
  private static readonly CoalaCollection Litteral_HandledUpd_1;
  public static FenetreAideClass fenetreAideClass;

  /// <summary>
  /// Explicit cast, so it throws InvalidCastException if Window is not the MessagesForm created by
  /// CreateTopView.
  /// </summary>
  public MessagesForm MessagesForm => (MessagesForm) this.Window;

  public WRichText RichTextBox => this.MessagesForm.RichTextBox;

  public override string Label
  {
    set => this.label = value;
  }

  public override void CloseNotifyFrom_(object aController)
  {
    // Both checks run because one instance can hold both global roles; clearing them stops updates
    // from reaching a closed window.
    if (this == EditeurGlobalContext.Aide)
      EditeurGlobalContext.Aide = null;
    if (this == EditeurGlobalContext.FenetreMessage)
      EditeurGlobalContext.FenetreMessage = null;
    base.CloseNotifyFrom_(aController);
  }

  public override void DataBaseAction()
  {
  }

  public override string IniString() => nameof (FenetreAide);

  public override void InitSubViews()
  {
    base.InitSubViews();
    this.InitTextView();
  }

  public override void InitWidgets() => base.InitWidgets();

  public override void CreateTopView() => this.Window = new CalneLia.Kernel.Gui.Forms.MessagesForm();

  public override CoalaAssociation McMenu()
  {
    CoalaCollection aList;
    CoalaCollection bList;
    // Exact string match: "Messages du serveur" gets Fichier, Traitement and Aide, while any other
    // label, including the default "Aide", gets only Fichier and Aide.
    if (this.label == "Messages du serveur")
    {
      aList = FenetreAide.Litteral_McMenu_1;
      bList = FenetreAide.Litteral_McMenu_2;
    }
    else
    {
      aList = FenetreAide.Litteral_McMenu_3;
      bList = FenetreAide.Litteral_McMenu_4;
    }
    return MakeAssociation_value_(aList, bList);
  }

  public override object ObjetEdite() => label;

  /// <summary>
  /// With label "Aide" the title reads product name, " - ", "Aide".
  /// </summary>
  public override void TopViewLabelOn_(CoalaWriteStream s)
  {
    s.NextPutAll_(EditeurGOO.editeurGOOClass._NomProduit());
    s.NextPutAll_(" - ");
    s.NextPutAll_(this.label);
  }

  public override Point TopViewSize() => new Point(520, 320);

  public override CoalaCollection HandledUpd() => FenetreAide.Litteral_HandledUpd_1;

  public void MajAide_depuis_(string str, Editor ed)
  {
    if (this != EditeurGlobalContext.Aide)
      return;
    // Compared before Reset empties the buffer, so the window comes to the front only when the
    // text actually changes.
    if (this.aide.Contents() != str)
      this.AvantPlan();
    this.aide.Reset();
    // A null string leaves the buffer empty.
    if (str != null)
      this.aide.NextPutAll_(str);
    this.UpdView();
  }

  public void MajMessage_depuis_(string str, Editor ed)
  {
    if (this != EditeurGlobalContext.FenetreMessage)
      return;
    this.aide.Reset();
    this.aide.NextPutAll_(str);
    this.UpdView();
  }

  public string AideGetText() => this.aide.Contents();

  /// <summary>
  /// Does not touch the rich text box; UpdView is needed to show the new text.
  /// </summary>
  public void AideSetText_(string txt)
  {
    this.aide.Reset();
    this.aide.NextPutAll_(txt);
  }

  public void CopySelection() => this.RichTextBox.Copy();

  /// <summary>
  /// Clears the buffer and the box separately, so they match without calling UpdView.
  /// </summary>
  public void EffacerContenu()
  {
    this.aide.Reset();
    this.RichTextBox.Text = string.Empty;
  }

  public void UpdView() => this.RichTextBox.Text = this.AideGetText();

  public override void Initialize()
  {
    base.Initialize();
    this.aide = CoalaString.WriteStreamOn(string.Empty);
    // Default label, which selects the two-menu set in McMenu.
    this.label = "Aide";
  }

  public void Clear()
  {
    this.aide.Reset();
    this.UpdView();
    this.RichTextBox.Refresh();
  }

  /// <summary>
  /// Appends to both so they stay in step without a full UpdView.
  /// </summary>
  public void Cr()
  {
    this.aide.Cr();
    this.RichTextBox.AppendText("\r");
    this.RichTextBox.Refresh();
  }

  public void Reset()
  {
    this.aide.Reset();
    this.UpdView();
    this.RichTextBox.Refresh();
  }

  /// <summary>
  /// Unlike MajAide_depuis_, this neither checks the global registration nor brings the window
  /// forward.
  /// </summary>
  public void Show_(string str)
  {
    this.aide.NextPutAll_(str);
    this.RichTextBox.AppendText(str);
    this.RichTextBox.Refresh();
  }

  public void Tab()
  {
    this.aide.Tab();
    this.RichTextBox.AppendText("\t");
    this.RichTextBox.Refresh();
  }

  public void InitTextView()
  {
    // Runs after base.InitSubViews, so the form and its context menu already exist.
    this.RichTextBox.Text = this.AideGetText();
    WContextMenu textBoxContextMenu = this.MessagesForm.RichTextBoxContextMenu;
    textBoxContextMenu.AddMenuItem("Copier").Click += (s, e) => this.CopySelection();
    textBoxContextMenu.AddSeparator();
    textBoxContextMenu.AddMenuItem("Effacer").Click += (s, e) => this.EffacerContenu();
  }

  static FenetreAide()
  {
    FenetreAide.fenetreAideClass = new FenetreAideClass();
    CoalaCollection coalaCollection1 = new CoalaCollection();
    coalaCollection1.Add("Fichier");
    coalaCollection1.Add("Traitement");
    coalaCollection1.Add("Aide");
    FenetreAide.Litteral_McMenu_1 = coalaCollection1;
    CoalaCollection coalaCollection2 = new CoalaCollection();
    coalaCollection2.Add("menuFichier");
    coalaCollection2.Add("menuTraitements");
    coalaCollection2.Add("menuHelp");
    FenetreAide.Litteral_McMenu_2 = coalaCollection2;
    CoalaCollection coalaCollection3 = new CoalaCollection();
    coalaCollection3.Add("Fichier");
    coalaCollection3.Add("Aide");
    FenetreAide.Litteral_McMenu_3 = coalaCollection3;
    CoalaCollection coalaCollection4 = new CoalaCollection();
    coalaCollection4.Add("menuFichier");
    coalaCollection4.Add("menuHelp");
    FenetreAide.Litteral_McMenu_4 = coalaCollection4;
    CoalaCollection coalaCollection5 = new CoalaCollection();
    coalaCollection5.Add("majAide:depuis:");
    coalaCollection5.Add("majMessage:depuis:");
    FenetreAide.Litteral_HandledUpd_1 = coalaCollection5;
  }

  public override CoalaClass ThisClass => fenetreAideClass;
}
