/*
 * Lists the backup files of the current company's database in a dialog and restores the one the
 * user picks. When the form is shown, each backup name from
 * AdministrationManager.GetListeSauvegardes is parsed into a date and a time column, and the row
 * keeps the full name in its Tag. The Restaurer button, Enter or a double-click takes the selected
 * Tag, asks for confirmation, calls RestaurationBaseDonnees and records success in
 * RestaurationBaseOk, which the opener can read after the dialog closes. One error is shown in a
 * message box, and several are shown in an ErrorContainerBox.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using AlteTra.Velnefen.Main;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Main;
using AlteTra.Orchestra.Model.Main;
using AlteTra.Winforms.Controls;
using Valdera.Kernel.Core;

namespace AlteTra.Desktop.Forms.MySQL.Pages
{
  internal class RestaurationBase : BaseForm
  {
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Single-select, full-row list: each item's text is the date, its one subitem is the time, and
    /// its Tag is the backup name exactly as the administration manager returned it.
    /// </summary>
    private ListView listViewSauvegardes;
    private ColumnHeader columnHeaderDate;
    private ColumnHeader columnHeaderHeure;
    private Button buttonOk;
    private Button buttonAnnuler;

    #region constructors

    public RestaurationBase()
    {
      this.InitializeComponent();
      this.RestaurationBaseOk = false;
      // The current company's backups, as the backup window takes the current company (its openers set no other).
      this.PaieMainManager = (PaieMainManagerObject)PaieDesktopManager.CurrentPaieMainManager;
    }

    #endregion constructors

    #region public properties

    /// <summary>
    /// Set true only by a confirmed restore that ends with an empty error container; declining the
    /// confirmation leaves it unchanged.
    /// </summary>
    public bool RestaurationBaseOk { get; set; }
    /// <summary>
    /// Its PaieOrchestraBaseSociete is the database both listed and restored; a caller replacing it
    /// must do so before the form is shown, since the list loads in the Shown handler.
    /// </summary>
    public PaieMainManagerObject PaieMainManager { get; set; }


    public IPaieOrchestraMainManager CurrentOrchestraMainManager
    {
      get
      {
        return PaieDesktopManager.CurrentOrchestraMainManager;
      }
    } 

    #endregion public properties

    #region protected methods

    /// <summary>
    /// With no manager or no company base nothing is loaded and the list stays empty; any listing
    /// error means no row is added.
    /// </summary>
    private void _chargeListeSauvegardeDossierEnCours()
    {
      if (this.PaieMainManager != null && this.PaieMainManager.PaieOrchestraBaseSociete != null)
      {
        UbiErrorContainer errorContainer = new UbiErrorContainer();
        List<string> listeSauvegarde = this.CurrentOrchestraMainManager.AdministrationManager.GetListeSauvegardes(this.PaieMainManager.PaieOrchestraBaseSociete, ref errorContainer);

        if (errorContainer.ErrorCount == 0)
        {
          if (this.PaieMainManager != null)
          {
            foreach (var nom in listeSauvegarde)
            {
              try // si le nom du fichier n'est pas "normal" il ne faut pas  le rajouter la liste
              {
                string nomFichier = Path.GetFileNameWithoutExtension(nom);
                // A name with no '-' makes IndexOf return -1 and Substring(0, -1) throw, and a
                // name too short for the 10- or 6-character segments throws too, so the empty
                // catch drops only that entry.
                string tmpNomBase = nomFichier.Substring(0, nomFichier.IndexOf("-"));
                
                string date = nomFichier.Substring(nomFichier.IndexOf("-") + 1, 10);
                date = date.Replace("-", "/");
                // The time is the 6 characters after the last dash: "143052" becomes "14:3052"
                // after Insert(2, ":") and "14:30" after keeping 5 characters, so seconds are not
                // shown.
                string heure = nomFichier.Substring(nomFichier.LastIndexOf("-") + 1, 6);
                
                heure = heure.Insert(2, ":");
                heure = heure.Substring(0, 5);

                ListViewItem item = new ListViewItem(date);
                item.SubItems.Add(heure);
                this.listViewSauvegardes.Items.Add(item);
                // The Tag keeps the unparsed name, which buttonOk_Click passes to the restore
                // call.
                item.Tag = nom;
              }
              catch
              {

              }
            }
          }
        }
        else if (errorContainer.ErrorCount > 0)
        {
          if (errorContainer.ErrorCount == 1)
          {
            PaieMessageBoxHelper.PaieMessageBoxAttention(null, ((UbiError)errorContainer.Errors[0]).Message);
          }
          else
          {
            ErrorContainerBox errorBox = new ErrorContainerBox();
            errorBox.ErrorContainer = errorContainer;
            errorBox.ShowDialog(this);
          }
        }
      }
    }

    #endregion protected methods

    #region event handlers

    private void RestaurationBase_Shown(object sender, EventArgs e)
    {
      this._chargeListeSauvegardeDossierEnCours();

      // Focusing the list and preselecting its first row lets Enter, through AcceptButton, act
      // without a click.
      this.listViewSauvegardes.Select();
      if (this.listViewSauvegardes.Items.Count > 0)
      {
        this.listViewSauvegardes.Items[0].Selected = true;
      }
    }

    private void _restaurationFichier(string nomFichier, string date, string heure)
    {
      // Only OK runs the restore and sets RestaurationBaseOk; Cancel returns with nothing changed.
      if (PaieMessageBoxHelper.PaieMessageBoxOkCancel(null, "Confirmez-vous la restauration de la sauvegarde du " + date + " à " + heure + " ?", "Restauration") == DialogResult.OK)
      {
        // On restaure le fichier
        UbiErrorContainer errorContainer = new UbiErrorContainer();

        // On positionne le curseur sur le sablier
        Cursor oldCursor = Cursor.Current;
        Cursor.Current = Cursors.WaitCursor;

        this.CurrentOrchestraMainManager.AdministrationManager.RestaurationBaseDonnees(this.PaieMainManager.PaieOrchestraBaseSociete, nomFichier, null, ref errorContainer);

        // On remet le curseur en mode normal
        Cursor.Current = oldCursor;

        this.RestaurationBaseOk = errorContainer.ErrorCount == 0;

        if (errorContainer.ErrorCount > 0)
        {
          if (errorContainer.ErrorCount == 1)
          {
            PaieMessageBoxHelper.PaieMessageBoxErreur(null, ((UbiError)errorContainer.Errors[0]).Message);
          }
          else
          {
            ErrorContainerBox errorBox = new ErrorContainerBox();
            errorBox.ErrorContainer = errorContainer;
            errorBox.ShowDialog(this);
          }
        }
      }
    }

    /// <summary>
    /// Repeats the list's parsing to build the confirmation text; every Tag in the list already
    /// went through these steps without an exception while loading.
    /// </summary>
    private void _extraitDateHeure(string nomFichier, ref string date, ref string heure)
    {
      nomFichier = Path.GetFileNameWithoutExtension(nomFichier);
      date = nomFichier.Substring(nomFichier.IndexOf("-") + 1, 10);
      date = date.Replace("-", "/");
      heure = nomFichier.Substring(nomFichier.LastIndexOf("-") + 1, 6);
      heure = heure.Insert(2, ":");
      heure = heure.Substring(0, 5);
    }

    /// <summary>
    /// Exceptions from the restore are shown in a message box, and the dialog closes in every case,
    /// even with no row selected.
    /// </summary>
    private void buttonOk_Click(object sender, EventArgs e)
    {
      if (this.listViewSauvegardes.SelectedItems.Count > 0)
      {
        string date = string.Empty;
        string heure = string.Empty;
        this._extraitDateHeure(this.listViewSauvegardes.SelectedItems[0].Tag as string, ref date, ref heure);
        try
        {
          this._restaurationFichier(this.listViewSauvegardes.SelectedItems[0].Tag as string, date, heure);
        }
        catch (Exception ex)
        {
          PaieMessageBoxHelper.PaieMessageBoxErreur(null, "Problème lors de la restauration : " + ex.Message);
        }
      }

      this.Close();
    }

    private void listViewSauvegardes_DoubleClick(object sender, EventArgs e)
    {
      this.buttonOk_Click(sender, e);
    }

    #endregion event handlers

    #region Designer generated code

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Besides layout, wires Shown to loading, double-click and AcceptButton to the restore path,
    /// and CancelButton to Annuler, whose DialogResult.Cancel closes without restoring.
    /// </summary>
    private void InitializeComponent()
    {
      this.listViewSauvegardes = new System.Windows.Forms.ListView();
      this.columnHeaderDate = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderHeure = new System.Windows.Forms.ColumnHeader();
      this.buttonOk = new System.Windows.Forms.Button();
      this.buttonAnnuler = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // listViewSauvegardes
      // 
      this.listViewSauvegardes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnHeaderDate,
        this.columnHeaderHeure});
      this.listViewSauvegardes.FullRowSelect = true;
      this.listViewSauvegardes.Location = new System.Drawing.Point(9, 8);
      this.listViewSauvegardes.MultiSelect = false;
      this.listViewSauvegardes.Name = "listViewSauvegardes";
      this.listViewSauvegardes.Size = new System.Drawing.Size(205, 229);
      this.listViewSauvegardes.TabIndex = 0;
      this.listViewSauvegardes.UseCompatibleStateImageBehavior = false;
      this.listViewSauvegardes.View = System.Windows.Forms.View.Details;
      this.listViewSauvegardes.DoubleClick += new System.EventHandler(this.listViewSauvegardes_DoubleClick);
      // 
      // columnHeaderDate
      // 
      this.columnHeaderDate.Text = "Date";
      this.columnHeaderDate.Width = 100;
      // 
      // columnHeaderHeure
      // 
      this.columnHeaderHeure.Text = "Heure";
      this.columnHeaderHeure.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.columnHeaderHeure.Width = 95;
      // 
      // buttonOk
      // 
      this.buttonOk.Location = new System.Drawing.Point(26, 247);
      this.buttonOk.Name = "buttonOk";
      this.buttonOk.Size = new System.Drawing.Size(75, 23);
      this.buttonOk.TabIndex = 1;
      this.buttonOk.Text = "Restaurer";
      this.buttonOk.UseVisualStyleBackColor = true;
      this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
      // 
      // buttonAnnuler
      // 
      this.buttonAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonAnnuler.Location = new System.Drawing.Point(116, 247);
      this.buttonAnnuler.Name = "buttonAnnuler";
      this.buttonAnnuler.Size = new System.Drawing.Size(75, 23);
      this.buttonAnnuler.TabIndex = 2;
      this.buttonAnnuler.Text = "Annuler";
      this.buttonAnnuler.UseVisualStyleBackColor = true;
      // 
      // RestaurationBase
      // 
      this.AcceptButton = this.buttonOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonAnnuler;
      this.ClientSize = new System.Drawing.Size(224, 281);
      this.Controls.Add(this.buttonAnnuler);
      this.Controls.Add(this.buttonOk);
      this.Controls.Add(this.listViewSauvegardes);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "RestaurationBase";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Restauration des sauvegardes";
      this.Shown += new System.EventHandler(this.RestaurationBase_Shown);
      this.ResumeLayout(false);
    }

    #endregion Designer generated code

  }
}
