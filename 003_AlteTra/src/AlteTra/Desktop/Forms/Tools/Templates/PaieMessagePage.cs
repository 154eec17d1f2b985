/*
 * Modal message dialog: the static Show overloads build a PaieMessagePage, show it with
 * ShowDialog, dispose it and return the DialogResult. A message beginning with an RTF header goes
 * into a read-only RichTextBox whose links open on click; any other text, null included, goes into
 * the plain memo box with tab width 4.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.Tools.Templates
{
  internal partial class PaieMessagePage : PaieFicheModale
  {
    private PaieMessagePage()
      : this(null, null, null, PaieFiche.TypeFiche.Fermer, null)
    {
    }

    private PaieMessagePage(string titre, string message, int? hauteur, PaieFiche.TypeFiche typeFiche, PaieForm owner)
      : base(typeFiche, owner)
    {
      InitializeComponent();
      Titre = titre;
      Title = string.Empty;
      // A null height keeps the designer's size.
      if (hauteur != null)
      {
        Height = (int)hauteur;
      }

      // Only text literally starting with {\rtf is treated as RTF; null or empty text takes the
      // plain branch.
      if (!string.IsNullOrEmpty(message) && message.StartsWith(@"{\rtf"))
      {
        _tbMessage.Visible = false;
        rtbMessage.Visible = true;
        rtbMessage.ReadOnly = true;
        rtbMessage.Rtf = message;
      }
      else
      {
        _tbMessage.Visible = true;
        _tbMessage.Text = message;
        SetTabWidth(_tbMessage, 4);
        rtbMessage.Visible = false;
      }
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // Focuses OK when the form type shows it, so Enter closes the dialog at once.
      if (BtOK.Visible)
      {
        BtOK.Select();
      }
    }

    /// <summary>
    /// Show une fenpetite fenêtre controlée qui affiche le msg tel quel avec un menu "OK" 
    /// </summary>
    public static DialogResult Show(string titre, string message, PaieForm owner)
    {
      return Show(titre, message, null, PaieFiche.TypeFiche.Fermer, owner);
    }

    /// <summary>
    /// Show une fenpetite fenêtre controlée qui affiche le msg tel quel avec un menu "OK" 
    /// </summary>
    public static DialogResult Show(string titre, string message, int? hauteur, PaieFiche.TypeFiche typeFiche, PaieForm owner)
    {
      using (PaieMessagePage fiche = new PaieMessagePage(titre, message, hauteur, typeFiche, owner))
      {
        return fiche.ShowDialog();
      }
    }

    #region Gestion d'events

    private void rtbMessage_LinkClicked(object sender, LinkClickedEventArgs e)
    {
      // The link text is handed to Process.Start, which opens it with the shell's default handler.
      Process.Start(e.LinkText);
    }

    #endregion
  }
}
