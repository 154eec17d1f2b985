/*
 * Declares one bool comparison against another IGroupeDeClasses.
 */
namespace CalneLia.Kernel.Core
{
    public interface IGroupeDeClasses
    {
        bool AUnIndicePlusPetitQue_(IGroupeDeClasses groupeDeClasses);
    }
}
