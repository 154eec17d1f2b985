using System;
using Newtonsoft.Json;

namespace CalneLia.Kernel.Service.Http.Commands
{
    /// <summary>
    /// Like OpenCompanyCommand without ClientId. The serialized Type again holds the full class
    /// name, so a rename invalidates existing payloads.
    /// </summary>
    public class OpenEntityCommand : IOpenFormCommand
    {
        /// <summary>
        /// Gets or sets the auth0.
        /// </summary>
        /// <value>
        /// The auth0.
        /// </value>
        public string Auth0 { get; set; }

        /// <summary>
        /// Gets or sets the user identifier.
        /// </summary>
        /// <value>
        /// The user identifier.
        /// </value>
        public Guid UserId { get; set; }

        /// <summary>
        /// Gets or sets the identifier of the tenant platform.
        /// </summary>
        public Guid TenantId { get; set; }

        /// <summary>
        /// Gets or sets the identifier of the management platform.
        /// </summary>
        public Guid ClientManagementTenantId { get; set; }

        /// <summary>
        /// Gets the type of the command.
        /// </summary>
        /// <value>
        /// The type of the command.
        /// </value>
        public string Type => typeof(OpenEntityCommand).ToString();
    }
}
