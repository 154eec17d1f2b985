// Stands in for Sage.Expert.Locker.Contract.ILockManagerService of the lock server contract.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Sage.Expert.Locker.Contract
{
    /// <summary>
    /// The lock server: locks on paths of the store, each held by a locker (a collaborator). Every
    /// call names the session (the server's process id the client started with); a server started
    /// again since answers with a SessionChangeException fault.
    /// </summary>
    [ServiceContract]
    public interface ILockManagerService
    {
        /// <summary>The locker now holding the path: the caller when the lock is granted.</summary>
        [OperationContract, FaultContract(typeof(SessionChangeException))]
        string Lock(string path, string locker, int serverPID);

        /// <summary>As Lock, the lock dated at the given time.</summary>
        [OperationContract, FaultContract(typeof(SessionChangeException))]
        string LockAtTime(string path, string locker, DateTime time, int serverPID);

        /// <summary>The locker of the path, null when it is free.</summary>
        [OperationContract, FaultContract(typeof(SessionChangeException))]
        string LockerOf(string path, int serverPID);

        /// <summary>The lockers of the path and of the paths under it.</summary>
        [OperationContract, FaultContract(typeof(SessionChangeException))]
        List<string> LockersBelow(string path, int serverPID);

        [OperationContract, FaultContract(typeof(SessionChangeException))]
        LockedPathRecord LockerAndDate(string path, int serverPID);

        [OperationContract, FaultContract(typeof(SessionChangeException))]
        List<LockedPathRecord> AllLocked(int serverPID);

        /// <summary>The locker of the nearest locked folder above the path, null when none.</summary>
        [OperationContract, FaultContract(typeof(SessionChangeException))]
        string FirstLockedAncestor(string path, int serverPID);

        [OperationContract, FaultContract(typeof(SessionChangeException))]
        void Unlock(string path, string locker, int serverPID);

        [OperationContract, FaultContract(typeof(SessionChangeException))]
        void UnlockAllFor(string locker, int serverPID);

        [OperationContract, FaultContract(typeof(SessionChangeException))]
        void UnlockSomeFor(List<string> paths, string locker, int serverPID);

        /// <summary>The process id of the server: the session of the client.</summary>
        [OperationContract]
        int GetServerPID();
    }

    /// <summary>
    /// A lock: the path, who holds it and since when.
    /// </summary>
    [DataContract]
    public struct LockedPathRecord
    {
        [DataMember] public string path;
        [DataMember] public string locker;
        [DataMember] public DateTime time;
    }

    /// <summary>
    /// The server was started again since the session began: its locks are gone.
    /// </summary>
    [DataContract]
    public class SessionChangeException : Exception
    {
    }
}
