namespace CalneLia.Kernel.Core.Gui
{
    /// <summary>
    /// Base of the presenters: holds the view a presenter drives.
    /// </summary>
    public abstract class Presenter<TView> where TView : IView
    {
        protected Presenter(TView view)
        {
            View = view;
        }

        public TView View { get; private set; }
    }
}
