using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui.Widgets;

namespace CalneLia.Kernel.Gui.Editors;

/// <summary>
/// A part of the program that opens windows: it is opened from the module above it, keeps the
/// modules it opened, and passes updates along that tree.
/// </summary>
public abstract class Module : Coala
{
    protected CoalaCollection subEditors;
    protected Module superEditor;

    public CoalaCollection SubEditors
    {
        get { return subEditors; }
    }

    public Module SuperEditor
    {
        get { return superEditor; }
    }

    public virtual void OpenEditorFrom_(Module anEditor)
    {
        superEditor = anEditor;
    }

    public virtual void OpenEditorFrom_with_(Module anEditor, IWindow aWindow)
    {
        OpenEditorFrom_(anEditor);
    }

    public virtual void CreateTopView()
    {
    }

    public virtual void InitTopView()
    {
    }

    public virtual void InitSubViews()
    {
    }

    /// <summary>
    /// Fills the controls once the window is loaded.
    /// </summary>
    public virtual void InitWidgets()
    {
    }

    public virtual string GetTitle()
    {
        return ThisClass._Name();
    }

    public virtual void CloseEditor()
    {
    }

    public virtual void CloseNotifyFrom_(object aController)
    {
    }

    public virtual bool CloseRequestFrom_(object aController)
    {
        return true;
    }

    /// <summary>
    /// The update links the module answers.
    /// </summary>
    public virtual CoalaCollection HandledUpd()
    {
        return new CoalaCollection();
    }

    public virtual void PropagateUpd_with_with_except_(string aLink, object arg1, object arg2, Editor anEditor)
    {
    }

    public virtual void UpdAllButMe_with_with_(string aLink, object arg1, object arg2)
    {
    }

    /// <summary>
    /// The module at the top of the tree.
    /// </summary>
    public Module TopEditor()
    {
        Module m = this;
        while (m.superEditor != null)
            m = m.superEditor;
        return m;
    }

    /// <summary>
    /// Told when a window of a module below opens or closes.
    /// </summary>
    public virtual void NotifyAddRemoveWindow(Editor anEditor, bool added)
    {
    }
}

public class ModuleClass : CoalaClass
{
    public override object NewInstance()
    {
        throw new System.NotSupportedException("Module is abstract");
    }
}
