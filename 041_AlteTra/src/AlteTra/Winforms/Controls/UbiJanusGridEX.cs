/*
 * Fits the Janus grid into the Ubi control framework: it finds and caches its parent form, needs
 * no binding setup in Init, and its Load runs the shared helper load before raising AfterLoad.
 */
using System;
using System.ComponentModel;

using Janus.Windows.GridEX;

using Valdera.Kernel.DataBinding;
using Valdera.Winforms;

namespace AlteTra.Winforms.Controls
{
    /// <summary>
    /// Composant Janus GridEX Ubiquis.
    /// </summary>
    public class UbiJanusGridEX : GridEX, IUbiControl
    {

        #region Variables globales

        private UbiForm _parentForm;

        #endregion

        #region IUbiControl Members

        bool IUbiControl.UbiDesignMode
        {
            get { return DesignMode; }
        }

        UbiForm IUbiControl.ParentForm
        {
            get
            {
                // The form lookup runs once and is then cached; a null result is not cached, so
                // the lookup repeats.
                return _parentForm ??
                       (_parentForm = UbiControlHelper.GetParentForm(this));
            }
        }

        void IUbiControl.Init()
        {
        }

        #endregion
        #region Loading

        /// <summary>
        /// Fired when the control has been loaded.
        /// </summary>
        [Category("Ubiquis Configuration")]
        [Description("Event fired when the control has been loaded.")]
        public event EventHandler AfterLoad;
        /// <summary>
        /// Chargement complet du composant.
        /// </summary>
        public virtual void Load()
        {
            UbiControlHelper.Load(this);
            // AfterLoad is raised only after the helper load returns; if that load throws, the
            // event is not raised.
            var afterLoad = AfterLoad;
            afterLoad?.Invoke(this, new EventArgs());
        }

        #endregion
        /// <summary>
        /// Returns the sum of visible columns width
        /// </summary>
        public int ColumnsWidth
        {
            get
            {
                var width = 0;

                // Only root-table columns count, and hidden ones are skipped: visible widths 100
                // and 50 plus a hidden 80 give 150; no columns give 0.
                foreach (GridEXColumn column in RootTable.Columns)
                {
                    if (column.Visible)
                    {
                        width += column.Width;
                    }
                }

                return width;
            }
        }
    }
}
