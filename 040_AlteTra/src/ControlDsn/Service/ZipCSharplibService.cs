using ControlDsn.Interface;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using AlteTra.Service.ControlDsn.Data;

namespace ControlDsn.Service
{
    /// <summary>
    /// Implements the zip service used by the DSN control client: wraps outgoing declarations and
    /// inflates returned reports, recording failures on the shared state object instead of
    /// throwing.
    /// </summary>
    public class ZipCSharplibService : IZipService
    {
        /// <summary>
        /// Deflate the received report
        /// </summary>
        /// <param name="report">Byte array of the compressed report</param>
        /// <param name="state">Object carrying the return status of the Zip to be updated</param>
        /// <returns>Byte array of the deflated report</returns>
        public byte[] UnzipReport(byte[] report, DsnControlInfo state)
        {
            byte[] result = null;
            try
            {
                using (var stream = new System.IO.MemoryStream(report))
                using (var s = new ZipInputStream(stream))
                {
                    // Only the first entry is read; a report archive holding several files yields
                    // just the first one's content.
                    s.GetNextEntry();
                    using (var streamWriter = new System.IO.MemoryStream())
                    {
                        StreamUtils.Copy(s, streamWriter, new byte[4096]);
                        result = streamWriter.ToArray();
                    }
                }
            }
            catch (System.Exception ex)
            {
                // On failure the level marks the unzip step and the method returns null, so
                // callers must check state rather than expect an exception.
                state.Level = ServiceDsnControl.UnZip;
                state.LastErrorMessage = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Check if the file to send is a Zip, else it zips it
        /// </summary>
        /// <param name="filename">Name of file to stock in zip</param>
        /// <param name="dsn">Byte array of the file content</param>
        /// <param name="state">Object carrying the return status of the Zip to be updated</param> 
        /// <returns></returns>
        public byte[] ZipDsn(string filename, byte[] dsn, DsnControlInfo state)
        {
            byte[] result = null;
            try
            {
                // Input already starting with the zip signature is sent unchanged, so a caller may
                // pass either raw or pre-zipped content.
                if (!IsZip(dsn))
                {
                    return ZipData(dsn, filename);
                }

                result = dsn;
            }
            catch (System.Exception ex)
            {
                // Like unzipping, a zip failure returns null with the level set to Zip.
                state.Level = ServiceDsnControl.Zip;
                state.LastErrorMessage = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Check if file is a real zip
        /// </summary>
        /// <param name="data">Array of byte of file with the title "PK" in the two first bytes</param>
        /// <returns>True if the file is a ZIP, False if not</returns>
        public bool IsZip(byte[] data)
        {
            // Checks only the two-byte "PK" local header signature; arrays shorter than two bytes
            // are treated as not zipped rather than throwing.
            return data.Length > 1 && data[0] == 0x50 && data[1] == 0x4B;
        }

        /// <summary>
        /// Zip a simple file into a byte array
        /// </summary>
        /// <param name="dataToZip">File to zip</param>
        /// <param name="zipEntryName">Name of the file in the zip</param>
        /// <returns>Byte array of the zipped file</returns>
        private static byte[] ZipData(byte[] dataToZip, string zipEntryName)
        {
            byte[] result;
            using (var stream = new System.IO.MemoryStream(dataToZip))
            using (var streamWriter = new System.IO.MemoryStream())
            {
                using (var zip = new ZipOutputStream(streamWriter))
                {
                    // Compression level 3 on SharpZipLib's 0 to 9 scale.
                    zip.SetLevel(3);
                    var entry = new ZipEntry(zipEntryName);
                    entry.DateTime = System.DateTime.Now;
                    zip.PutNextEntry(entry);
                    StreamUtils.Copy(stream, zip, new byte[4096]);
                    zip.CloseEntry();
                }

                // ToArray is read after the ZipOutputStream is disposed, because the central
                // directory is written only on close; reading earlier gives an incomplete archive.
                result = streamWriter.ToArray();
            }

            return result;
        }
    }
}
