/*
 * Describes the outcome of an OAuth 2.0 sign-in: the bearer token and its lifetime, the identities
 * returned, a status or error, an authorisation code, and a log list alongside an AddLog method.
 */
using System;
using System.Collections.Generic;

namespace CalneLia.Core.SageId
{
    /// <summary>
    /// Résultat d'une authentification OAuth 2.0.
    /// </summary>
    public interface IOAuth2Result
    {
        string Bearer { get; set; }
        TimeSpan ExpiresIn { get; set; }
        DateTime? ExpiryDate { get; set; }
        string SageId { get; set; }
        string CloudId { get; set; }
        string Email { get; set; }
        string Error { get; set; }
        OAuth2ResultStatus Status { get; set; }
        List<string> Logs { get; set; }
        string AuthorisationCode { get; set; }
        bool MustRequestClientCredential { get; set; }

        void AddLog(string log);
    }
}
