/*
 * Creates the import log on the given file and gives it the logger name
 * "ComptaFECImmosANAAFALogger".
 */
namespace CalneLia.Kernel.Import.ComptaFECImmosANAAFA {
    public class ComptaFECImmosANAAFALog : ImportLog {
        public ComptaFECImmosANAAFALog(string fileLog)
            : base(fileLog) {
            LoggerName = "ComptaFECImmosANAAFALogger";
        }
    }
}
