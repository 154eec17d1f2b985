/*
 * Provides a base editor that owns one window, keeps a parent (superEditor) and a list of
 * sub-editors, and passes updates through that tree. Opening runs InitAsCopyOf_, registers with
 * the parent, builds the window and menu bar, and sets the title from TopViewLabelOn_. It then
 * opens either a modal dialog or a plain window, with widgets initialized on the window's Load
 * event. Closing happens in two stages: FormClosing asks CloseRequestFrom_ and refuses while
 * background services run, then FormClosed calls CloseNotifyFrom_, which detaches from the parent,
 * closes each sub-editor and unregisters the window. EditorClass is the factory that ThisClass
 * returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Gui.Editeur;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.Kernel.Gui.Editors;

public class Editor : Module
{
    /// <summary>
    /// A shared empty list returned by HandledUpd, so a plain Editor handles no update link unless
    /// a subclass overrides HandledUpd.
    /// </summary>
    static readonly CoalaCollection Litteral_HandledUpd_1 = new CoalaCollection();

    IWindow window;
    protected WStatusBarLabel widgetStatusLabel;
    public static readonly EditorClass editorClass = new EditorClass();

    /// <summary>
    /// For this getter, the stored IWindow must be a WWindow or null, because the explicit cast
    /// throws for any other type.
    /// </summary>
    public WWindow Window
    {
        get => (WWindow?) window;
        set => window = value;
    }

    /// <summary>
    /// Raises the <see cref="Notify"/> event.
    /// </summary>
    /// <param name="e">The <see cref="EditorNotificationEventArgs"/> instance containing the event data.</param>
    protected virtual void OnNotify(EditorNotificationEventArgs e) => Notify?.Invoke(this, e);

    public event EventHandler<EditorNotificationEventArgs>? Notify;

    public override void Initialize()
    {
        base.Initialize();
        subEditors = new CoalaCollection();
        window = null;
    }

    /// <summary>
    /// Order matters here. InitAsCopyOf_ can abort before anything is registered. The editor joins
    /// the parent's SubEditors before its window exists. InitTopView creates the window that
    /// InitSubViews and the title then write to.
    /// </summary>
    public override void OpenEditorFrom_(Module anEditor)
    {
        superEditor = anEditor;
        if (!InitAsCopyOf_(null))
        {
            return;
        }

        superEditor?.SubEditors.Add(this);
        InitTopView();
        InitSubViews();

        using (CoalaWriteStream wS = CoalaString.WriteStreamOn(string.Empty))
        {
            TopViewLabelOn_(wS);
            window.SetTitle(wS.Contents());
        }

        Cursor.Current = Cursors.Default;
        Window.Load += (s, e) => { InitWidgets(); };
        // A WDialog gets its title replaced by GetTitle() and opens through OpenDialog; other
        // windows open with Open.
        if (window is WDialog diag)
        {
            diag.SetTitle(GetTitle());
            diag.OpenDialog();
        }
        else
        {
            window.Open();
        }
    }

    /// <summary>
    /// Uses the supplied window instead of creating one. InitTopView then skips its creation block
    /// unless that window is disposed, so the saved settings are applied here instead.
    /// </summary>
    public override void OpenEditorFrom_with_(Module anEditor, IWindow aWindow)
    {
        window = aWindow;

        if (window is WWindow w && !string.IsNullOrEmpty(IniString()))
        {
            w.SetSettings(new WWindowSettings(w, IniString()));
        }

        OpenEditorFrom_(anEditor);
    }

    /// <summary>
    /// Override me
    /// </summary>
    public virtual bool InitAsCopyOf_(Editor anEditor) => true;

    public override void InitSubViews()
    {
        McmCreateView();
    }

    public virtual void TopViewLabelOn_(CoalaWriteStream s)
    {
        s.NextPutAll_(ThisClass._Name());
    }

    public Point TopViewMinimumSize()
    {
        return new Point(100, 100);
    }

    public virtual Point TopViewSize()
    {
        return new Point(300, 350);
    }

    public override void CreateTopView()
    {
        window = new WWindow();
    }

    /// <summary>
    /// Creates, sizes and decorates the window only when none exists or it was disposed. The event
    /// handlers below are attached on every call.
    /// </summary>
    public override void InitTopView()
    {
        if (window == null || window.IsDisposed)
        {
            CreateTopView();

            window.SetClientSize(TopViewSize());
            window.SetMinimumSize(TopViewMinimumSize());
            window.SetIcon(EditeurGOO.editeurGOOClass._IconeProduit());
            if (!string.IsNullOrEmpty(IniString()))
                Window.SetSettings(new WWindowSettings(Window, IniString()));
        }

        // Each activation calls ControlInitializeFrom_(null), which does nothing here and is left
        // for subclasses.
        Window.Activated += (s, o) => { ControlInitializeFrom_(null); };

        Window.FormClosing += Window_FormClosing;
        Window.FormClosed += Window_FormClosed;
        HelperEditorSetting.EditorActive = string.Empty;
    }

    private void Window_FormClosed(object sender, FormClosedEventArgs e)
    {
        CloseNotifyFrom_(this);
    }

    /// <summary>
    /// Cancels the close while either background-service flag is set, showing a message. Otherwise
    /// it cancels only when CloseRequestFrom_ returns false.
    /// </summary>
    private void Window_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (SiteCoala.siteCoalaClass.SageOne != null && SiteCoala.siteCoalaClass.SageOne.SageOneServiceRun)
        {
            CoalaCommonDialog.MessageExclam_(
                $"Un traitement sageOne est en cours d'exécution.\rLa fermeture de l'application peut entrainer une incohérence des données.",
                "Compta && Facturation");
            e.Cancel = true;
        }
        else
        if (SiteCoala.siteCoalaClass.SharedAccountingServiceRun)
        {
            CoalaCommonDialog.MessageExclam_(
                $"Un traitement de publication de la comptabilité collaborative est en cours d'exécution.\rLa fermeture de l'application peut entrainer une incohérence des données.",
                "Comptabilité Collaborative");
            e.Cancel = true;
        }
        else
        if (!CloseRequestFrom_(this))
        {
            e.Cancel = true;
        }
    }

    /// <summary>
    /// McMenu's key holds the label collection and its value the menu collection; with no
    /// association nothing is built. A new menu bar is created and added only when the window has
    /// none; otherwise the existing bar is filled.
    /// </summary>
    public void McmCreateView()
    {
        CoalaAssociation? mcMenu = McMenu();
        if (mcMenu == null)
        {
            return;
        }

        CoalaCollection col2 = (CoalaCollection) mcMenu.GetObjectKey();
        CoalaCollection col3 = (CoalaCollection) mcMenu.Value;
        McMenuViewIcons mm = McMenuViewIcons.mcMenuViewIconsClass._On_labels_menus_(this, col2, col3);
        if (Window.MenuBar == null)
        {
            WMenuBar bar = mm.ComputeMenuBar();
            Window.SetMenuBar(bar);
            Window.Controls.Add(bar);
        }
        else
        {
            mm.ComputeMenuBarOn(Window.MenuBar);
        }
    }

    public override void CloseEditor()
    {
        ((WWindow?) window)?.Destroy();
        Window = null;
    }

    /// <summary>
    /// Removes itself from the parent first. It then empties subEditors by taking the first item
    /// each time and removing it after closing it, so the loop ends once every item has left.
    /// EditeurCoala items are closed with Fermer, other Editor items by destroying their window,
    /// and any other module with CloseEditor.
    /// </summary>
    public override void CloseNotifyFrom_(object aController)
    {
        if (superEditor != null)
        {
            superEditor.SubEditors.Remove(this);
        }

        if (subEditors != null)
        {
            while (!subEditors.IsEmpty())
            {
                Module m = (Module) subEditors.First();
                switch (m)
                {
                    case EditeurCoala eCoala:
                    {
                        // An EditeurCoala leaves the list after its Fermer call, whatever Fermer
                        // returns, so the while loop always advances.
                        eCoala.Fermer();
                        subEditors.RemoveIfPresent_eq_(m, "==");
                        break;
                    }
                    case Editor eCoala:
                    {
                        eCoala.Window?.Destroy();
                        subEditors.Remove(eCoala);
                        break;
                    }
                    default:
                    {
                        m.CloseEditor();
                        subEditors.Remove(m);
                        break;
                    }
                }
            }
        }
        
        // Unregisters the window from its manager when both are set.
        window?.Manager?.RemoveWindow(window);
        if (superEditor != null)
        {
            // The parent is notified of the window removal only for EVTEDOR sites.
            if (SiteCoala.siteCoalaClass._LeSite()?.EstEVTEDOR() ?? false)
            {
                superEditor.NotifyAddRemoveWindow(this, false);
            }
        }

        window = null;
    }

    /// <summary>
    /// Asks each sub-editor in turn and stops at the first refusal. When all agree but sub-editors
    /// remain open, the user must confirm with a yes/no dialog. With no sub-editor list, closing is
    /// allowed.
    /// </summary>
    public override bool CloseRequestFrom_(object? aController)
    {
        if (subEditors == null)
        {
            return true;
        }

        foreach (Module currentSubEditor in subEditors)
        {
            if (!currentSubEditor.CloseRequestFrom_(aController))
            {
                return false;
            }
        }

        if (!subEditors.IsEmpty())
        {
            return CoalaCommonDialog.ChoiceYesNo_(GuiResources.ClosingWindows, null, true);
        }

        return true;
    }


    public virtual void ControlInitializeFrom_(object? aController)
    {
    }

    public virtual void ControlTerminateFrom_(object? aController)
    {
    }

    public override CoalaCollection HandledUpd()
    {
        return Litteral_HandledUpd_1;
    }

    /// <summary>
    /// Invokes the link as a method by reflection on this editor when HandledUpd lists it and this
    /// is not the excluded editor. It then recurses into each sub-editor, so the whole subtree is
    /// visited.
    /// </summary>
    public override void PropagateUpd_with_with_except_(string aLink, object? arg1, object? arg2, Editor anEditor)
    {
        if ((this != anEditor) && HandledUpd().Includes_(aLink))
        {
            ReflectionHelper.Perform(this, aLink, arg1, arg2);
        }

        if (subEditors != null)
        {
            foreach (Module m in subEditors)
            {
                m.PropagateUpd_with_with_except_(aLink, arg1, arg2,
                    anEditor);
            }
        }
    }

    /// <summary>
    /// Starts at TopEditor so that every editor in the tree except the caller is offered the
    /// update; a call on a child reaches the root, the child's siblings and their sub-editors.
    /// </summary>
    public override void UpdAllButMe_with_with_(string aLink, object? arg1, object? arg2)
    {
        TopEditor().PropagateUpd_with_with_except_(aLink, arg1, arg2, this);
    }

    public void MenuFileQuit()
    {
        this.window.Destroy();
    }

    public virtual string AboutText()
    {
        return null;
    }

    public string HelpText()
    {
        return GuiResources.NotYetImplemented;
    }

    /// <summary>
    /// The File menu: close the window.
    /// </summary>
    public virtual WMenuBarItem MenuFichier()
    {
        WMenuBarItem menu = new WMenuBarItem();
        menu.AddMenuItem("Fermer").Click += (s, e) => MenuFileQuit();
        return menu;
    }

    /// <summary>
    /// Brings the editor's window to the front.
    /// </summary>
    public void AvantPlan()
    {
        Window?.Activate();
    }

    public virtual WMenuBarItem MenuHelp()
    {
        return null;
    }

    public virtual void MenuHelpAbout()
    {
        CoalaCommonDialog.MessageInfo_(AboutText());
    }

    public virtual void MenuHelpHelp()
    {
        CoalaCommonDialog.MessageInfo_(HelpText());
    }

    public virtual string? IniString() => null;

    /// <summary>
    /// Creates the association through the class factory, then sets its key and value; it can pair
    /// a label collection with a menu collection in the shape McmCreateView expects from McMenu.
    /// </summary>
    public CoalaAssociation MakeAssociation_value_(object key, object _value)
    {
        CoalaAssociation association =
            (CoalaAssociation) CoalaAssociation.coalaAssociationClass.NewInstance();
        association.SetObjectKey(key);
        association.Value = _value;
        return association;
    }

    public virtual CoalaAssociation? McMenu()
    {
        return null;
    }

    public override CoalaClass ThisClass
    {
        get
        {
            return editorClass;
        }
    }
}

public class EditorClass : ModuleClass
{
    public override object NewInstance()
    {
        return new Editor();
    }
}
