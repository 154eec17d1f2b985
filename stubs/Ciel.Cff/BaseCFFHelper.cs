// Stand-in for the reader of Ciel payroll data files (.CFF), which the takeover of a Ciel company file
// (032 RepriseCiel/RepriseCielManagerObject.cs) opens. The file format is another product's and is not described
// anywhere here, so no file can be read: Open answers false and the takeover goes on without those files.
using Valdera.Kernel.DateTime;

namespace AlteTra.Velnefen.RepriseCiel
{
    public class BaseCFFHelper
    {
        public bool Open(string fileName) { return false; }
        public void Close() { }
        public bool GoTop() { return false; }
        public bool GoNext() { return false; }
        public bool ReadRecord(long recordNumber) { return false; }
        public string GetFieldValueString(string field) { return null; }
        public decimal GetFieldValueDecimal(string field) { return 0m; }
        public bool GetFieldValueBoolean(string field) { return false; }
        public short GetFieldValueShort(string field) { return 0; }
        public long GetFieldValueLong(string field) { return 0; }
        public UbiDate GetFieldValueLDate(string field) { return null; }
    }
}
