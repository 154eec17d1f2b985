/*
 * Defines path locks held per user. It covers queries on who locks a path or what is locked
 * beneath it, lock and unlock calls for single paths, lists or all of a user's locks, and maps
 * between logical and physical names.
 */
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.IO;
using System.Collections.Generic;

namespace CalneLia.Kernel.Database.Sos.Concurency
{
  public interface ILocker
  {
    string GetLockerOf_(string aPath);

    CoalaCollection GetLockersOf_(string aPath);

    CoalaDictionary GetPathesLocked();

    bool IsThereSomethingLockedUnder_(string aPath);

		string Lock_for_(string aPath,string user);

		CoalaCollection GetPathesLocked_for_under(string locker, string ancestorFullPath);

		/// <summary>
		/// Variant of Lock_for_ that also takes a time and the database the lock belongs to.
		/// </summary>
		string Lock_for_time_database_(string aPath,string user,int aTime, DataBaseEs db);

		/// <summary>
		/// Writes the locker and time of a path to the given stream instead of returning them.
		/// </summary>
		void LockerAndTimeOf_on_(string aPath,CoalaWriteStream ws);

		string RootIsLocked_(string aPath);

		void Unlock_for_(string aPath,string user);

		void UnlockAllFor_(string user);

		void UnlockList_for_(List<string> aPathList, string user);

    void LogicalsNames_(CoalaDictionary value);

    CoalaDictionary LogicalsNames();

    CoalaDictionary PhysicalsNames();

		CoalaCollection LockContentsOf_for_local_database_(CoalaFilename aFilename, string user, bool isLocal, DataBaseEs db);

		List<Sage.Expert.Locker.Contract.LockedPathRecord> AllLocked();
	}
}
