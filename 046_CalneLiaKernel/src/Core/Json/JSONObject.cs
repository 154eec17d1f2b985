using CalneLia.Kernel.Core.CoalaType;

namespace CalneLia.Kernel.Core.Json
{
    /// <summary>
    /// A JSON object: its members by name in Pairs.
    /// </summary>
    public class JSONObject : JSONAbstract
    {
        public JSONObject()
        {
            Pairs = new CoalaDictionary();
        }

        public override bool IsObject()
        {
            return true;
        }
    }
}
