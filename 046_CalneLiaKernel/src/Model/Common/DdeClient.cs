namespace CalneLia.Kernel.Model.Common
{
    /// <summary>
    /// The DDE link to another Windows program, shared by the objects once opened.
    /// </summary>
    public class DdeClient
    {
    }
}
