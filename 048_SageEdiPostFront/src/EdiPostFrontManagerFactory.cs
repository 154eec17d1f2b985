using System;
using Sage.EdiPostFront.ComModels;
using Sage.EdiPostFront.Configs.Model;
using Sage.EdiPostFront.OAuthProviders.Contracts;

namespace Sage.EdiPostFront
{
    public static class EdiPostFrontManagerFactory
    {
        static EdiPostFrontManagerFactory()
        {
            RuntimeInitializer.EnsureInitialized();
        }

        /// <summary>
        /// Instancie un nouveau EdiPostFrontManager à destination de nos services
        /// </summary>
        /// <param name="environement">L'environement sur lequel les services doivent être appellés</param>
        /// <param name="clientId">clientId de l'application utilisant le sdk (correspond au cloudId découpleClientId)</param>
        /// <param name="customerCode">code client client win GFS</param>
        /// <returns>EdiPostFrontManager</returns>
        public static EdiPostFrontManager CreateCloudIdEdiPostFrontManager(enEnvironement environement, string clientId, string customerCode)
        {
            // An empty scope is passed on rather than null.
            return CreateCloudIdEdiPostFrontManager(environement, clientId, customerCode, string.Empty);
        }

        /// <summary>
        /// Instancie un nouveau EdiPostFrontManager à destination de nos services
        /// </summary>
        /// <param name="environement">L'environement sur lequel les services doivent être appellés</param>
        /// <param name="scope">Les scope à utilisé pour l'authentification cloudid</param>
        /// <param name="clientId">clientId de l'application utilisant le sdk (correspond au cloudId découpleClientId)</param>
        /// <param name="customerCode">code client client win GFS</param>
        /// <returns>EdiPostFrontManager</returns>
        public static EdiPostFrontManager CreateCloudIdEdiPostFrontManager(enEnvironement environement, string clientId, string customerCode, string scope)
        {
            return CreateEdiPostFrontManager(IdentityMode.User, environement, clientId, customerCode, scope);
        }


        public static EdiPostFrontManager CreateCloudIdEdiPostFrontManager_Platform(enEnvironement environement, string clientId, string clientSecret, string scope)
        {
            // Platform managers have no real customer; the fixed code stands in for it.
            return CreateEdiPostFrontManager(IdentityMode.M2M, environement, clientId, clientSecret, "INCONNU", scope);
        }

        /// <summary>
        /// Instancie un nouveau EdiPostFrontManager à destination de nos services
        /// </summary>
        /// <param name="identityMode">Type d'authentication</param>
        /// <param name="environement">L'environement sur lequel les services doivent être appellés</param>
        /// <param name="scope">Les scope à utilisé pour l'authentification cloudid</param>
        /// <param name="clientId">clientId de l'application utilisant le sdk (correspond au cloudId découpleClientId)</param>
        /// <param name="customerCode">code client client win GFS</param>
        /// <returns>EdiPostFrontManager</returns>
        public static EdiPostFrontManager CreateEdiPostFrontManager(IdentityMode identityMode, enEnvironement environement, string clientId, string customerCode, string scope)
        {
            return CreateEdiPostFrontManager(identityMode, environement, clientId, string.Empty, customerCode, scope);
        }

        public static EdiPostFrontManager CreateEdiPostFrontManager(IdentityMode identityMode, enEnvironement environement, string clientId, string clientSecret, string customerCode, string scope)
        {
            var ediPostFrontManager = new EdiPostFrontManager(environement, scope, clientId, clientSecret, customerCode, null);
            // The mode is changed after construction, so the factory recomputes CheckEdiUser below
            // to match.
            ediPostFrontManager.Environment.Identity.Mode = identityMode;
            ediPostFrontManager.CheckEdiUser = !identityMode.IsPlatform();
            return ediPostFrontManager;
        }

        public static EdiPostFrontManager CreateEdiPostFrontManager(EnvironmentConfigs environment, string clientId, string clientSecret, string customerCode, string scope)
        {
            var ediPostFrontManager = new EdiPostFrontManager(environment, scope, clientId, clientSecret, customerCode, null);
            return ediPostFrontManager;
        }
    }
}
