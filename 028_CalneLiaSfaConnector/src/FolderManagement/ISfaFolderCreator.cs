/*
 * Contract for creating a folder, returned as a company role, from an ERM client response together
 * with client and fiscal information models.
 */
using CalneLia.BusinessCloud.Erm.Responses;
using CalneLia.BusinessCloud.Organisation.Response;
using CalneLia.Core.Model.Contact;
using CalneLia.SfaConnector.Models;
using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.SfaConnector.FolderManagement
{
    internal interface ISfaFolderCreator
    {
        Task<ICompanyRole> CreateFolderFromSfaAsync(GetClientByIdResponse client, ClientInfos clientInformation, FiscalInfos fiscalInformation, CancellationToken cancellationToken);
    }
}
