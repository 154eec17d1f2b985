/*
 * Contract for archive handling around the control service: zipping a DSN under a file name,
 * unzipping a returned report, and checking whether bytes form a zip archive. Each transform also
 * receives the DsnControlInfo state.
 */
using AlteTra.Service.ControlDsn.Data;

namespace ControlDsn.Interface
{
    public interface IZipService
    {
        /// <summary>
        /// Unzip the report
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        byte[] UnzipReport(byte[] report, DsnControlInfo state);

        /// <summary>
        /// Zip the dsn to control in new dsn
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="dsn"></param>
        /// <returns></returns>
        byte[] ZipDsn(string filename, byte[] dsn, DsnControlInfo state);

        /// <summary>
        /// Vérify is it is a zip file
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        bool IsZip(byte[] data);
    }
}
