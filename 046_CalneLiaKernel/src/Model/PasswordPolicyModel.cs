namespace CalneLia.Kernel.Model
{
    /// <summary>
    /// The rules the collaborators' passwords follow, when the policy is activated.
    /// </summary>
    public class PasswordPolicyModel
    {
        public bool IsActivated { get; set; }
        public int MinimumPasswordLength { get; set; }
        public int MinimumNumericChars { get; set; }
        public int MinimumAlphaChars { get; set; }
        public int MinimumSpecialChars { get; set; }
        public int MinimumUpperCaseChars { get; set; }
        public int ExpirationDayNumber { get; set; }
        public int EnforcePasswordHistory { get; set; }
    }
}
