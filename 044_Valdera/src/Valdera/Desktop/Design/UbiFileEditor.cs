using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Security.Permissions;
using System.Windows.Forms;

using Valdera.Kernel.Core;

namespace Valdera.Desktop.Design
{
    /// <summary>
    /// Property-grid editor that opens a modal file dialog. Filter, default extension and start
    /// folder come per property from the grid, which must implement IUbiFileEditorProperties.
    /// </summary>
    public class UbiFileEditor : UITypeEditor
    {
        #region Constants
        /// <summary>
        /// Default dialog filter, used when the grid returns no settings or a null Filter.
        /// </summary>
        public const string FILTER = "All Files (*.*)|*.*|Compuserve GIF (*.gif)|*.gif "
                                     + "|JPEG (*.jpg)|*.jpg|PNG (*.png)|*.png";

        /// <summary>
        /// GetPaintValueSupported compares a property's filter with this exact string, so only
        /// properties returning it show the image marker.
        /// </summary>
        public const string IMG_FILES_FILTER = "Image Files (*.jpg;*.gif;*.png)|*.jpg;*.gif;*.png"
                                               + "|JPEG (*.jpg)|*.jpg|Compuserve GIF (*.gif) |*.gif|PNG (*.png) |*.png";

        public const string TXT_FILES_FILTER = "TXT (*.txt)|*.txt";

        public const string HTML_FILES_FILTER = "HTML (*.html;*.htm)|*.html;*.htm";

        public const string FaviconFilter = "ICON (*.ico)|*.ico;*.ico|All Files (*.*)|*.*";
        #endregion

        #region Edit methods
        /// <summary>
        /// Gets the editing style of the Edit method.
        /// </summary>
        /// <param name="context">An object that provide a context to call, to display a window, to display a dropdown UI.</param>
        /// <returns>UITypeEditorEditStyle.Modal represents a modal dialog box(So Edit window is showed)</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Context is not null
            if (context != null && context.Instance != null)
            {
                // Modal only when there is a context with an instance, so the grid shows the
                // ellipsis button.
                return UITypeEditorEditStyle.Modal;
            }
            return base.GetEditStyle(context);
        }
        #endregion

        #region PaintValue methods
        /// <summary>
        /// Gets a value indicating whether this UITypeEditor supports painting a representation
        /// of a property's value.
        /// </summary>
        /// <param name="context">
        /// </param>
        /// <returns>
        /// This method returns true if PaintValue is implemented.
        /// </returns>
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            // Throws UbiException when the grid is not an IUbiFileEditorProperties. Null
            // settings or a null Filter show no marker.
            UbiFileEditorProperties fep = (_getIUbiFileEditorProperties(context, null)).GetFileEditorProperties(context.PropertyDescriptor.Name, context.Instance);
            return fep != null && IMG_FILES_FILTER.Equals(fep.Filter);
        }

        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        public override void PaintValue(PaintValueEventArgs pe)
        {
            // Paints the base value first, then draws the text marker over it at the top-left
            // corner.
            base.PaintValue(new PaintValueEventArgs(pe.Context, Color.Black, pe.Graphics, pe.Bounds));
            Font tsideFont = new Font("Courier", 7.0f);
            pe.Graphics.DrawString("IMG", tsideFont, Brushes.Black, 1.0f, 1.0f);
            // The font is disposed here because it is created on every paint.
            tsideFont.Dispose();
        }
        #endregion

        /// <summary>
        /// Gets IFileEditorProperties Interface
        /// </summary>
        /// <param name="context">
        /// </param>
        /// <param name="provider">
        /// </param>
        private IUbiFileEditorProperties _getIUbiFileEditorProperties(ITypeDescriptorContext context, IServiceProvider provider)
        {
            IUbiFileEditorProperties ret = null;

            // First we try using the OwnerGrid
            PropertyInfo pi = context.GetType().GetProperty("OwnerGrid");
            // Reads OwnerGrid by reflection because the context type does not expose it publicly.
            // If the context type has no such property, pi is null and this line throws.
            IUbiFileEditorProperties tmp = pi.GetValue(context, null) as IUbiFileEditorProperties;
            if (tmp != null)
            {
                ret = tmp;
            }

            // Still null => Impossible to find the DataSource
            if (ret == null)
            {
                // Every caller needs the grid's settings, so a grid without the interface stops
                // the edit here.
                throw new UbiException("can't find a datasource for this dropdown");
            }
            return ret;
        }

        /// <summary>
        /// Edits the specified object's value using the editor style indicated by the
        /// method.
        /// </summary>
        /// <param name="context">
        ///     An object that represents this editor's context. This object can be used to
        ///     gain additional information about the environment.
        /// </param>
        /// <param name="provider">
        ///     A service provider object through which services can be obtained.
        /// </param>
        /// <param name="value">
        /// </param>
        /// <returns>
        /// </returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IUbiFileEditorProperties fileEditorProperties = _getIUbiFileEditorProperties(context, provider);

            // Null settings are allowed; EditValue(fep) then keeps its defaults.
            UbiFileEditorProperties fep = fileEditorProperties.GetFileEditorProperties(context.PropertyDescriptor.Name, context.Instance);
            object val = this.EditValue(fep);

            // An empty string means the dialog was cancelled, so the current value is returned
            // unchanged.
            if (val != null && !(val.Equals("")))
            {
                if (fileEditorProperties != null)
                {
                    // The grid may rewrite or check the chosen path before it is stored.
                    val = fileEditorProperties.CheckFileName(context.PropertyDescriptor.Name, (string)val);
                }
                return (val);
            }
            return (value);
        }

        /// <summary>
        /// Edits the specified object value with the desktop "OpenFile" dialog
        /// </summary>
        /// <param name="fep">
        /// the settings of the file dialog
        /// </param>
        /// <returns>
        /// </returns>
        public object EditValue(UbiFileEditorProperties fep)
        {
            // Create the openFileDialog
            OpenFileDialog dialog = new OpenFileDialog
            {
                Filter = FILTER,
                DefaultExt = "*.*",
                RestoreDirectory = true,
                InitialDirectory = UbiApplicationData.MyDocumentsFolder
            };

            //sets all settings if not null
            if (fep != null)
            {
                string filter = fep.Filter;
                string defaultExt = fep.DefaultExt;
                string initialDirectory = fep.InitialDirectory;

                if (filter != null)
                {
                    // Each setting replaces its default only when it is non-null. An empty string
                    // still replaces it.
                    dialog.Filter = filter;
                }
                if (defaultExt != null)
                {
                    dialog.DefaultExt = defaultExt;
                }
                if (initialDirectory != null)
                {
                    dialog.InitialDirectory = initialDirectory;
                }
            }

            // if we ok(has not pressed cancel), we return the file name of the file we have opened
            if (dialog.ShowDialog() != DialogResult.Cancel)
            {
                return dialog.FileName;
            }

            // Cancel returns "" and never null. The caller treats "" as no change.
            return "";
        }
    }

    /// <summary>
    /// Per-property settings for the file dialog. A null member keeps the dialog's default.
    /// </summary>
    public sealed class UbiFileEditorProperties
    {
        public string InitialDirectory { get; set; }

        public string Filter { get; set; }

        public string DefaultExt { get; set; }
    }
}
