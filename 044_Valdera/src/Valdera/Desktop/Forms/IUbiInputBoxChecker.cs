namespace Valdera.Desktop.Forms
{
    /// <summary>
    /// Checks the text typed in an input box.
    /// </summary>
    public interface IUbiInputBoxChecker
    {
        /// <summary>
        /// Returns whether the typed text is accepted.
        /// </summary>
        bool IsInputTextValid(string text);
    }
}
