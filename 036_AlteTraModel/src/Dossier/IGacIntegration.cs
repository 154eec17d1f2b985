/*
 * Declares stored integration state: access and refresh tokens with ExpiresIn and IssueDate, and a
 * read-only HasExpired flag. It also holds site and journal identifiers, a business name, a status
 * and the last error text.
 */
namespace AlteTra.Model.Dossier
{
    using AlteTra.Model.Main;
    using Valdera.Kernel;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Meta;

    public partial interface IGacIntegration : IPaieTransactable
    {
        string AccessToken { get; set; }
        string RefreshToken { get; set; }
        int ExpiresIn { get; set; }
        string SiteId { get; set; }
        
        string State { get; set; }

        bool HasExpired { get; }

        UbiTimestamp IssueDate { get; set; }

        string JournalId { get; set; }

        string BusinessName { get; set; }

        GacIntegrationStatus Status { get; set; }

        string LastError { get; set; }
        
        string JournalName { get; set; }
    }
}
