namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// A drop-down list control a renderer creates for a combo or split label.
    /// </summary>
    public interface IWDropDownList
    {
        string Name { get; set; }
        bool Enabled { get; set; }
        void Show();
        void Hide();
    }
}
