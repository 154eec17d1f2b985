namespace CalneLia.Kernel.Model.Common
{
    /// <summary>
    /// The generator of the EDIFACT messages the objects send, shared by them once set.
    /// </summary>
    public class EdifactGenerator
    {
    }
}
