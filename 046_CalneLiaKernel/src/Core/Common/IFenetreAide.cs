/*
 * Public contract declaring one parameterless void method.
 */
namespace CalneLia.Kernel.Core.Common
{
    public interface IFenetreAide
    {
        void Cr();
    }
}
