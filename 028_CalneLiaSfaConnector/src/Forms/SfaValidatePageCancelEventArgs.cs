/*
 * A CancelEventArgs that also carries a page of type T, set at construction.
 */
namespace CalneLia.SfaConnector.Forms
{
    public class SfaValidatePageCancelEventArgs<T> : System.ComponentModel.CancelEventArgs
    {
        public T Page { get; set; }

        public SfaValidatePageCancelEventArgs(T page) : base()
        {
            this.Page = page;
        }
    }
}
