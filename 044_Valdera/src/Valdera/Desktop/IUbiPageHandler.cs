namespace Valdera.Desktop
{
    /// <summary>
    /// The interface of a page able to validate its content.
    /// </summary>
    public interface IUbiPageHandler
    {
        /// <summary>
        /// When silent is true, the page validates without showing messages to the user.
        /// </summary>
        bool IsValid(bool silent);
    }
}
