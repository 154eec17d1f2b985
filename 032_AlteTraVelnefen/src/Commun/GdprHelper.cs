using Sage.Common.Tools.Configuration;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.Main;
using System;
using System.Linq;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel;


namespace AlteTra.Velnefen.Commun
{
    /// <summary>
    /// Permet de respecter les condition RGPD.
    /// </summary>
    public static class GdprHelper
    {

        /// <summary>
        /// Ajoute le consentement de l'utilisateur courant pour les conditions d'utilisations
        /// </summary>
        /// <param name="user">Utilisateur courant</param>
        /// <param name="orchestraMainManager">Main manager d'Orchestra</param>
        public static void AddConsentement(IUtilisateur user, IPaieOrchestraMainManager orchestraMainManager)
        {
            // The consent is added to the user and committed in one transaction; if the scope is
            // disposed before Commit, nothing is kept.
            using (UbiTransactionScope scope = new UbiTransactionScope(orchestraMainManager))
            {
                IConsentement consentement = orchestraMainManager.AdministrationManager.CreateConsentement();
                consentement.DateConsentement = new UbiDate(DateTime.Now);
                consentement.IdUtilisateur = user.InstanceId;
                // The stored version is compared with PaieVersion.CguVersion in MustValidateCgu,
                // so a new CGU version prompts for consent again.
                consentement.VersionAcceptee = PaieVersion.CguVersion;
                consentement.TypeConsentement = TypeConsentement.CONDITION_UTILISATION;
                consentement.Accepte = true;
                user.Consentement.Add(consentement);
                scope.Commit();                
            }
        }

        /// <summary>
        /// Récupère le dernier consentement de l'utilisateur
        /// </summary>
        /// <param name="user">Utilisateur concerné</param>
        /// <param name="orchestraMainManager">Main manager d'Orchestra</param>
        /// <param name="typeConsentement">Type de consentement</param>
        /// <returns></returns>
        public static IConsentement GetLastConsentement(IUtilisateur user, IPaieOrchestraMainManager orchestraMainManager, TypeConsentement typeConsentement)
        {
            // The newest consent of the given type wins; with none, the result is null. Consents
            // with equal dates keep their order from the query.
            return orchestraMainManager.AdministrationManager.GetConsentementByIdxUtilisateur(user.InstanceId).ToList().Where((x) => x.TypeConsentement == typeConsentement).OrderByDescending((c => (c.DateConsentement))).FirstOrDefault();
        }

        /// <summary>
        /// Permet de savoir si l'utilisateur courant doit accépter les CGU
        /// </summary>
        /// <param name="user">Utilisateur courant</param>
        /// <param name="orchestraMainManager">Main manager d'Orchestra</param>
        /// <param name="sageServicePaie"> = true si c'est le compte de service de la paie </param>
        /// <returns></returns>
        public static bool MustValidateCgu(IUtilisateur user, IPaieOrchestraMainManager orchestraMainManager, bool sageServicePaie)
        {
            // An empty CGU version, or the payroll service account, never requires acceptance.
            if (!String.IsNullOrEmpty(PaieVersion.CguVersion) && !sageServicePaie)
            {
                IConsentement lastConsent = GetLastConsentement(user, orchestraMainManager, TypeConsentement.CONDITION_UTILISATION);
                return lastConsent == null || (lastConsent.VersionAcceptee != PaieVersion.CguVersion);
            }

            return false;
        }

        /// <summary>
        /// Ajoute le consentement de l'utilisateur courant sur l'acceptation des Cookies
        /// </summary>
        /// <param name="user">Utilisateur courant</param>
        /// <param name="orchestraMainManager">Main manager d'Orchestra</param>
        /// <param name="accepte">Accepté ou non</param>
        public static void AddConsentementCookies(IUtilisateur user, IPaieOrchestraMainManager orchestraMainManager, bool accepte)
        {
            // Refusals are stored too, with Accepte false, so the latest record holds the current
            // choice.
            using (UbiTransactionScope scope = new UbiTransactionScope(orchestraMainManager))
            {
                IConsentement consentement = orchestraMainManager.AdministrationManager.CreateConsentement();
                consentement.DateConsentement = new UbiDate(DateTime.Now);
                consentement.IdUtilisateur = user.InstanceId;
                // This version field is left unset, unlike the CGU consent.
                consentement.TypeConsentement = TypeConsentement.GOOGLE_ANALYTICS;
                consentement.Accepte = accepte;
                user.Consentement.Add(consentement);
                scope.Commit();                
            }
        }

        /// <summary>
        /// Retourne le consentement de l'utilisateur courant
        /// </summary>
        /// <param name="orchestraMainManager">Main manager d'Orchestra</param>
        /// <returns></returns>
        public static IConsentement GetGoogleAnalyticsCurrentConsent(IPaieOrchestraMainManager orchestraMainManager)
        {
            IUtilisateur user = orchestraMainManager.CurrentUser;

            // With no current user, no consent record is looked up and null is returned, the same
            // as having no consent.
            if (user != null)
            {
                IConsentement lastConsent = GetLastConsentement(user, orchestraMainManager, TypeConsentement.GOOGLE_ANALYTICS);
                return lastConsent;
            }

            return null;
        }


        /// <summary>
        /// Page d'information concernant l'utilisation des cookies
        /// </summary>
        public static string UrlInformationCookies
        {
            get
            {
                return SctConfiguration.GetStringValue("Paie.Security.UrlInformationCookies", "https://www.payroll-vendor.example/fr-fr/informations-legales/protection-vie-privee-cookies/");
            }
        }
    }

}
