/*
 * Enumerates Crm integration errors in bands: company errors from 1, contact errors from 50, group
 * errors at 100, and 999 for unexpected failures. None is 0, the value of an unset field.
 */
using Newtonsoft.Json.Linq;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Crm
{
    public enum CrmBusinessError
    {
        None = 0,
        CompanyDoesNotExists = 1,
        CompanyIdMissing = 2,
        CompanyCodeMissing = 3,
        CompanyCodeConflict = 4,
        CompanyCreationFailed = 5,
        CompanyNameMissing = 6,
        CompanyContactCreationFailed = 7,

        CompanyContactIdMissing = 50,
        CompanyContactDoesNotExists = 51,
        ContactAlreadyExistsForContactType = 52,
        ContactTypeMissing = 53,
        ContactIdMissing = 54,
        ContactDoesNotExists = 55,
        ContactTypeMismatch = 56,


        GroupDoesNotExists = 100,

        Unexpected = 999

    }
}
