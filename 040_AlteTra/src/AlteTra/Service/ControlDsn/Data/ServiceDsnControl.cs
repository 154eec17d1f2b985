/*
 * Names the DSN control steps: authorization, posting, upload, result and zipping.
 */
namespace AlteTra.Service.ControlDsn.Data
{
    public enum ServiceDsnControl
    {
        Authorization,
        Post,
        Blob,
        Result,
        UnZip,
        Zip,
    }
}
