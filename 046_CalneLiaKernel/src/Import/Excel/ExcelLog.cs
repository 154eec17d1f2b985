/*
 * Creates the Excel import log on the given file under the logger name "ExcelLogger".
 */
namespace CalneLia.Kernel.Import.Excel {
    public class ExcelLog : ImportLog {
        public ExcelLog(string fileLog)
            : base(fileLog) {
            LoggerName = "ExcelLogger";
        }
    }
}
