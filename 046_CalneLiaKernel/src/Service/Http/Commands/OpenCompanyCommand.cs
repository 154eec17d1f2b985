using System;
using Newtonsoft.Json;

namespace CalneLia.Kernel.Service.Http.Commands
{
    /// <summary>
    /// The read-only Type is serialized as the namespace-qualified class name without an assembly,
    /// and CommandHandlerProcessor resolves it with Type.GetType. Renaming or moving this class
    /// breaks payloads that carry the old name.
    /// </summary>
    public class OpenCompanyCommand : IOpenFormCommand
    {
        /// <summary>
        /// Gets or sets the client identifier.
        /// </summary>
        /// <value>
        /// The client identifier.
        /// </value>
        public Guid ClientId { get; set; }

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
        public string Type => typeof(OpenCompanyCommand).ToString();
    }
}
