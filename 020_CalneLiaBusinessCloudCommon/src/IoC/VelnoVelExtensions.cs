/*
 * Registers the authentication manager and the token resolver as singletons for dependency
 * injection.
 */
using Microsoft.Extensions.DependencyInjection;
using CalneLia.BusinessCloud.Common.OAuth2;

namespace CalneLia.BusinessCloud.Common.IoC
{
    public static class VelnoVelExtensions
    {
        public static IServiceCollection AddVelnoVel(this IServiceCollection container)
        {
            //Authentication
            container.AddSingleton<ISbcAuthenticationManager, SbcAuthenticationManager>();
            container.AddSingleton<IAuthenticationEvents, SbcAuthenticationManager>();
            container.AddSingleton<ITokenResolver, TokenResolver>();
            
            return container;
        }
    }

    /// <summary>
    /// Empty type used only as the category for ILogger&lt;VelnoVel&gt; in ProxyBase and
    /// SbcAuthenticationManager.
    /// </summary>
    public class VelnoVel
    {
    }
}
