/*
 * Three log severities: Information 0, Warning 1 and Error 2.
 */
namespace CalneLia.Kernel.Core.Common
{
    public enum LogEntryType
    {
        Information = 0,
        Warning = 1,
        Error = 2,
    }
}
