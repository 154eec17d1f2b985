namespace CalneLia.Kernel.Core
{
    /// <summary>
    /// An object of the Coala language.
    /// </summary>
    public interface IObjectGoo
    {
    }
}
