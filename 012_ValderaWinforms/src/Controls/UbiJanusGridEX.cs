/*
 * Extends the Janus grid so it can take part in the framework's control handling. It reports
 * design mode, finds and caches its parent form through UbiControlHelper, and runs the shared load
 * step before raising AfterLoad. It also sums the widths of visible root-table columns, while Init
 * does nothing.
 */
using System;
using System.ComponentModel;
using Janus.Windows.GridEX;

namespace Valdera.Winforms.Controls
{
    public class UbiJanusGridEX : GridEX, IUbiControl
    {
        #region IUbiControl Members

        bool IUbiControl.UbiDesignMode
        {
            get
            {
                return this.DesignMode;
            }
        }

        private UbiForm _parentForm = null;
        UbiForm IUbiControl.ParentForm
        {
            get
            {
                // The lookup repeats on each read until it returns a form; after that, the cached
                // form is reused.
                if (_parentForm == null)
                {
                    _parentForm = UbiControlHelper.GetParentForm(this);
                }
                return _parentForm;
            }
        }

        void IUbiControl.Init()
        {
            
        }
        #endregion

        #region AfterLoad

        /// <summary>
        /// Event fire when the control is load.
        /// </summary>
        [Category("Ubiquis Configuration"), Description("Event fired when the control has been loaded.")]
        public event EventHandler AfterLoad;

        /// <summary>
        /// Méthode du controle.
        /// </summary>
        public virtual void Load()
        {
            UbiControlHelper.Load(this);
            // AfterLoad handlers run only after UbiControlHelper.Load has returned.
            if (AfterLoad != null)
            {
                AfterLoad(this, new EventArgs());
            }
        }

        #endregion

        #region ColumnsWidth

        public int ColumnsWidth
        {
            get
            {
                int myReturn = 0;
                // Only visible columns count: visible widths 80 and 120 plus a hidden 50 give 200,
                // and no columns give 0.
                foreach (GridEXColumn myColumn in this.RootTable.Columns)
                {
                    if (myColumn.Visible)
                    {
                        myReturn += myColumn.Width;
                    }
                }
                return myReturn;
            }
        }

        #endregion
    }
}
