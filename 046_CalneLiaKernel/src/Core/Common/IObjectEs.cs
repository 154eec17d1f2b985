/*
 * Internal contract with one bool test taking a Coala argument.
 */
namespace CalneLia.Kernel.Core.Common
{
    internal interface IObjectEs
    {
        bool _LesEqu(Coala unAutre);
    }
}
