namespace CalneLia.Kernel.Core.Json
{
    /// <summary>
    /// A JSON string, in _String.
    /// </summary>
    public class JSONString : JSONAbstract
    {
        public JSONString(string value)
        {
            _String = value;
        }

        public override bool IsString()
        {
            return true;
        }
    }
}
