/*
 * Runs a modal dialog where the user edits a set of script variables (a Tiroir) against a value
 * holder, which is either an ObjetGOO or a CoalaDictionary, and reports whether the user accepted.
 * OuvrirFrom_variables_valeurs_date_horloge_ or Set_variables_valeurs_date_horloge_ stores the
 * inputs and builds a per-entry copy of the values. The window itself is built by InitTopView,
 * InitSubViews and InitWidgets; InitWidgets needs InitSubViews to have run first because it places
 * vueOk, vueCancel and vueElrivel. The AttributesView reads its data back by member name
 * (elrivelVariables, elrivelValeurs, elrivelValidation:, dateCourante, horlogeCourante). Running a
 * script rubrique is bracketed by PreTraitementInterprete_au_ and PostTraitementInterprete_au_,
 * which reset and then tear down static state on ObjetGOO, EditeurGlobalContext and the accounting
 * classes.
 */
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.CoalaType.ValueStack;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Database.Sql;
using CalneLia.Kernel.Gui.Controls;
using CalneLia.Kernel.Model.Accounting;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Dossier;
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Editors
{
  public class EditeurDeDialogue : EditeurGOO
  {
    /// <summary>
    /// Shared class object returned by ThisClass; its NewInstance creates EditeurDeDialogue
    /// instances.
    /// </summary>
    public static EditeurDeDialogueClass editeurDeDialogueClass = new EditeurDeDialogueClass();
    protected CoalaScript.Type.Tiroir variables;
    protected object valeurs;
    /// <summary>
    /// Filled when the dialog is set up: each entry of the values is passed through
    /// CoalaTypeHelper.Copy and stored under the same key.
    /// </summary>
    protected CoalaDictionary copyValeurs;
    /// <summary>
    /// Exposed through DateCourante, which the AttributesView binds as "dateCourante".
    /// </summary>
    protected int date;
    protected CoalaCollection horloge;
    protected AttributesView vueElrivel;
    protected WButton vueOk;
    protected WButton vueCancel;
    /// <summary>
    /// Becomes true only in OkSetValue_ after the window validates; OuvrirFrom_ returns it, so
    /// closing by any other path yields false.
    /// </summary>
    protected bool resultat;
    /// <summary>
    /// Minimum height of the attribute area; Initialize sets 80, HMin caps it at screen height, and
    /// TopViewSize raises it to ElrivelHeight when that is larger.
    /// </summary>
    protected int hMin;
    protected int lMin;
    /// <summary>
    /// Name of a method performed on superEditor by ElrivelValidation_; null means every variable
    /// passes validation.
    /// </summary>
    protected string validationMsg;
    /// <summary>
    /// Copied onto the AttributesView when CreateElrivelView runs, so it must be set before
    /// InitSubViews.
    /// </summary>
    protected bool avecPropagation;
    /// <summary>
    /// Together with isLastWizard, selects the OK label (Suivant or Terminé) and swaps the button
    /// order in InitWidgets.
    /// </summary>
    protected bool isWizard;
    protected bool isLastWizard;
    /// <summary>
    /// Optional action run at the end of InitWidgets, once every widget is parented.
    /// </summary>
    private Action loadCallback;

    /// <summary>
    /// Reads and writes the static EditeurDeDialogueClass.ImageCoala, so the icon is shared by all
    /// instances.
    /// </summary>
    protected Icon _imageCoala
    {
      get
      {
        return EditeurDeDialogueClass.ImageCoala;
      }
      set
      {
        EditeurDeDialogueClass.ImageCoala = value;
      }
    }

    public bool AvecPropagation
    {
      set
      {
        this.avecPropagation = value;
      }
    }

    public override int DateCourante
    {
      get
      {
        return this.date;
      }
    }

    public int HMin
    {
      set
      {
        // Caps the value at screen height; for example, with a screen height of 768, a value of
        // 900 stores 768.
        this.hMin = value >= WManager.Default.ScreenRectangle.Size.Y ? WManager.Default.ScreenRectangle.Size.Y : value;
      }
    }

    public int LMin
    {
      set
      {
        this.lMin = value;
      }
    }

    public bool IsWizard
    {
      set
      {
        this.isWizard = value;
      }
    }

    public bool IsLastWizard
    {
      set
      {
        this.isLastWizard = value;
      }
    }

    public override string NomEditeur
    {
      get
      {
        return "dialogue";
      }
    }

    public string ValidationMsg
    {
      set
      {
        this.validationMsg = value;
      }
    }

    public override bool CloseRequestFrom_(object aController)
    {
      return true;
    }

    public override void ControlInitializeFrom_(object aController)
    {
    }

    public override void ControlTerminateFrom_(object aController)
    {
    }

    public override void DataBaseAction()
    {
    }

    public override void InitSubViews()
    {
      this.vueOk = this.CreateOkButtonView();
      this.vueCancel = this.CreateCancelButtonView();
      this.vueElrivel = this.CreateElrivelView();
    }

    public override void InitTopView()
    {
      // Each activation of the window gives focus back to the attribute view, so vueElrivel must
      // exist before the window is first shown.
      this.Window = new WDialog();
      this.Window.SetClientSize(this.TopViewSize());
      this.Window.SetIcon(EditeurGOO.editeurGOOClass._IconeProduit());
      ((Form) this.Window).Activated += (EventHandler) ((a, b) => this.vueElrivel.SetFocus());
    }

    public override void InitWidgets()
    {
      // The attribute view fills the upper panel; a 46-pixel panel docked at the bottom holds the
      // two buttons anchored bottom-right.
      WPanel wpanel1 = new WPanel((Control) this.Window);
      ((Control) wpanel1).Dock = DockStyle.Fill;
      WPanel wpanel2 = new WPanel((Control) this.Window);
      ((Control) wpanel2).Dock = DockStyle.Bottom;
      ((Control) wpanel2).Height = 46;
      ((Control) this.vueElrivel.Widget).Dock = DockStyle.Fill;
      ((Control) this.vueElrivel.Widget).Parent = (Control) wpanel1;
      Rectangle clientRectangle = ((Control) wpanel2).ClientRectangle;
      // A normal dialog puts Cancel at the right edge with OK to its left; a wizard step puts OK
      // at the right edge with Cancel to its left.
      if (!this.isWizard && !this.isLastWizard)
      {
        ((Control) this.vueCancel).Top = clientRectangle.Top + WManager.DefaultBorderPadding;
        ((Control) this.vueCancel).Left = clientRectangle.Right - WManager.DefaultBorderPadding - ((Control) this.vueCancel).Width;
        ((Control) this.vueCancel).Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        ((Control) this.vueCancel).Parent = (Control) wpanel2;
        ((Control) this.vueOk).Top = clientRectangle.Top + WManager.DefaultBorderPadding;
        ((Control) this.vueOk).Left = ((Control) this.vueCancel).Left - WManager.DefaultControlSpacing - ((Control) this.vueOk).Width;
        ((Control) this.vueOk).Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        ((Control) this.vueOk).Parent = (Control) wpanel2;
      }
      else
      {
        ((Control) this.vueOk).Top = clientRectangle.Top + WManager.DefaultBorderPadding;
        ((Control) this.vueOk).Left = clientRectangle.Right - WManager.DefaultControlSpacing - ((Control) this.vueOk).Width;
        ((Control) this.vueOk).Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        ((Control) this.vueOk).Parent = (Control) wpanel2;
        ((Control) this.vueCancel).Top = clientRectangle.Top + WManager.DefaultBorderPadding;
        ((Control) this.vueCancel).Left = ((Control) this.vueOk).Left - WManager.DefaultBorderPadding - ((Control) this.vueCancel).Width;
        ((Control) this.vueCancel).Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        ((Control) this.vueCancel).Parent = (Control) wpanel2;
      }
      ((Form) this.Window).AcceptButton = (IButtonControl) this.vueOk;
      ((Control) this.vueCancel).CausesValidation = false;
      ((Form) this.Window).CancelButton = (IButtonControl) this.vueCancel;
      // Sends each key to OnProcessKey, which marks it handled when the attribute view moved the
      // selection for it.
      this.Window.ProcessKey += new KeyEventHandler(this.OnProcessKey);
      // The callback runs last, after Accept/Cancel buttons and key handling are in place.
      if (this.loadCallback == null)
        return;
      this.loadCallback();
    }

    public bool OuvrirFrom_variables_valeurs_date_horloge_(
      EditeurGOO unEditeur,
      CoalaScript.Type.Tiroir vars,
      object vals,
      int d,
      CoalaCollection hlg,
      Action loadCallback = null)
    {
      // Cleared so that script runs started from this dialog can pass PreTraitementInterprete_au_,
      // which refuses while the flag is set.
      EditeurGlobalContext.OnEstDedansDial = false;
      this.resultat = false;
      this.variables = vars;
      this.valeurs = vals;
      this.date = d;
      this.horloge = hlg;
      // An ObjetGOO contributes its Valeurs dictionary; any other value is taken as a
      // CoalaDictionary directly.
      if (this.valeurs is ObjetGOO valeurs)
      {
        // Count is read only when Valeurs is set, so an ObjetGOO whose Valeurs is null gets an
        // empty copy.
        this.copyValeurs = new CoalaDictionary(valeurs.Valeurs?.Count ?? 0);
        if (valeurs.Valeurs != null)
        {
          // One association object is reused for every entry: key, type and value are overwritten
          // each pass and read right away by AtPut.
          CoalaAssociation anObject = new CoalaAssociation();
          // Enumeration runs over a Copy of the dictionary, not over the live Valeurs.
          CoalaDictionary coalaDictionary = valeurs.Valeurs.Copy();
          for (IDictionaryEnumerator enumerator = coalaDictionary.GetEnumerator(); enumerator.MoveNext();)
          {
            CoalaAssociation coalaAssociation = anObject;
            anObject.key = enumerator.Key;
            anObject.associationType = coalaDictionary.GetTypeOf(enumerator.Key);
            anObject.Value = enumerator.Value;
            this.copyValeurs.AtPut(coalaAssociation.Key, CoalaTypeHelper.Copy(coalaAssociation.Value));
          }
        }
      }
      else
      {
        // A value that is neither ObjetGOO nor CoalaDictionary makes this cast throw
        // InvalidCastException.
        CoalaDictionary valeurs1 = (CoalaDictionary) this.valeurs;
        this.copyValeurs = new CoalaDictionary(valeurs1.Count);
        if (this.valeurs != null)
        {
          CoalaAssociation anObject = new CoalaAssociation();
          CoalaDictionary coalaDictionary = valeurs1.Copy();
          for (IDictionaryEnumerator enumerator = coalaDictionary.GetEnumerator(); enumerator.MoveNext();)
          {
            CoalaAssociation coalaAssociation = anObject;
            anObject.key = enumerator.Key;
            anObject.associationType = coalaDictionary.GetTypeOf(enumerator.Key);
            anObject.Value = enumerator.Value;
            this.copyValeurs.AtPut(coalaAssociation.Key, CoalaTypeHelper.Copy(coalaAssociation.Value));
          }
        }
      }
      // This dialog becomes the launching editor while it is open; the previous one is restored
      // once OpenEditorFrom_ returns.
      EditeurGOO editeurDeLancement = EditeurGlobalContext.EditeurDeLancement;
      EditeurGlobalContext.EditeurDeLancement = (EditeurGOO) this;
      this.loadCallback = loadCallback;
      this.OpenEditorFrom_(unEditeur);
      EditeurGlobalContext.EditeurDeLancement = editeurDeLancement;
      // True only if OK was pressed and the window validated.
      return this.resultat;
    }

    /// <summary>
    /// Same setup as OuvrirFrom_, but uses a window and buttons supplied by the caller and opens
    /// nothing. It also leaves out the launching-editor swap and the load callback.
    /// </summary>
    public void Set_variables_valeurs_date_horloge_(
      CoalaScript.Type.Tiroir vars,
      object vals,
      int d,
      CoalaCollection hlg,
      WWindow window,
      WButton okButton,
      WButton cancelButton)
    {
      this.Window = window;
      this.vueOk = okButton;
      this.vueCancel = cancelButton;
      EditeurGlobalContext.OnEstDedansDial = false;
      this.resultat = false;
      this.variables = vars;
      this.valeurs = vals;
      this.date = d;
      this.horloge = hlg;
      if (this.valeurs is ObjetGOO valeurs)
      {
        this.copyValeurs = new CoalaDictionary(valeurs.Valeurs?.Count ?? 0);
        // Returning here skips only the copy loop, since everything else is already assigned.
        if (valeurs.Valeurs == null)
          return;
        CoalaAssociation anObject = new CoalaAssociation();
        CoalaDictionary coalaDictionary = valeurs.Valeurs.Copy();
        for (IDictionaryEnumerator enumerator = coalaDictionary.GetEnumerator(); enumerator.MoveNext();)
        {
          CoalaAssociation coalaAssociation = anObject;
          anObject.key = enumerator.Key;
          anObject.associationType = coalaDictionary.GetTypeOf(enumerator.Key);
          anObject.Value = enumerator.Value;
          this.copyValeurs.AtPut(coalaAssociation.Key, CoalaTypeHelper.Copy(coalaAssociation.Value));
        }
      }
      else
      {
        CoalaDictionary valeurs1 = (CoalaDictionary) this.valeurs;
        this.copyValeurs = new CoalaDictionary(valeurs1.Count);
        if (this.valeurs == null)
          return;
        CoalaAssociation anObject = new CoalaAssociation();
        CoalaDictionary coalaDictionary = valeurs1.Copy();
        for (IDictionaryEnumerator enumerator = coalaDictionary.GetEnumerator(); enumerator.MoveNext();)
        {
          CoalaAssociation coalaAssociation = anObject;
          anObject.key = enumerator.Key;
          anObject.associationType = coalaDictionary.GetTypeOf(enumerator.Key);
          anObject.Value = enumerator.Value;
          this.copyValeurs.AtPut(coalaAssociation.Key, CoalaTypeHelper.Copy(coalaAssociation.Value));
        }
      }
    }

    /// <summary>
    /// Row count is clamped to 5..30, then multiplied by the standard item height and capped at
    /// screen height. Example: NbLignes 2 with item height 20 gives 5 × 20 = 100; NbLignes 40 gives
    /// 30 × 20 = 600.
    /// </summary>
    public int ElrivelHeight()
    {
      int rows = this.variables.NbLignes;
      if (rows < 5)
        rows = 5;
      if (rows > 30)
        rows = 30;
      int height = rows * ItemElrivel.itemElrivelClass._StandardHeight();
      return height < WManager.Default.ScreenRectangle.Size.Y ? rows * ItemElrivel.itemElrivelClass._StandardHeight() : WManager.Default.ScreenRectangle.Size.Y;
    }

    public override Point TopViewSize()
    {
      // hMin keeps the larger value in the field, so later calls never shrink below an earlier
      // ElrivelHeight.
      this.hMin = this.ElrivelHeight() > this.hMin ? this.ElrivelHeight() : this.hMin;
      // Width is 20 plus the attribute view's minimum width, or lMin if that is larger. Example:
      // minimum width 250 gives 270, below the default lMin 300, so 300.
      int width = 20 + AttributesView.attributesViewClass._MinWidth_(this.variables) > this.lMin ? 20 + AttributesView.attributesViewClass._MinWidth_(this.variables) : this.lMin;
      // 95 pixels are added on top of the attribute area height.
      int height = this.hMin + 95;
      Point size = WManager.Default.SmallestScreenRectangle.Size;
      int y;
      // Height is limited to 120 pixels less than the smallest screen. Example: smallest screen
      // 768 and hMin 700 gives 795 ≥ 648, so 648.
      if (height >= size.Y - 120)
      {
        size = WManager.Default.SmallestScreenRectangle.Size;
        y = size.Y - 120;
      }
      else
        y = this.hMin + 95;
      return new Point(width, y);
    }

    public override void AffichageDemandeParLangage_(bool reconstruire)
    {
      // Refreshes the attribute view from "elrivelVariables" when the script language requests
      // display; reconstruire is not used.
      this.vueElrivel.Update_with_("elrivelVariables", (object) this);
    }

    public CoalaCollection HorlogeCourante()
    {
      return this.horloge;
    }

    public object ElrivelValeurs()
    {
      return this.valeurs;
    }

    public virtual bool ElrivelValidation_(CoalaScript.Type.Tiroir uneVariable)
    {
      // The named method receives the variable, the values and this dialog, and its result is cast
      // to bool, so a non-bool return throws.
      return this.validationMsg == null || (bool) ReflectionHelper.Perform((object) this.superEditor, this.validationMsg, (object) uneVariable, this.valeurs, (object) this);
    }

    public CoalaScript.Type.Tiroir ElrivelVariables()
    {
      return this.variables;
    }

    private Icon ImageCoala()
    {
      // Loads "runIcon" on first use and stores it in the shared static, so later calls reuse it.
      return this._imageCoala ?? (this._imageCoala = CoalaIcon.GetResourceFromName("runIcon"));
    }

    public virtual string LabelOK()
    {
      // Wizard steps show Suivant; the last step shows Terminé.
      if (!this.isWizard && !this.isLastWizard)
        return "OK";
      return this.isWizard ? "Suivant" : "Terminé";
    }

    public bool OkGetValue()
    {
      return false;
    }

    public virtual void OkSetValue_(bool aValue)
    {
      // Validate runs the validating events; if one cancels, the dialog stays open and resultat is
      // unchanged.
      if (!((ContainerControl) this.Window).Validate())
        return;
      this.resultat = true;
      ((ContainerControl) this.Window).ActiveControl = (Control) null;
      ((Form) this.Window).DialogResult = DialogResult.OK;
      this.Window.Destroy();
    }

    public bool CancelGetValue()
    {
      return false;
    }

    public virtual void CancelSetValue_(bool aValue)
    {
      // No validation here: vueCancel has CausesValidation false, so clicking Cancel does not
      // first validate the focused field.
      this.resultat = false;
      ((Form) this.Window).DialogResult = DialogResult.Cancel;
      this.Window.Destroy();
    }

    public virtual string LabelCancel()
    {
      return "Annuler";
    }

    public CoalaCollection TitreGetList()
    {
      // The title list always has one element, the variables' Nom, so TitreGetSelection returns
      // that name.
      return CoalaCollection.Array((object) this.variables.Nom);
    }

    public object TitreGetSelection()
    {
      return (object) this.TitreGetList().First();
    }

    public void TitreSetSelection_(object aSelection)
    {
    }

    public override Coala ExecuterRubrique_pour_au_resultatDans_(
      CoalaScript.Rubrique uneRubrique,
      ObjetGOO unObjet,
      int uneDate,
      out TypeVal res)
    {
      // res starts as type 0, which is what the caller gets when the rubrique is not compiled.
      res = new TypeVal()
      {
        Type = 0
      };
      // An uncompiled rubrique pushes an error message, reports it through _CheckError and returns
      // without pre- or post-processing.
      if (!uneRubrique.EstCompilee())
      {
        CalneLia.Kernel.Core.Common.ErrorHelper.Erreur.NextPutAll_("Ce traitement n'est pas valide.");
        EditeurGOO.editeurGOOClass._CheckError();
        return (Coala) this;
      }
      this.PreTraitementInterprete_au_rubrique_(unObjet, uneDate, uneRubrique);
      // The wait cursor covers only the calculation itself.
      Cursor.Current = Cursors.WaitCursor;
      res = unObjet.BasicCalculerRubrique_au_resultatDans_(uneRubrique, uneDate);
      Cursor.Current = Cursors.Default;
      this.PostTraitementInterprete_au_(unObjet, uneDate);
      // Reports any error still pending after post-processing.
      EditeurGOO.editeurGOOClass._CheckError();
      return (Coala) this;
    }

    public override void Initialize()
    {
      base.Initialize();
      this.hMin = 80;
      this.lMin = 300;
      this.validationMsg = (string) null;
      this.avecPropagation = true;
    }

    /// <summary>
    /// When the values are an ObjetGOO, that object is the editor's selection.
    /// </summary>
    public override object ObjetGetSelection()
    {
      if (this.valeurs is ObjetGOO)
        return this.valeurs;
      return base.ObjetGetSelection();
    }

    /// <summary>
    /// Undoes what PreTraitementInterprete_au_ set up and runs follow-ups the script requested.
    /// Pending error text becomes a message, files and generators are closed, and any requested
    /// page or pages are opened before the display refresh.
    /// </summary>
    public override void PostTraitementInterprete_au_(ObjetGOO unObjet, int uneDate)
    {
      CoalaDouble.InhibitionArrondi = false;
      if (!CalneLia.Kernel.Core.Common.ErrorHelper.Erreur.IsEmpty())
      {
        string message = CalneLia.Kernel.Core.Common.ErrorHelper.Erreur.Contents();
        CalneLia.Kernel.Core.Common.ErrorHelper.Erreur.Reset();
        ((ObjetGOO) ObjetGOO.objetGOOClass.NewInstance()).Message_(message);
      }
      ObjetGOO.FlotDialogue = null;
      ObjetGOO.FlotDialogueLecture = null;
      ObjetGOO.ObjetExecute = (ObjetGOO) null;
      if (ObjetGOO.InsertSql != null)
      {
        ((SQLRequest) ObjetGOO.InsertSql.Last()).GcFree();
        ObjetGOO.InsertSql = (CoalaCollection) null;
      }
      if (CoInterprete.coInterpreteClass._On())
      {
        // While the interpreter is on, an EtatComptable receives the interpreter variables in
        // Detail before deactivation.
        if (unObjet is EtatComptable etatComptable)
          etatComptable.Detail = CoInterprete.coInterpreteClass._Variables();
        CoInterprete.coInterpreteClass._Desactiver();
      }
      CoInterprete.coInterpreteClass._DesactiverMarquage();
      Journal.journalClass._JournalOuvert_(null);
      EditeurGlobalContext.EditeurDeLancement = (EditeurGOO) null;
      if (ComptabiliteGenerale.comptabiliteGeneraleClass._EcrituresEnAttente() == null)
        ComptabiliteGenerale.comptabiliteGeneraleClass._EcrituresEnAttente_(new CoalaCollection());
      ComptabiliteGenerale.comptabiliteGeneraleClass._EcrituresEnAttente().Clear();
      CalneLia.Kernel.Model.Dossier.Dossier.dossierClass._DossierOuvert_(null);
      if (ObjetGOO.FichierLecture != null)
      {
        // Read streams that are CoalaReadStream are detached without Close; others are closed.
        if (!(ObjetGOO.FichierLecture is CoalaReadStream))
          ObjetGOO.FichierLecture.Close();
        ObjetGOO.FichierLecture = null;
      }
      if (ObjetGOO.FichierEcriture != null)
      {
        if (!(ObjetGOO.FichierEcriture is CoalaWriteStream))
          ObjetGOO.FichierEcriture.Close();
        ObjetGOO.FichierEcriture = null;
      }
      if (ObjetGOO.EdiGenerator != null)
      {
        ObjetGOO.EdiGenerator.End();
        ObjetGOO.EdiGenerator = null;
      }
      InternPrinter.internPrinterClass._TheInternPrinter_((InternPrinter) null);
      // A page requested by the script is opened, through a secondary report when EtatSecondaire
      // is set. The fields are read into locals and cleared before the open call, so code run by
      // that call sees them empty.
      if (EditeurGlobalContext.NouvellePage != null)
      {
        string nouvellePage = EditeurGlobalContext.NouvellePage;
        EditeurGlobalContext.NouvellePage = null;
        if (EditeurGlobalContext.EtatSecondaire == null)
        {
          this.OuvrirPage_(nouvellePage);
        }
        else
        {
          string etatSecondaire = EditeurGlobalContext.EtatSecondaire;
          string pageSecondaire = EditeurGlobalContext.PageSecondaire;
          EditeurGlobalContext.EtatSecondaire = null;
          EditeurGlobalContext.PageSecondaire = null;
          this.OuvrirPageSecondaire_etat_page_(nouvellePage, etatSecondaire, pageSecondaire);
        }
        EditeurGlobalContext.NouvellePage = null;
        EditeurGlobalContext.EtatSecondaire = null;
        EditeurGlobalContext.PageSecondaire = null;
      }
      ObjetGOO.ContextDevise = "nil";
      EditeurGlobalContext.OnEstDedansDial = false;
      // An empty PagesAOuvrir means every page of the object's class; otherwise only pages whose
      // Nom is listed. Example: a list holding "Bilan" opens only the Feuille named Bilan.
      if (EditeurGlobalContext.PagesAOuvrir != null)
      {
        CoalaCollection coalaCollection;
        if (EditeurGlobalContext.PagesAOuvrir.IsEmpty())
        {
          coalaCollection = unObjet._Classe().Pages();
        }
        else
        {
          CoalaCollection coalaCollection1 = new CoalaCollection();
          foreach (Feuille feuille in unObjet._Classe().Pages())
          {
            if (EditeurGlobalContext.PagesAOuvrir.Includes_(feuille.Nom))
            {
              coalaCollection1.Add((object) feuille);
            }
          }
          coalaCollection = coalaCollection1;
        }
        this.VoirEtat_pages_au_(unObjet, coalaCollection, uneDate);
        EditeurGlobalContext.PagesAOuvrir = (CoalaCollection) null;
      }
      // Display refresh requested by the language happens last, after all state is torn down.
      this.TraiterAffichageDepuisLangage();
    }

    /// <summary>
    /// Refuses re-entry by returning false while OnEstDedansDial is set; otherwise sets it and
    /// resets the shared state a script run reads.
    /// </summary>
    public override bool PreTraitementInterprete_au_(ObjetGOO unObjet, int uneDate)
    {
      if (EditeurGlobalContext.OnEstDedansDial)
        return false;
      EditeurGlobalContext.OnEstDedansDial = true;
      ObjetGOO.FlotDialogue = null;
      ObjetGOO.FlotDialogueLecture = null;
      if (ObjetGOO.VariablesAAfficher == null)
        ObjetGOO.VariablesAAfficher = new CoalaCollection();
      ObjetGOO.VariablesAAfficher.Clear();
      if (ObjetGOO.InsertSql != null)
      {
        ((SQLRequest) ObjetGOO.InsertSql.Last()).GcFree();
        ObjetGOO.InsertSql = (CoalaCollection) null;
      }
      ObjetGOO.ContextDevise = "nil";
      ObjetGOO.ObjetExecute = unObjet;
      EditeurGlobalContext.EditeurDeLancement = (EditeurGOO) this;
      EditeurGlobalContext.PagesAOuvrir = (CoalaCollection) null;
      EditeurGlobalContext.NouvellePage = null;
      EditeurGlobalContext.EtatSecondaire = null;
      EditeurGlobalContext.PageSecondaire = null;
      InternPrinter.internPrinterClass._TheInternPrinter_((InternPrinter) null);
      Journal.journalClass._JournalOuvert_(null);
      if (ComptabiliteGenerale.comptabiliteGeneraleClass._EcrituresEnAttente() == null)
        ComptabiliteGenerale.comptabiliteGeneraleClass._EcrituresEnAttente_(new CoalaCollection());
      ComptabiliteGenerale.comptabiliteGeneraleClass._EcrituresEnAttente().Clear();
      if (ObjetGOO.FichierLecture != null)
      {
        if (!(ObjetGOO.FichierLecture is CoalaReadStream))
          ObjetGOO.FichierLecture.Close();
        ObjetGOO.FichierLecture = null;
      }
      // Unlike the read stream, the write stream is closed whatever its type.
      if (ObjetGOO.FichierEcriture != null)
      {
        ObjetGOO.FichierEcriture.Close();
        ObjetGOO.FichierEcriture = null;
      }
      CalneLia.Kernel.Model.Dossier.Dossier.dossierClass._DossierOuvert_(null);
      // Display level and the list of variables to show start empty for each run.
      ObjetGOO.NiveauAffichage = 0;
      ObjetGOO.VariablesAAfficher.Clear();
      return true;
    }

    public override string GetTitle()
    {
      return this.variables.Nom;
    }

    public virtual WButton CreateCancelButtonView()
    {
      // Sets DialogResult Cancel and routes the click to CancelSetValue_, which derived classes
      // can override.
      WButton button = new WButton()
      {
        Text = this.LabelCancel(),
        DialogResult = DialogResult.Cancel
      };
      ((Control) button).Click += (EventHandler) ((a, b) => this.CancelSetValue_(false));
      return button;
    }

    public virtual WButton CreateOkButtonView()
    {
      // Sets DialogResult OK and routes the click to OkSetValue_, which derives the result from
      // window validation.
      WButton button = new WButton()
      {
        Text = this.LabelOK(),
        DialogResult = DialogResult.OK
      };
      ((Control) button).Click += (EventHandler) ((a, b) => this.OkSetValue_(false));
      return button;
    }

    public AttributesView CreateElrivelView()
    {
      // Binds the view to this editor by member names; validation goes through
      // "elrivelValidation:" and the readOnly flag is passed on.
      AttributesView attributesView = AttributesView.attributesViewClass._On_variables_values_validation_growlist_date_horloge_titre_alignementAutomatique_readOnly_((object) this, "elrivelVariables", "elrivelValeurs", "elrivelValidation:", (string) null, "dateCourante", "horlogeCourante", (string) null, true, this.readOnly);
      attributesView.AvecPropagation = this.avecPropagation;
      ((Control) attributesView.Widget).BackColor = Color.Transparent;
      return attributesView;
    }

    public override CoalaClass ThisClass
    {
      get
      {
        return (CoalaClass) EditeurDeDialogue.editeurDeDialogueClass;
      }
    }

    private void OnProcessKey(object sender, KeyEventArgs e)
    {
      // Keys are handled only when focus is inside the attribute view and
      // SelectPreviousOrNext_with_ returns a non-null control for the key.
      Control activeControl = ((ContainerControl) (WWindow) sender).ActiveControl;
      if (activeControl == null || !((Control) this.vueElrivel).Contains(activeControl) || this.vueElrivel.SelectPreviousOrNext_with_(activeControl, e.KeyValue) == null)
        return;
      e.Handled = true;
    }
  }
}
