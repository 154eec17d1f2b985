/*
 * Acts as a minimal site for an IUbiVerbSource component. It reports the wrapped component,
 * creates a container on first use, claims non-design mode, and answers requests for
 * IMenuCommandService with itself. Its menu-command members do nothing, so the only live data path
 * is the Verbs property, which reads straight through to the component's own verb collection.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Valdera.Desktop.Design
{
    [Serializable]
    public class UbiVerbHelper : ISite, IMenuCommandService
    {
        #region Fields

        /// <summary>
        /// Not serialized, so after deserialization it is null and the Container getter builds a
        /// new empty one.
        /// </summary>
        [NonSerialized]
        private Container _mContainer;

        private readonly IUbiVerbSource _component;
        #endregion

        public UbiVerbHelper(IUbiVerbSource component) : base()
        {
            _component = component;
        }

        #region ISite Members

        [Browsable(false)]
        public IComponent Component
        {
            get { return _component; }
        }

        [Browsable(false)]
        public IContainer Container
        {
            get { return _mContainer ?? (_mContainer = new Container()); }
        }

        [Browsable(false)]
        public bool DesignMode
        {
            get { return false; }
        }

        #region Implementation of explicit interface members

        [Browsable(false)]
        string ISite.Name
        {
            // Fixed name; assignments are ignored, so the site's name cannot be changed.
            get { return "My Name"; }
            set
            {
                // No need to implement 
            }
        }

        #endregion

        #endregion

        #region IServices members

        public object GetService(Type serviceType)
        {
            // Any other service type yields null, so callers must handle a missing service.
            if (serviceType == typeof (IMenuCommandService)) return this;
            return null;
        }

        #endregion

        #region IMenuCommandService members

        public void AddCommand(MenuCommand command)
        {
            // No need to implement
        }

        public void RemoveVerb(DesignerVerb verb)
        {
            // No need to implement
        }

        public void RemoveCommand(MenuCommand command)
        {
            // No need to implement
        }

        public MenuCommand FindCommand(CommandID commandID)
        {
            // No need to implement
            return null;
        }

        public bool GlobalInvoke(CommandID commandID)
        {
            // No need to implement
            return false;
        }

        public void ShowContextMenu(CommandID menuID, int x, int y)
        {
            // No need to implement
        }

        public void AddVerb(DesignerVerb verb)
        {
            // No need to implement
        }

        #endregion

        #region Public properties

        [Browsable(false)]
        public virtual DesignerVerbCollection Verbs
        {
            // Throws NullReferenceException if the helper was built with a null component, because
            // the constructor stores it without a check.
            get { return _component.Verbs; }
        }

        #endregion
    }
}
