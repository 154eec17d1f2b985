/*
 * Outcome of one web-service call: status, body and error text; status starts as OK until a
 * response or failure sets it.
 */
using System.Net;

namespace AlteTra.Service.ControlDsn.Data
{
    internal sealed class DsnControlResponse
    {
        internal DsnControlResponse()
        {
            HttpStatusCode = HttpStatusCode.OK;
        }

        internal HttpStatusCode HttpStatusCode { get; set; }

        internal string Result { get; set; }
     
        internal string ErrorMessage { get; set; }
    }
}
