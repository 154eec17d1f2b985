/*
 * Contract for the control-service exchange: get an authorization, upload data, post the DSN with
 * a version, then fetch the result bytes, where each step takes the previous step's output.
 */
using Sage.Edi.Declarations.Data.DsnControls;
using AlteTra.Service.ControlDsn.Data;
using System;

namespace AlteTra.Service.ControlDsn.Interface
{
    public interface IRequester
    {
        DsnAuthorization GetAuthorization(DsnControlInfo state);

        Boolean UploadData(DsnAuthorization authorization, byte[] data, DsnControlInfo state);

        DsnPostResult PostDsn(DsnAuthorization authorization, DsnControlInfo state, String version);

        byte[] GetResult(DsnPostResult resultPost, DsnControlInfo state);

        String AuthorizationToken { get; set; }
    }
}
