#region Using

using System;
using System.ComponentModel;
using System.Windows.Forms;
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
#endregion

namespace AlteTra.Desktop.Forms.DADSU.Import
{
  /// <summary>
  /// Wizard pour l'import des données de DADS-U
  /// </summary>
  internal class ImportWizard : PaieNamedWizard
  {
    #region Private Field

    /// <summary>
    /// manager of the imported data
    /// </summary>
    private IBaseManager _dadsuPaieManager;
    /// <summary>
    /// entity where the data will be stored
    /// </summary>
    private readonly IPaieTransactable _paieObjectStockee;

    #region Pages

    /// <summary>
    /// Page de sélection du fichier source 
    /// </summary>
    private ImportWTextFormat _formatPage;
    /// <summary>
    /// Page de définition de l'organisation du fichier source
    /// </summary>
    private ImportWFieldMapping _fieldMappingPage;
    /// <summary>
    /// Page d'import
    /// </summary>
    private ImportWProcess _importProcess;

    #endregion

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components;

    #endregion

    #region Public static field


    /// <summary>
    /// Fenêtre en cours
    /// </summary>
    public static ImportWizard Instance;

    #endregion

    /// <summary>
    /// Initializes a new instance of the <see cref="ImportWizard"/> class.
    /// </summary>
    private ImportWizard()
      : this(MainImportHelper.ClassToImport.UNKNOWN, null, null, null)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ImportWizard"/> class.
    /// </summary>
    /// <param name="classType2Import">Type d'objet à importer</param>
    /// <param name="owner">fenêtre parent de tous les enfants</param>
    private ImportWizard(MainImportHelper.ClassToImport classType2Import, PaieForm owner)
      : this(classType2Import, null, null, owner)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ImportWizard"/> class.
    /// </summary>
    /// <param name="classType2Import">Type d'objet à importer</param>
    /// <param name="dadsuStockee">Déclaration dans laquelle importer</param>
    /// <param name="paieManager">Manager des données importées</param>
    /// <param name="owner">fenêtre parent de tous les enfants</param>
    private ImportWizard(MainImportHelper.ClassToImport classType2Import, IPaieTransactable dadsuStockee, IBaseManager paieManager, PaieForm owner)
      : base(owner, null)
    {
      // Designer setup runs first so the base wizard has its size and title before pages are added
      // and the type label is appended to Titre below.
      InitializeComponent();

      // The static Instance always points at the most recently constructed wizard; a second wizard
      // replaces it.
      Instance = this;
      _paieObjectStockee = dadsuStockee;
      _dadsuPaieManager = paieManager;

      // owner is dereferenced here, so every constructor path needs a non-null owner even though
      // the parameterless constructor passes null.
      var wizardHandler = new ImportWizardHandler(owner.CurrentPaieMainManager, dadsuStockee, paieManager);
      // Handler must be set before the pages are built, because each page receives this same
      // handler and they share file content, header fields and lines through it.
      Handler = wizardHandler;
      wizardHandler.ClassObjToImport = classType2Import;

      // Page order is the step order: select file, text format, field mapping, then import
      // process.
      var wizardPages = new UbiList<IPaieNamedWizardPage>();
      var sel = new ImportWSelectFile(wizardHandler);
      wizardPages.Add(sel);
      _formatPage = new ImportWTextFormat(wizardHandler);
      _fieldMappingPage = new ImportWFieldMapping(wizardHandler, _paieObjectStockee);
      _importProcess = new ImportWProcess(wizardHandler);
      wizardPages.Add(_formatPage);
      wizardPages.Add(_fieldMappingPage);
      wizardPages.Add(_importProcess);

      // The file selection page is passed as the starting page, so the wizard always opens on file
      // choice.
      SetPages(wizardPages, sel);

      Titre = Titre + " " + MainImportHelper.GetFriendlyLabel(classType2Import);
    }

    #region Dispose

    /// <summary>
    /// Libération des ressources.
    /// </summary>
    public override bool AllowClose()
    {
      // Resources are released only when the base class accepts the close; a refused close keeps
      // the loaded file data for the user to continue.
      var allowClose = base.AllowClose();
      if (allowClose)
      {
        _formatPage.FreeDatas();
        _fieldMappingPage.FreeDatas();
        _importProcess.FreeDatas();

        // Page data is freed first, then the shared DADS-U helper memory, once every page has let
        // go of its references.
        DADSUPaieHelper.LibereMemoire();
      }
      return allowClose;

    }
    #endregion

    #region Properties

    /// <summary>
    /// Retourne le nom du bouton
    /// </summary>
    public override string FinishTextButton
    {
      get { return ("Importer"); }
    }

    public bool DonneesImportees
    {
      // Read after ShowDialog returns and before the using block disposes the wizard; a null
      // Handler yields false rather than an exception.
      get { return Handler != null && ((ImportWizardHandler) Handler).DonneesImportees; }
    }
    #endregion

    #region Public static methods

    /// <summary>
    /// Affiche l'assistant d'import DADS-U de données
    /// </summary>
    /// <param name="classType2Import">Type des données à importer</param>
    /// <param name="owner">fenêtre parent</param>
    public static void AfficheModale(MainImportHelper.ClassToImport classType2Import, PaieForm owner)
    {
      // The using block disposes the wizard when the dialog closes, which is needed because
      // ShowDialog does not dispose a modal form.
      using (var wizard = new ImportWizard(classType2Import, owner))
      {
        if (wizard != null && wizard.IsDisposed != true)
          wizard.ShowDialog();
      }
    }
    
    /// <summary>
    /// Affiche l'assistant d'import DADS-U de données
    /// </summary>
    /// <param name="classType2Import">Type des données à importer</param>
    /// <param name="dadsuStockee">DADS-U où importer les données</param>
    /// <param name="paieManager">Manager des données importées</param>
    /// <param name="owner">fenêtre parent</param>
    /// <returns>Retourne true si les données ont été sauvegardées</returns>
    public static bool AfficheModale(MainImportHelper.ClassToImport classType2Import, IPaieTransactable dadsuStockee, IBaseManager paieManager, PaieForm owner)
    {
      // Stays false if the wizard was disposed during construction and the dialog never showed.
      bool donneesImportees = false;
      using (var wizard = new ImportWizard(classType2Import, dadsuStockee, paieManager, owner))
      {
        if (wizard != null && wizard.IsDisposed != true)
        {
          wizard.ShowDialog();
          // Read inside the using block because the handler state belongs to the wizard being
          // disposed.
          donneesImportees = wizard.DonneesImportees;
        }
      }
      return donneesImportees;
    }
    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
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
      this.SuspendLayout();
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(584, 381);
      this.MaximizeBox = true;
      this.MinimizeBox = true;
      this.Name = "ImportWizard";
      this.SaveFormSize = true;
      this.ShowIcon = false;
      this.Text = "Import des données";
      this.ResumeLayout(false);
    }
    #endregion
  }
}
