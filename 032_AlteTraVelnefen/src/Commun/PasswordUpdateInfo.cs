/*
 * Pairs a flag saying whether a password must be changed with the PasswordUpdateReason for it; the
 * constructor sets both, and both stay writable.
 */
namespace AlteTra.Velnefen.Commun
{
    public class PasswordUpdateInfo
    {
        public bool UpdateNeeded
        {
            get;set;
        }

        public PasswordUpdateReason Reason
        {
            get;set;
        }

        public PasswordUpdateInfo(bool updateNeeded, PasswordUpdateReason reason)
        {
            UpdateNeeded = updateNeeded;
            Reason = reason;
        }
    }

}
