namespace CalneLia.Kernel.Core.Json
{
    /// <summary>
    /// JSON true or false, in BoolValue.
    /// </summary>
    public class JSONBoolean : JSONAbstract
    {
        public JSONBoolean(bool value)
        {
            BoolValue = value;
        }

        public override bool IsLong()
        {
            return true;
        }
    }
}
