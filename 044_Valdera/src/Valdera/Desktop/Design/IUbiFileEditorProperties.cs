namespace Valdera.Desktop.Design
{
    /// <summary>
    /// Provides the settings of the file editor and checks the chosen file names.
    /// </summary>
    public interface IUbiFileEditorProperties
    {
        /// <summary>
        /// May return null, and the file dialog then uses its defaults. GetPaintValueSupported also
        /// needs the returned Filter to be non-null.
        /// </summary>
        UbiFileEditorProperties GetFileEditorProperties(string propertyName, object instance);

        /// <summary>
        /// Called only with a non-empty file name. The returned value is what gets stored.
        /// </summary>
        string CheckFileName(string propertyName, string fileName);
    }
}
