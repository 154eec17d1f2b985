/*
 * Contract with one read-write string property, Nom.
 */
namespace CalneLia.Kernel.Core.Common
{
    public interface ICollaborateur
    {
        string Nom { get; set; }
    }
}
