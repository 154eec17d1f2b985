/*
 * Stands for the JSON null value: IsNull answers true for every instance.
 */
namespace CalneLia.Kernel.Core.Json
{
    /// <summary>
    /// JSON null.
    /// </summary>
    public class JSONNull : JSONAbstract
    {
        public override bool IsNull()
        {
            return true;
        }
    }
}
