using System.Linq;
using CalneLia.Kernel.Model;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.Kernel.Business.Impl
{
    /// <summary>
    /// The password policy of the site and the checks of new passwords against it.
    /// </summary>
    public class PasswordPolicyManager
    {
        public PasswordPolicyModel GetPasswordPolicy()
        {
            return CoalaManager.Instance.GetPasswordPolicy();
        }

        /// <summary>
        /// With system true, the policy the passwords of the system accounts (database servers)
        /// follow: the site's rules, always in force.
        /// </summary>
        public PasswordPolicyModel GetPasswordPolicy(bool system)
        {
            PasswordPolicyModel policy = GetPasswordPolicy();
            if (system)
                policy.IsActivated = true;
            return policy;
        }

        public void SavePasswordPolicy(PasswordPolicyModel passwordPolicy)
        {
            CoalaManager.Instance.SavePasswordPolicy(passwordPolicy);
        }

        /// <summary>
        /// Checks a collaborator's new password against the policy; it must also differ from his
        /// present one.
        /// </summary>
        public bool CheckNewPasswordCompliance(Collaborateur collaborateur, string password, out PasswordError error)
        {
            error = Check(GetPasswordPolicy(), password);
            if (collaborateur != null && GetPasswordPolicy().IsActivated && collaborateur.MotDePasse() == password)
                error |= PasswordError.PasswordAlreadyUsed;
            return error == PasswordError.None;
        }

        public bool CheckNewSystemPasswordCompliance(string password, out PasswordError error)
        {
            return CheckNewSystemPasswordCompliance(GetPasswordPolicy(true), password, out error);
        }

        public bool CheckNewSystemPasswordCompliance(PasswordPolicyModel policy, string password, out PasswordError error)
        {
            error = Check(policy, password);
            return error == PasswordError.None;
        }

        /// <summary>
        /// Gives the collaborator his new password.
        /// </summary>
        public bool UpdateMyPassword(Collaborateur collaborateur, string newPassword)
        {
            if (collaborateur == null)
                return false;
            collaborateur.MotDePasse_(newPassword);
            return true;
        }

        private static PasswordError Check(PasswordPolicyModel policy, string password)
        {
            if (string.IsNullOrEmpty(password))
                return PasswordError.EmptyPassword;
            PasswordError error = PasswordError.None;
            if (!policy.IsActivated)
                return error;
            if (password.Length < policy.MinimumPasswordLength)
                error |= PasswordError.PasswordLength;
            if (password.Count(char.IsDigit) < policy.MinimumNumericChars)
                error |= PasswordError.PasswordNumeric;
            if (password.Count(char.IsLetter) < policy.MinimumAlphaChars)
                error |= PasswordError.PasswordAlpha;
            if (password.Count(c => !char.IsLetterOrDigit(c)) < policy.MinimumSpecialChars)
                error |= PasswordError.PasswordSpecialChars;
            if (password.Count(char.IsUpper) < policy.MinimumUpperCaseChars)
                error |= PasswordError.PasswordUpperCase;
            return error;
        }
    }
}
