/*
 * Imports a semicolon-separated CSV file into the payroll setup, creating links between collective
 * agreements (convention), conventional statuses (statut) and pay items (rubrique) with their
 * rates, or deleting statut–pay item links. btImport_Click reads the first line as headers and
 * then passes each following line, split into cells, with those headers to the handler of the
 * checked radio button. Each handler takes its values by header name, looks the entities up by SK,
 * and creates the missing link or counts the row as an update, raising the insert, update or
 * delete counter passed by ref. All changes are made inside one UbiTransactionScope committed
 * after the last line, and the commit errors or the three counters are written to the text box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using AlteTra.Velnefen.Main;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.HelperSystem.Desktop;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Desktop.Forms.Outils.Pages
{
  internal class ImportBrut : PaieForm
  {
    private PaieButton btImport;
    /// <summary>
    /// Multiline box that receives the import report.
    /// </summary>
    private PaieTextBox paieTextBox1;
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// The five radio buttons are direct children of the form, so they form one group in which at
    /// most one is checked; none is checked when the form opens, and an import with none checked
    /// reads and commits the file with all counters at zero.
    /// </summary>
    private RadioButton _rbElementConventionRubrique;
    private RadioButton _rbElementsStatutRubrique;
    private RadioButton _rbAssociationsConventionStatut;
    private RadioButton _rbAssociationsStatutRubrique;
    private Label lbAjout;
    private Label lbSuppression;
    /// <summary>
    /// Checking it runs _removeAffectationStatutRubrique; it is the only choice placed under the
    /// Suppression label.
    /// </summary>
    private RadioButton rbSupAssoConventionStatut;

    private ImportBrut() : this(null)
    {
    }

    public ImportBrut(PaieForm owner) : base(owner)
    {
      this.InitializeComponent();
    }

    #region Fonctions d'ajout

    /// <summary>
    /// Sets statut-level rates on a pay item from the columns STATUT, RUBNPE, PARTPAT, PARTSAL and
    /// TXPERSO; a row applies only when TXPERSO holds exactly "X", otherwise it is ignored and
    /// counted nowhere.
    /// </summary>
    private void _addElementStatutRubrique(string[] entetes, string[] donnees, ref int nbInsert,
      ref int nbUpdate)

    {
      string codeStatut = null;
      string codeRubrique = null;
      string tauxPatronal = null;
      string tauxSalarial = null;
      bool tauxPerso = false;

      // Cells match headers by position, as in every handler here: empty cells and cells beyond
      // the header count are skipped, and a repeated header keeps its last non-empty value.
      for (int i = 0; i < donnees.Length; i++)
      {
        if (i < entetes.Length && !string.IsNullOrEmpty(donnees[i]))
        {
          switch (entetes[i])
          {
            case "STATUT":
              codeStatut = donnees[i];
              break;
            case "RUBNPE":
              codeRubrique = donnees[i];
              break;
            case "PARTPAT":
              tauxPatronal = donnees[i];
              break;
            case "PARTSAL":
              tauxSalarial = donnees[i];
              break;
            case "TXPERSO":
              tauxPerso = donnees[i] == "X";
              break;
          }
        }
      }

      if (tauxPerso)
      {
        IRubrique rubrique = CurrentPaieMainManager.PlanPaieManager.GetRubriqueBySK(codeRubrique);
        if (rubrique != null)
        {
          IStatutConventionnel statut = CurrentPaieMainManager.InfosGlobalesManager
            .GetStatutConventionnelBySK(codeStatut);
          if (statut != null)
          {
            IStatutConventionnelProfil profil = statut.StatutConventionnelProfil;
            // The element is found on the pay item by the statut profile's id; when missing, it is
            // created and tied to that profile and pay item, otherwise the row counts as an
            // update.
            IElementProfilRub elementProfilRub =
              rubrique.GetFromElementsProfilRub(profil.InstanceId);
            if (elementProfilRub == null)
            {
              elementProfilRub = CurrentPaieMainManager.PlanPaieManager.CreateElementProfilRub();
              elementProfilRub.IdProfil = profil.InstanceId;
              elementProfilRub.TypeProfil = profil.TypeProfil;
              elementProfilRub.IdRubrique = rubrique.InstanceId;
              nbInsert++;
            }
            else
            {
              nbUpdate++;
            }

            // An empty rate cell leaves its variable null, so the existing rate is kept: a row
            // with an empty PARTPAT and a PARTSAL of 2,5 sets only TauxSalarial, to the text
            // "2,5".
            if (tauxPatronal != null)
            {
              elementProfilRub.TauxPatronal = tauxPatronal;
            }

            if (tauxSalarial != null)
            {
              elementProfilRub.TauxSalarial = tauxSalarial;
            }
          }
        }
      }
    }

    /// <summary>
    /// Links a statut's profile to a pay item from STATUT and RUBNPE; an unknown code on either
    /// side skips the row, and an existing link is left as it is but counted as an update.
    /// </summary>
    private void _addAffectationStatutRubrique(string[] entetes, string[] donnees, ref int nbInsert,
      ref int nbUpdate)

    {
      string codeStatut = null;
      string codeRubrique = null;

      for (int i = 0; i < donnees.Length; i++)
      {
        if (i < entetes.Length && !string.IsNullOrEmpty(donnees[i]))
        {
          switch (entetes[i])
          {
            case "STATUT":
              codeStatut = donnees[i];
              break;
            case "RUBNPE":
              codeRubrique = donnees[i];
              break;
          }
        }
      }

      IRubrique rubrique = CurrentPaieMainManager.PlanPaieManager.GetRubriqueBySK(codeRubrique);
      if (rubrique != null)
      {
        IStatutConventionnel statut = CurrentPaieMainManager.InfosGlobalesManager
          .GetStatutConventionnelBySK(codeStatut);
        if (statut != null)
        {
          IStatutConventionnelProfil profil = statut.StatutConventionnelProfil;
          IAssociationProfilRub associationProfilRub =
            rubrique.GetFromAssociationsProfilRub(statut.StatutConventionnelProfil.InstanceId);
          if (associationProfilRub == null)
          {
            associationProfilRub =
              CurrentPaieMainManager.PlanPaieManager.CreateAssociationProfilRub();
            associationProfilRub.IdProfil = profil.InstanceId;
            associationProfilRub.TypeProfil = profil.TypeProfil;
            associationProfilRub.IdRubrique = rubrique.InstanceId;
            nbInsert++;
          }
          else
          {
            nbUpdate++;
          }
        }
      }
    }

    /// <summary>
    /// Same create-or-update as the statut version, but keyed on the convention's profile, with the
    /// columns CODEPROFIL (the convention code), CODERUB, TAUXPAT and TAUXSAL, and no TXPERSO
    /// filter.
    /// </summary>
    private void _addElementConventionRubrique(string[] entetes, string[] donnees,
      ref int nbInsert, ref int nbUpdate)

    {
      string codeConvention = null;
      string codeRubrique = null;
      string tauxPatronal = null;
      string tauxSalarial = null;

      for (int i = 0; i < donnees.Length; i++)
      {
        if (i < entetes.Length && !string.IsNullOrEmpty(donnees[i]))
        {
          switch (entetes[i])
          {
            case "CODEPROFIL":
              codeConvention = donnees[i];
              break;
            case "CODERUB":
              codeRubrique = donnees[i];
              break;
            case "TAUXPAT":
              tauxPatronal = donnees[i];
              break;
            case "TAUXSAL":
              tauxSalarial = donnees[i];
              break;
          }
        }
      }

      IRubrique rubrique = CurrentPaieMainManager.PlanPaieManager.GetRubriqueBySK(codeRubrique);
      if (rubrique != null)
      {
        IConventionCollective convention =
          CurrentPaieMainManager.InfosGlobalesManager.GetConventionCollectiveBySK(codeConvention);
        if (convention != null)
        {
          IConventionCollectiveProfil profil = convention.ConventionCollectiveProfil;
          IElementProfilRub elementProfilRub =
            rubrique.GetFromElementsProfilRub(convention.ConventionCollectiveProfil.InstanceId);
          if (elementProfilRub == null)
          {
            elementProfilRub = CurrentPaieMainManager.PlanPaieManager.CreateElementProfilRub();
            elementProfilRub.IdProfil = profil.InstanceId;
            elementProfilRub.TypeProfil = profil.TypeProfil;
            elementProfilRub.IdRubrique = rubrique.InstanceId;
            nbInsert++;
          }
          else
          {
            nbUpdate++;
          }

          if (tauxPatronal != null)
          {
            elementProfilRub.TauxPatronal = tauxPatronal;
          }

          if (tauxSalarial != null)
          {
            elementProfilRub.TauxSalarial = tauxSalarial;
          }
        }
      }
    }

    /// <summary>
    /// Links a statut to a convention from the columns CodeStatut and ConventionAssociee; the
    /// string switch matches case-sensitively, so these headers must appear exactly so, and an
    /// existing link only raises nbUpdate.
    /// </summary>
    private void _addAffectationConventionStatut(string[] entetes, string[] donnees,
      ref int nbInsert, ref int nbUpdate)

    {
      string codeStatut = null;
      string codeConvention = null;
      for (int i = 0; i < donnees.Length; i++)
      {
        if (i < entetes.Length && !string.IsNullOrEmpty(donnees[i]))
        {
          switch (entetes[i])
          {
            case "CodeStatut":
              codeStatut = donnees[i];
              break;
            case "ConventionAssociee":
              codeConvention = donnees[i];
              break;
          }
        }
      }

      IConventionCollective convention =
        CurrentPaieMainManager.InfosGlobalesManager.GetConventionCollectiveBySK(codeConvention);
      if (convention != null)
      {
        IStatutConventionnel statut =
          CurrentPaieMainManager.InfosGlobalesManager.GetStatutConventionnelBySK(codeStatut);
        if (statut != null)
        {
          IAssociationConventionStatut
            association = convention.GetFromAssociationsConventionStatut(statut.InstanceId);
          if (association == null)
          {
            // The new association gets only the two ids and is not read again here.
            IAssociationConventionStatut asso =
              CurrentPaieMainManager.InfosGlobalesManager.CreateAssociationConventionStatut();
            asso.IdConventionCollective = convention.InstanceId;
            asso.IdStatutConventionnel = statut.InstanceId;
            nbInsert++;
          }
          else
          {
            nbUpdate++;
          }
        }
      }
    }

    #endregion

    #region Fonctions de suppression

    /// <summary>
    /// Deletes a statut–pay item link taken from the columns Statut and Rubrique, found through the
    /// statut's profile by the pay item's id; nbDelete grows only when a link existed and Delete
    /// was called.
    /// </summary>
    private void _removeAffectationStatutRubrique(string[] entetes, string[] donnees, ref int nbDelete)
    {
      string codeStatut = null;
      string codeRubrique = null;
      for (int i = 0; i < donnees.Length; i++)
      {
        if (i < entetes.Length && !string.IsNullOrEmpty(donnees[i]))
        {
          switch (entetes[i])
          {
            case "Statut":
              codeStatut = donnees[i];
              break;
            case "Rubrique":
              codeRubrique = donnees[i];
              break;
          }
        }
      }

      IStatutConventionnel statut = CurrentPaieMainManager.InfosGlobalesManager.GetStatutConventionnelBySK(codeStatut);
      if (statut != null)
      {
        IRubrique rubrique = CurrentPaieMainManager.PlanPaieManager.GetRubriqueBySK(codeRubrique);
        if (rubrique != null)
        {
          IAssociationProfilRub association =
            statut.StatutConventionnelProfil.GetFromAssociationsProfilRub(rubrique.InstanceId);
          if (association != null)
          {
            association.Delete();
            nbDelete++;
          }
        }
      }
    }

    #endregion

    #region

    private void btImport_Click(object sender, EventArgs e)
    {
      OpenFileDialog fileDlg = new OpenFileDialog();
      // The filter offers only *.csv files, and the file is read with Encoding.UTF7.
      fileDlg.Filter = string.Format("Fichier {0} (*.{0})|*.{0}", "csv");
      fileDlg.RestoreDirectory = true;
      if (HelperFileDialog.OpenFileShowDialog(fileDlg, this) == DialogResult.OK)
      {
        using (StreamReader file = new StreamReader(fileDlg.FileName, Encoding.UTF7))
        {
          try
          {
            // All rows' changes share this one scope, and Commit is reached only after the last
            // line; an exception on any line jumps to the catch, which shows its message, and
            // Commit is never called.
            using (UbiTransactionScope scope = new UbiTransactionScope(CurrentPaieMainManager))
            {
              int nbInsert = 0;
              int nbDelete = 0;
              int nbUpdate = 0;
              // The first line is always taken as the header row; an empty file makes ReadLine
              // return null, and the resulting exception is reported by the catch below.
              string[] entetes = file.ReadLine().Split(';');
              string value = file.ReadLine();
              while (value != null)
              {
                // The split breaks on every ';' with no quote handling, so a value containing ';'
                // shifts the cells after it under other headers.
                string[] donnees = value.Split(';');

                // Each line goes to the handler of the checked choice; since the radios share one
                // group, at most one branch runs.
                if (_rbAssociationsConventionStatut.Checked)
                {
                  _addAffectationConventionStatut(entetes, donnees, ref nbInsert, ref nbUpdate);
                }

                if (_rbAssociationsStatutRubrique.Checked)
                {
                  _addAffectationStatutRubrique(entetes, donnees, ref nbInsert, ref nbUpdate);
                }

                if (_rbElementConventionRubrique.Checked)
                {
                  _addElementConventionRubrique(entetes, donnees, ref nbInsert, ref nbUpdate);
                }

                if (_rbElementsStatutRubrique.Checked)
                {
                  _addElementStatutRubrique(entetes, donnees, ref nbInsert, ref nbUpdate);
                }

                if (rbSupAssoConventionStatut.Checked)
                {
                  _removeAffectationStatutRubrique(entetes, donnees, ref nbDelete);
                }

                value = file.ReadLine();
              }

              UbiErrorContainer ec = new UbiErrorContainer();
              // Commit reports problems in ec; each error becomes an "Object - Property - Message"
              // line, and the counters are shown only when there is none.
              scope.Commit(ec, true);
              StringBuilder sb = new StringBuilder();
              if (ec.ErrorCount > 0)
              {
                foreach (UbiError error in ec.Errors)
                {
                  sb.AppendLine(string.Format("{0} - {1} - {2}",
                    error.Object,
                    error.Property,
                    error.Message));
                }
              }
              else
              {
                sb.AppendLine("Import OK");
                sb.AppendLine(string.Format("{0} donnée(s) créé(s)", nbInsert));
                sb.AppendLine(string.Format("{0} donnée(s) supprimée(s)", nbDelete));
                sb.AppendLine(string.Format("{0} donnée(s) modifiée(s)", nbUpdate));
              }

              // The report replaces whatever the box showed before.
              paieTextBox1.Text = sb.ToString();
            }
          }
          catch (Exception ex)
          {
            MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }
      }
    }

    #endregion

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
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.btImport = new AlteTra.Desktop.Forms.Tools.PaieButton();
      this.paieTextBox1 = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
      this._rbElementConventionRubrique = new System.Windows.Forms.RadioButton();
      this._rbElementsStatutRubrique = new System.Windows.Forms.RadioButton();
      this._rbAssociationsConventionStatut = new System.Windows.Forms.RadioButton();
      this._rbAssociationsStatutRubrique = new System.Windows.Forms.RadioButton();
      this.lbAjout = new System.Windows.Forms.Label();
      this.lbSuppression = new System.Windows.Forms.Label();
      this.rbSupAssoConventionStatut = new System.Windows.Forms.RadioButton();
      this.SuspendLayout();
      // 
      // btImport
      // 
      this.btImport.Location = new System.Drawing.Point(104, 129);
      this.btImport.Name = "btImport";
      this.btImport.Size = new System.Drawing.Size(144, 23);
      this.btImport.TabIndex = 0;
      this.btImport.Text = "Choix fichier et import";
      this.btImport.Click += new System.EventHandler(this.btImport_Click);
      // 
      // paieTextBox1
      // 
      this.paieTextBox1.CbAssocie = null;
      this.paieTextBox1.Font = new System.Drawing.Font("Tahoma", 8F);
      this.paieTextBox1.IsMandatory = false;
      this.paieTextBox1.Location = new System.Drawing.Point(104, 203);
      this.paieTextBox1.Multiline = true;
      this.paieTextBox1.Name = "paieTextBox1";
      this.paieTextBox1.ProprieteAssociee = null;
      this.paieTextBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.paieTextBox1.Size = new System.Drawing.Size(426, 208);
      this.paieTextBox1.TabIndex = 1;
      // 
      // _rbElementConventionRubrique
      // 
      this._rbElementConventionRubrique.AutoSize = true;
      this._rbElementConventionRubrique.Location = new System.Drawing.Point(374, 41);
      this._rbElementConventionRubrique.Name = "_rbElementConventionRubrique";
      this._rbElementConventionRubrique.Size = new System.Drawing.Size(171, 17);
      this._rbElementConventionRubrique.TabIndex = 2;
      this._rbElementConventionRubrique.TabStop = true;
      this._rbElementConventionRubrique.Text = "Eléments convention - rubrique";
      this._rbElementConventionRubrique.UseVisualStyleBackColor = true;
      // 
      // _rbElementsStatutRubrique
      // 
      this._rbElementsStatutRubrique.AutoSize = true;
      this._rbElementsStatutRubrique.Location = new System.Drawing.Point(374, 65);
      this._rbElementsStatutRubrique.Name = "_rbElementsStatutRubrique";
      this._rbElementsStatutRubrique.Size = new System.Drawing.Size(144, 17);
      this._rbElementsStatutRubrique.TabIndex = 3;
      this._rbElementsStatutRubrique.TabStop = true;
      this._rbElementsStatutRubrique.Text = "Eléments statut - rubrique";
      this._rbElementsStatutRubrique.UseVisualStyleBackColor = true;
      // 
      // _rbAssociationsConventionStatut
      // 
      this._rbAssociationsConventionStatut.AutoSize = true;
      this._rbAssociationsConventionStatut.Location = new System.Drawing.Point(374, 89);
      this._rbAssociationsConventionStatut.Name = "_rbAssociationsConventionStatut";
      this._rbAssociationsConventionStatut.Size = new System.Drawing.Size(172, 17);
      this._rbAssociationsConventionStatut.TabIndex = 4;
      this._rbAssociationsConventionStatut.TabStop = true;
      this._rbAssociationsConventionStatut.Text = "Affectations convention - statut";
      this._rbAssociationsConventionStatut.UseVisualStyleBackColor = true;
      // 
      // _rbAssociationsStatutRubrique
      // 
      this._rbAssociationsStatutRubrique.AutoSize = true;
      this._rbAssociationsStatutRubrique.Location = new System.Drawing.Point(374, 113);
      this._rbAssociationsStatutRubrique.Name = "_rbAssociationsStatutRubrique";
      this._rbAssociationsStatutRubrique.Size = new System.Drawing.Size(157, 17);
      this._rbAssociationsStatutRubrique.TabIndex = 5;
      this._rbAssociationsStatutRubrique.TabStop = true;
      this._rbAssociationsStatutRubrique.Text = "Affectations statut - rubrique";
      this._rbAssociationsStatutRubrique.UseVisualStyleBackColor = true;
      // 
      // lbAjout
      // 
      this.lbAjout.AutoSize = true;
      this.lbAjout.Location = new System.Drawing.Point(328, 13);
      this.lbAjout.Name = "lbAjout";
      this.lbAjout.Size = new System.Drawing.Size(90, 13);
      this.lbAjout.TabIndex = 6;
      this.lbAjout.Text = "Ajout de données";
      // 
      // lbSuppression
      // 
      this.lbSuppression.AutoSize = true;
      this.lbSuppression.Location = new System.Drawing.Point(331, 138);
      this.lbSuppression.Name = "lbSuppression";
      this.lbSuppression.Size = new System.Drawing.Size(124, 13);
      this.lbSuppression.TabIndex = 7;
      this.lbSuppression.Text = "Suppression de données";
      // 
      // rbSupAssoConventionStatut
      // 
      this.rbSupAssoConventionStatut.AutoSize = true;
      this.rbSupAssoConventionStatut.Location = new System.Drawing.Point(374, 158);
      this.rbSupAssoConventionStatut.Name = "rbSupAssoConventionStatut";
      this.rbSupAssoConventionStatut.Size = new System.Drawing.Size(172, 17);
      this.rbSupAssoConventionStatut.TabIndex = 8;
      this.rbSupAssoConventionStatut.TabStop = true;
      this.rbSupAssoConventionStatut.Text = "Affectations statut - rubrique";
      this.rbSupAssoConventionStatut.UseVisualStyleBackColor = true;
      // 
      // ImportBrut
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(572, 472);
      this.Controls.Add(this.rbSupAssoConventionStatut);
      this.Controls.Add(this.lbSuppression);
      this.Controls.Add(this.lbAjout);
      this.Controls.Add(this._rbAssociationsStatutRubrique);
      this.Controls.Add(this._rbAssociationsConventionStatut);
      this.Controls.Add(this._rbElementsStatutRubrique);
      this.Controls.Add(this._rbElementConventionRubrique);
      this.Controls.Add(this.paieTextBox1);
      this.Controls.Add(this.btImport);
      this.Name = "ImportBrut";
      this.Text = "ImportBrut";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion Designer generated code
  }
}
