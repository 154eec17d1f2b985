using Sage.EdiPostFront;
using Sage.EdiPostFront.ComModels;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Policy;
using System.Threading;

namespace Sage.EdiPostFront
{
    /// <summary>
    /// COM entry point; the GUID must stay stable or registered COM clients will no longer find the
    /// class.
    /// </summary>
    [ComVisible(true)]
    [Guid("753745F4-B94C-4AF2-ACA7-017F24FC09A5")]
    [ClassInterface(ClassInterfaceType.None)]
    public class EdiPostFront : IEdiPostFront
    {
        public EdiPostFront()
        {
            // Runtime setup must run before any manager is created through this object.
            RuntimeInitializer.EnsureInitialized();
            
            var appDomain = Thread.GetDomain();
            //Il faut ajouter le zone.CreateIdentity depuis le domain appartenant au context, sinon on a une AccessViolationException
            //AccessViolationException: Tentative de lecture ou d'écriture dans la mémoire protégée. Cela indique souvent que d'autres mémoires sont endommagées."
            if (appDomain.Evidence.GetHostEvidence<Url>() == null)//Comportement anormal si plusieurs instances de l'application hôte sont présentes. La première fois cette condition renvoi null, ce qui n'est pas le cas pour les instances suivantes
            {
                var codeBase = Process.GetCurrentProcess().MainModule.FileName;

                Evidence appEvidence = new Evidence();
                appEvidence.AddHostEvidence(new Url(codeBase));
                // Sets a private AppDomain field through reflection so the domain gets a Url
                // evidence built from the host executable's path.
                typeof(AppDomain).GetField("_SecurityIdentity", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(appDomain, appEvidence);
            }
        }

        /// <summary>
        /// Kept only for COM interface compatibility; always returns null.
        /// </summary>
        [Obsolete("L'authentification SageId n'est plus supportée en COM")]
        public IEdiPostFrontManager CreateManager(enEnvironement environement, string scope, string cle)
        {
            return null;
        }

        [Obsolete("L'authentification SageId n'est plus supportée en COM")]
        public IEdiPostFrontManager CreateManager(enEnvironement environement, string scope, string cle, string customerCode)
        {
            return null;
        }


        public IEdiPostFrontManager CreatePostFrontManager(enEnvironement environement, string clientId, string customerCode)
        {
            return EdiPostFrontManagerFactory.CreateCloudIdEdiPostFrontManager(environement, clientId, customerCode);
        }

        [Obsolete("L'authentification CloudId avec choix du scope et de l'audience et n'est plus supportée en COM")]
        public IEdiPostFrontManager CreatePostFrontManagerWithAudience(enEnvironement environement, string scope, string clientId, string customerCode, string audience)
        {
            return null;
        }

        [Obsolete("L'authentification CloudId avec choix du type d'authentification, du scope et de l'audience et n'est plus supportée en COM")]
        public IEdiPostFrontManager CreatePostFrontManagerAuthType(enAuthorisationType authType, enEnvironement environement, string scope, string clientId, string customerCode, string audience)
        {
            return null;
        }

        public IEdiPostFrontManager CreatePostFrontManagerWithScope(enEnvironement environement, string scope, string clientId, string customerCode)
        {
            return EdiPostFrontManagerFactory.CreateCloudIdEdiPostFrontManager(environement, clientId, customerCode, scope);
        }

        /// <summary>
        /// Explicit implementation so COM clients can reach the .NET type through the interface.
        /// </summary>
        Type IEdiPostFront.GetType()
        {
            return GetType();
        }
    }
}
