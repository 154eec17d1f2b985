/*
 * Groups an ERM client response with two sets of details to fill for it: general client
 * information and fiscal settings. The constructor keeps the given client and creates empty
 * ClientInfos and FiscalInfos. All three properties are get-only, so these holders cannot be
 * replaced and can only be filled in place.
 */
using CalneLia.BusinessCloud.Erm.Responses;

namespace CalneLia.SfaConnector.Models
{
    public class ClientCreation
    {
        /// <summary>
        /// The client is stored exactly as given, with no null check.
        /// </summary>
        public ClientCreation(GetClientByIdResponse client)
        {
            ClientInformations = new ClientInfos();
            FiscalInformations = new FiscalInfos();
            Client = client;
        }

        public GetClientByIdResponse Client { get; }
        public ClientInfos ClientInformations { get; }
        public FiscalInfos FiscalInformations { get; }
    }

    public class ClientInfos
    {
        public string Name { get; set; }
        public string Code { get; set; }
        public string RegistrationNumber { get; set; }
        public string Category { get; set; }
        /// <summary>
        /// Optional folder group; it stays null unless a caller sets it.
        /// </summary>
        public FolderGroupInfo FolderGroup { get; set; }
    }

    public class FiscalInfos
    {
        public string FiscalStatus { get; set; }
        public string FiscalSystem { get; set; }
        public string TvaSystem { get; set; }
        public string TvaPeriodicity { get; set; }
        public string EditdfcRof { get; set; }
        public string EditdfcMereRof { get; set; }
        public string EditdfcFilleRof { get; set; }
        public string EditdfcCvaeRof { get; set; }
        public string EditvaRof { get; set; }
        public string EdipaiementCvaRof { get; set; }
        public string EdipaiementIsRof { get; set; }
        public string EdipaiementTsRof { get; set; }
        public string EdipaiementRcmRof { get; set; }
        public string CfeRof { get; set; }
    }
}
