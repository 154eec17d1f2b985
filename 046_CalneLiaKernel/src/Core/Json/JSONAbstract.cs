using CalneLia.Kernel.Core.CoalaType;

namespace CalneLia.Kernel.Core.Json
{
    /// <summary>
    /// A JSON value as the scripts read it: its kind tells which of its fields holds it.
    /// </summary>
    public abstract class JSONAbstract
    {
        public double _Number;
        public bool BoolValue;
        public string _String;
        public CoalaCollection _Array;
        public CoalaDictionary Pairs;

        public virtual bool IsDouble()
        {
            return false;
        }

        /// <summary>
        /// True for true and false, kept in BoolValue.
        /// </summary>
        public virtual bool IsLong()
        {
            return false;
        }

        public virtual bool IsString()
        {
            return false;
        }

        public virtual bool IsArray()
        {
            return false;
        }

        public virtual bool IsObject()
        {
            return false;
        }

        public virtual bool IsNull()
        {
            return false;
        }
    }
}
