/*
 * Creates the Yooz import log on the given file under the logger name "YoozLogger".
 */
namespace CalneLia.Kernel.Import.Yooz {
    public class YoozLog : ImportLog {
        public YoozLog(string fileLog)
            : base(fileLog) {
            LoggerName = "YoozLogger";
        }
    }
}
