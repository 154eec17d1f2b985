/*
 * Wraps a WExternalWindow in a Module so it takes part in the editor tree. Opening registers the
 * editor with its parent's SubEditors, makes sure a window exists through InitTopView, and opens
 * it. CloseNotifyFrom_ undoes this by leaving the parent, closing every child and removing the
 * window from its manager.
 */
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Gui.Editeur;
using CalneLia.Kernel.Model.Common;

// ReSharper disable once CheckNamespace
namespace CalneLia.Kernel.Gui.Editors
{
    /// <summary>
    /// External window encapsulated inside an editor.
    /// </summary>
    public sealed class WExternalEditor : Module
    {
        public static WExternalEditorClass wExternalEditorClass = new WExternalEditorClass();

        public override Core.Common.CoalaClass ThisClass
        {
            get { return wExternalEditorClass; }
        }

        public WExternalWindow ExternalWindow { get; private set; }

        public override void OpenEditorFrom_(Module anEditor)
        {
            superEditor = anEditor;
            if (superEditor != null)
            {
                superEditor.SubEditors.Add(this);
            }

            InitTopView();
            InitSubViews();
            ExternalWindow.Open();
        }

        /// <summary>
        /// A window that is not a WExternalWindow becomes null through the cast, so InitTopView
        /// then creates a new one.
        /// </summary>
        public override void OpenEditorFrom_with_(Module anEditor, IWindow aWindow)
        {
            ExternalWindow = aWindow as WExternalWindow;
            superEditor = anEditor;
            if (superEditor != null)
            {
                superEditor.SubEditors.Add(this);
            }

            InitTopView();
            InitSubViews();
            ExternalWindow.Open();
        }

        /// <summary>
        /// Only destroys the window; unlike CloseNotifyFrom_, it does not touch the parent or the
        /// children.
        /// </summary>
        public override void CloseEditor()
        {
            ExternalWindow.Destroy();
        }

        public override void InitTopView()
        {
            if (ExternalWindow == null)
            {
                ExternalWindow = new WExternalWindow();
            }
        }

        /// <summary>
        /// The window is removed and cleared last, after all children are closed, and stays null
        /// until a new one is set or created.
        /// </summary>
        public override void CloseNotifyFrom_(object aController)
        {
            if (superEditor != null)
            {
                superEditor.SubEditors.Remove(this);
            }

            if (subEditors != null)
            {
                // The loop ends only when every child leaves the list; a Coala editor leaves it
                // after its Fermer call, whatever Fermer returns.
                while (!subEditors.IsEmpty())
                {
                    var _module = (Module)subEditors.First();
                    // Each kind of child is closed its own way: a Coala editor through Fermer, an
                    // Editor by destroying its window, and any other module through CloseEditor.
                    // Each is then removed from the list.
                    if (_module is EditeurCoala _coala)
                    {
                        _coala.Fermer();
                        subEditors.RemoveIfPresent_eq_(_module, "==");
                    }
                    else if (_module is Editor _editor)
                    {
                        _editor.Window.Destroy();
                        subEditors.Remove(_editor);
                    }
                    else
                    {
                        _module.CloseEditor();
                        subEditors.Remove(_module);
                    }
                }
            }

            ExternalWindow.Manager.RemoveWindow(ExternalWindow);
            ExternalWindow = null;
        }
    }

    public sealed class WExternalEditorClass : ModuleClass
    {
        public override object NewInstance()
        {
            return new WExternalEditor();
        }
    }
}
