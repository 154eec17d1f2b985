/*
 * A COM-visible, read-only contract for a PAS CRM result response: its query parameters, running
 * or done status, CRM identifier, count and array of result entries.
 */
using Sage.EdiPostFront.PasModel.PasResultCrm;
using System;
using System.Runtime.InteropServices;

namespace Sage.EdiPostFront.ComModels.Pas.PasResultCrm
{
    [Guid("C22D94EE-3C35-4780-AAB1-DF85B16DC11C")]
    [ComVisible(true)]
    public interface IPasResultResponse
    { 
        IPasQueryParameters Parameters {
            get;
        }
        PasResultStatus Status {
            get;
        }
        String CrmID  {
            get;
        }
        int Count  {
            get;
        }
        IPasResultCrm[] Data {
            get;
        }
    }
}
