/*
 * Contract for writing ERM client and organisation business data onto company or entity roles, and
 * for recording an ERM client id against an establishment.
 */
using CalneLia.BusinessCloud.Erm.Responses;
using CalneLia.BusinessCloud.Organisation.Response;
using CalneLia.Core.Model.Contact;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.SfaConnector.FolderManagement
{
    public interface ISfaContactUpdater
    {
        Task<ICompanyRole> UpdateContactFromErmClientAsync(GetClientByIdResponse client, string idEtablissement, bool isContactCreation, CancellationToken cancellationToken);

        /// <summary>
        /// Takes the establishment id as a Guid, unlike the string form the other members use, and
        /// reports the outcome as a bool.
        /// </summary>
        Task<bool> UpdateErmClientIdAsync(Guid idEtablissement, Guid ermId);

        Task<ICompanyRole> UpdateEntityFromOrganisationClientAsync(string idEtablissement, GetBusinessByIdResponse business, GetMainBusinessAddressResponse businessAddress, CancellationToken cancellationToken);

        Task<IEntityRole> UpdateDefaultEntityOnActivation(string idEntityRole, Guid orgBusinessId, CancellationToken cancellationToken);
    }
}
