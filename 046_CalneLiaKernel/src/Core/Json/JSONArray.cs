using CalneLia.Kernel.Core.CoalaType;

namespace CalneLia.Kernel.Core.Json
{
    /// <summary>
    /// A JSON array: its elements in _Array.
    /// </summary>
    public class JSONArray : JSONAbstract
    {
        public JSONArray()
        {
            _Array = new CoalaCollection();
        }

        public override bool IsArray()
        {
            return true;
        }
    }
}
