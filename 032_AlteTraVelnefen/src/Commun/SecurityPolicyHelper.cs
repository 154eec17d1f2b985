using System;
using System.Linq;
using System.Text.RegularExpressions;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Sage.Common.Tools.Configuration;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Commun
{
    /// <summary>
    /// Classe utilitaire permettant de gérer les règles de sécurité appliquées sur les mots de passes
    /// </summary>
    public static class SecurityPolicyHelper
    {
        #region Configuration

        public static bool PreventPasswordReuse
        {
            get { return SctConfiguration.GetBooleanValue("Paie.Security.PreventPasswordReuse", true); }
        }

        public static int LastPasswordsHistorySize
        {
            get { return SctConfiguration.GetIntValue("Paie.Security.LastPasswordsHistorySize", 3); }
        }

        public static int PasswordMaxAgeInDays
        {
            get { return SctConfiguration.GetIntValue("Paie.Security.PasswordMaxAgeInDays", 90); }
        }

        public static bool PasswordExpirationEnabled
        {
            get { return SctConfiguration.GetBooleanValue("Paie.Security.PasswordExpirationEnabled", true); }
        }

        public static bool SecurityPolicyEnabledForBackOfficeUser
        {
            get { return SctConfiguration.GetBooleanValue("Paie.Security.SecurityPolicyEnabled.BackOfficeUser", true); }
        }

        public static bool SecurityPolicyEnabledForFrontOfficeUser
        {
            get { return SctConfiguration.GetBooleanValue("Paie.Security.SecurityPolicyEnabled.FrontOfficeUser", true); }
        }

        public static int PasswordErrorCountLockout
        {
            get { return SctConfiguration.GetIntValue("Paie.Security.PasswordErrorCountLockout", 6); }
        }

        public static bool PasswordErrorCountLockoutEnabled
        {
            get { return _passwordErrorCountLockoutEnabled; }
            set { _passwordErrorCountLockoutEnabled = value; }
        }
        /// <summary>
        /// Captured once when the class is first initialized from the configured lockout count, so
        /// a count of 0 or less disables lockout; later config changes do not update it, only the
        /// setter does.
        /// </summary>
        private static bool _passwordErrorCountLockoutEnabled = PasswordErrorCountLockout > 0;
        /// <summary>
        /// Durée de validité du consentement aux cookies, en mois
        /// </summary>
        public static int CookiesMaxAgeInMonths
        {
            get { return SctConfiguration.GetIntValue("Paie.Security.CookiesMaxAgeInMonths", 13); }
        }
        /// <summary>
        /// Affiche cookies 
        /// </summary>
        /// <param name="orchestraMainManager"></param>
        /// <returns></returns>
        public static bool AfficheCookies(IPaieOrchestraMainManager orchestraMainManager)
        {
            IUtilisateur user = orchestraMainManager.CurrentUser;
            if (user != null)
            {
                IConsentement consentement = GdprHelper.GetLastConsentement(user, orchestraMainManager, TypeConsentement.GOOGLE_ANALYTICS);
                if (consentement == null)
                {
                    // A logged-in user with no cookie consent on record is always asked.
                    return true;
                }

                var currentDate = DateTime.Now;
                // With the default 13 months, a consent given on 15 January 2023 stays valid until
                // 15 February 2024; the banner shows again only once now is past that date.
                var lastCookieValidationDate = consentement.DateConsentement.AddMonths(CookiesMaxAgeInMonths).ToDateTime();
                return lastCookieValidationDate < currentDate;
            }
            // With no current user the banner is not shown.
            return false;
        }
        #endregion

        public static bool IsStrongEnoughPassword(string password)
        {
            // Null, blank or shorter than 8 characters fails before the regex runs.
            if (string.IsNullOrWhiteSpace(password) || password.Length < 8) return false;

            // ‘(?=.*\d)’ : les caractères suivants doivent contenir au moins un chiffre [0 – 9].
            // ‘(?=.*[a-z])’ : les caractères suivants doivent contenir au moins un caractère alphabétique de A à Z en minuscule
            // ‘(?=.*[A-Z])’ : les caractères suivants doivent contenir au moins un caractère alphabétique de A à Z en majuscule
            // ‘.{8,}’ : au moins 8 caractères.
            if (!Regex.IsMatch(password, "^.*(?=.{8,})(?=.*\\d)(?=.*[a-z])(?=.*[A-Z]).*$")) return false;

            return true;
        }

        public static bool IsReallyNewPassword(string password, IUtilisateur user)
        {
            if (string.IsNullOrWhiteSpace(password)) return false;

            // Le mot de passe ne peut pas être identique à l'actuel
            if (UbiPassword.Matches(password, user.MotPasse)) return false;

            // A null history means there is nothing to check beyond the current password.
            if (PreventPasswordReuse && user.LastPasswords != null)
            {
                // Le mot de passe ne peut pas reprendre un des X derniers mots de passe
                const char lPassSeparator = ';';
                // Empty segments are dropped, so a stray or trailing ';' does not yield a blank
                // entry to match against.
                var prevUserPassword = user.LastPasswords.Split(new[] { lPassSeparator }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var previousPassword in prevUserPassword)
                {
                    if (UbiPassword.Matches(password, previousPassword)) return false;
                }
            }

            return true;
        }

        public static void UpdateLastPasswordsHistory(IUtilisateur user, string lastPassword)
        {
            // Mettre à jour l'historique des mots de passe utilisés par l'utilisateur
            if (user.LastPasswords == null) user.LastPasswords = string.Empty;
            var lLastPasswords = user.LastPasswords.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();

            // The loop trims until there is room for one more, so the list never exceeds
            // LastPasswordsHistorySize after the add; with size 3 and entries A;B;C, adding D
            // gives B;C;D. With a size of 0 or less the loop never runs and the history grows
            // without bound.
            while (LastPasswordsHistorySize > 0 && lLastPasswords.Count >= LastPasswordsHistorySize)
                lLastPasswords = lLastPasswords.Skip(1).ToList(); // On retire le mot de passe le plus ancien

            lLastPasswords.Add(lastPassword); // On ajoute le mot de passe actuel
            // Entries are joined with ';', the same separator IsReallyNewPassword splits on, so a
            // value containing ';' would be split apart on read.
            user.LastPasswords = string.Join(";", lLastPasswords.ToArray());
        }

        /// <summary>
        /// Checks run in priority order and the first hit wins: cloud account or the
        /// sageServicePaie flag never require a change, then an admin-forced update, then a missing
        /// last-update date (first login), then expiry.
        /// </summary>
        public static PasswordUpdateInfo UserNeedPasswordUpdate(IUtilisateur user, bool sageServicePaie)
        {
            PasswordUpdateInfo result = new PasswordUpdateInfo(false, PasswordUpdateReason.None);
            if (!string.IsNullOrEmpty(user.SageCloudId))
            {
                return result;
            }

            if(sageServicePaie)
            {
                return result;
            }

            if (user.NeedPasswordUpdate)
            {
                result.UpdateNeeded = true;
                result.Reason = PasswordUpdateReason.AdminForcedUpdate;
                return result;
            }

            if (PasswordExpirationEnabled)
            {
                if (user.LastPasswordUpdate == null)
                {
                    result.UpdateNeeded = true;
                    result.Reason = PasswordUpdateReason.FirstLogin;
                    return result;
                }
                // With the default 90 days, a password changed 90.5 days ago counts as expired;
                // exactly 90 days does not.
                if (((DateTime.Now - user.LastPasswordUpdate.ToDateTime()).TotalDays) > PasswordMaxAgeInDays)
                {
                    result.UpdateNeeded = true;
                    result.Reason = PasswordUpdateReason.Expired;
                    return result;
                }
            }

            return result;
        }

        /// <summary>
        /// Indique si l'utilisateur fait partie uniquement de dossiers comptables et aucun de dossier de paie.
        /// </summary>
        /// <param name="user">Utilisateur à vérifier</param>
        /// <returns> true si l'utilisateur fait partie uniquement de dossiers comptables et aucun de dossier de paie.</returns>
        public static bool IsExclusivlyAccountFolders(IUtilisateur user)
        {
            if (user != null)
            {
                UbiList<IBaseSociete> basesSocietes = user.MainManager.AdministrationManager.GetAllBasesSocieteByUtilisateur(user);
                if (basesSocietes.Count() > 0)
                {
                    // True only when every company base linked to the user has a non-blank
                    // IdentifiantLinkup; a user with no bases gets false.
                    return basesSocietes.Count(x => !string.IsNullOrWhiteSpace(x.IdentifiantLinkup)) == basesSocietes.Count();
                }
            }

            return false;
        }

        public static void UserConnectionAttempt(IUtilisateur user, bool isGranted)
        {
            // On success the counter is reset, and a transaction is opened only if there is
            // something to clear.
            if (isGranted && user.PasswordErrorCount > 0)
            {
                using (UbiTransactionScope transaction = new UbiTransactionScope(user.MainManager))
                {
                    user.PasswordErrorCount = 0;
                    transaction.Commit();
                }
            }

            else if (!isGranted)
            {
                using (UbiTransactionScope transaction = new UbiTransactionScope(user.MainManager))
                {
                    user.PasswordErrorCount += 1;

                    // Equality rather than >= means suspension fires once, on the exact failure
                    // that reaches the threshold; with the default 6, the sixth consecutive
                    // failure suspends the user.
                    if (PasswordErrorCountLockoutEnabled && user.PasswordErrorCount == PasswordErrorCountLockout)
                        user.Suspendu = true;

                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Demande à tous les utilisateurs de changer son mot de passe à leur prochaine connexion.
        /// </summary>
        /// <param name="MainManager">Contexte dans lequel le mot de passe est à réinitialiser.</param>
        /// <param name="reset">Booléen indiquant si le mot de passe est à réinitialiser ou non.</param>
        public static void AskResetOfAllPasswords(IPaieOrchestraMainManager MainManager, bool reset)
        {
            var users = MainManager.AdministrationManager.GetAllUtilisateurs();
            using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
            {
                foreach (IUtilisateur item in users)
                {
                    // The same flag value is written to every user, so passing false clears any
                    // pending forced change for all of them.
                    item.NeedPasswordUpdate = reset;
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// Obtient le message en cas d'erreur de connexion
        /// </summary>
        /// <param name="user">Utilisateur concerné</param>
        /// <returns>Message d'erreur correpondant</returns>
        public static string GetMessageLoginError(IUtilisateur user)
        {
            // Users who only hold account folders get the generic message even when suspended, so
            // the lockout state is not revealed to them.
            if (user == null || IsExclusivlyAccountFolders(user)) return SecurityPolicy.UserLoginOrPwdError;

            if (!user.Suspendu)
                return SecurityPolicy.UserLoginOrPwdError;
            else
                return SecurityPolicy.UserLoginLockout;
        }

        /// <summary>
        /// Obtient le message en cas d'erreur de réinitialisation de mot de passe
        /// </summary>
        /// <param name="user">Utilisateur concerné</param>
        /// <returns>Message d'erreur correpondant</returns>
        public static string GetMessageReinitialisationPasswordError(IUtilisateur user)
        {
            // The user is not consulted; every reset failure gets the same message.
            return SecurityPolicy.BadEmailOrCodeClient;
        }
    }
}
