namespace CalneLia.Kernel.Core.Json
{
    /// <summary>
    /// A JSON number, in _Number.
    /// </summary>
    public class JSONNumber : JSONAbstract
    {
        public JSONNumber(double value)
        {
            _Number = value;
        }

        public override bool IsDouble()
        {
            return true;
        }
    }
}
