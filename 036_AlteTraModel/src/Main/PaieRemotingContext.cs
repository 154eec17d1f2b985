using System;
using Valdera.Kernel.Security;
using Valdera.Kernel.Remoting;

namespace AlteTra.Model.Main
{
    /// <summary>
    /// Cette classe représente le context d'appel coté client pour les appels depuis AlteTra.Remote
    /// </summary>
    [Serializable]
    public class PaieRemotingContext : UbiRemotingContext
    {
        /// <summary>
        /// obtient le code du dossier sur lequel le thread en cours traite les opérations
        /// </summary>
        public virtual string CompanyCode { get; }

        /// <summary>
        /// obient les infomations d'authentification
        /// </summary>
        public virtual UbiAuthenticationInfo AuthenticationInfo { get; }

        /// <summary>
        /// The company code and credentials are fixed at construction. The properties are get-only,
        /// so the context cannot be pointed at another company afterwards.
        /// </summary>
        public PaieRemotingContext(Guid clientId, string companyCode, string login, string password) : base(clientId)
        {
            CompanyCode = companyCode;
            AuthenticationInfo = new UbiAuthenticationInfo(login, password);
        }

        /// <summary>
        /// This overload also passes a thread id to the base context.
        /// </summary>
        public PaieRemotingContext(Guid clientId, string companyCode, string login, string password, long threadId) : base(clientId, threadId)
        {
            CompanyCode = companyCode;
            AuthenticationInfo = new UbiAuthenticationInfo(login, password);
        }
    }
}
