/*
 * Registers the organisation client in the dependency container as one shared instance, which is
 * built the first time it is resolved. The factory takes a logger and a token resolver from the
 * container, keeps the given bridge url, and gives the client a delegate for making HTTP clients.
 */
namespace CalneLia.BusinessCloud.Organisation.IoC
{
    using System.Net.Http;

    using Microsoft.Extensions.DependencyInjection;
    using CalneLia.BusinessCloud.Common;
    using CalneLia.BusinessCloud.Common.HttpClient;
    using CalneLia.BusinessCloud.Common.IoC;
    using CalneLia.Core.Log;

    /// <summary>
    /// Organisation extensions.
    /// </summary>
    public static class OrganisationExtensions
    {
        /// <summary>
        /// Adds <see cref="IOrganisationClient"/> to the DI container.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="bridgeUrl">The bridge url.</param>
        /// <returns>An instance of <see cref="IServiceCollection"/> to chain.</returns>
        public static IServiceCollection AddOrganisationClient(this IServiceCollection container, string bridgeUrl)
        {
            // A singleton factory runs only on first resolution, so the bridge url and the
            // resolved services stay fixed for the container's lifetime. The container is returned
            // so calls can be chained.
            return container.AddSingleton<IOrganisationClient>(serviceProvider =>
                                                                   {
                                                                       // GetRequiredService throws if no logger of this
                                                                       // type is registered, so resolving the client fails.
                                                                       // The same logger goes to both the HTTP client
                                                                       // factory and the client.
                                                                       var logger = serviceProvider
                                                                           .GetRequiredService<ILogger
                                                                               <VelnoVel>>();

                                                                       // ITokenResolver must also be registered before the
                                                                       // client is first resolved.
                                                                       return new OrganisationClient(
                                                                           () =>
                                                                           {
                                                                               // A delegate is passed instead of a client, so the
                                                                               // client chooses when and how often to call it.
                                                                               return
                                                                               SbcHttpClientFactory
                                                                                   .CreateDefaultVelnoVelClient
                                                                                   (logger);
                                                                           },
                                                                           serviceProvider
                                                                               .GetRequiredService<
                                                                                   ITokenResolver>(),
                                                                           bridgeUrl,
                                                                           logger);
                                                                   });
        }
    }
}
