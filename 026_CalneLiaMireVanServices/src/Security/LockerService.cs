using CalneLia.Kernel.Model.Site;
using CalneLia.MireVan.Services.Models;

namespace CalneLia.MireVan.Services.Security
{
    /// <summary>
    /// The lock held on a file of the store, as the lock server of the site knows it.
    /// </summary>
    public class LockerService
    {
        /// <summary>
        /// The lock on the file, null when the file is free or the store has no lock server. A
        /// locker named "code_loc" has extracted the file to his machine, "code_ext" to a file.
        /// </summary>
        public Lock GetClusterLock(string path)
        {
            var locker = SiteCoala.siteCoalaClass._LeSite().Database._Locker?.GetLockerOf_(path);
            if (string.IsNullOrEmpty(locker))
            {
                return null;
            }
            if (locker.EndsWith("_loc"))
            {
                return new Lock { Type = LockTypes.Extracted, CollaboratorCode = locker.Substring(0, locker.Length - 4) };
            }
            if (locker.EndsWith("_ext"))
            {
                return new Lock { Type = LockTypes.ExtractedOnFile, CollaboratorCode = locker.Substring(0, locker.Length - 4) };
            }
            return new Lock { Type = LockTypes.Locked, CollaboratorCode = locker };
        }
    }

    /// <summary>
    /// A lock: its kind and the collaborator holding it.
    /// </summary>
    public class Lock
    {
        public LockTypes Type { get; set; }

        public string CollaboratorCode { get; set; }
    }
}
