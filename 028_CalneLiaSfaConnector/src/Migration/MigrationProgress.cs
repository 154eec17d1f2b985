using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace CalneLia.SfaConnector.Migration
{
    /// <summary>
    /// What a migration moves to the cloud.
    /// </summary>
    public enum MigrationData
    {
        Folders,
        Users
    }

    /// <summary>
    /// Reference data of the cloud read once before migrating folders, keyed by country code.
    /// </summary>
    internal class MigrationLookups
    {
        public Dictionary<string, BusinessCloud.Erm.Responses.AddressLocale> AddressLocales { get; set; } = new Dictionary<string, BusinessCloud.Erm.Responses.AddressLocale>();
    }

    /// <summary>
    /// Progress of one kind of data being migrated.
    /// </summary>
    public class MigrationProgress
    {
        public int Total { get; internal set; }
        public int Processed { get; internal set; }
        public int Failed { get; internal set; }
        public List<string> FailedCodes { get; } = new List<string>();
        public bool Validated { get; internal set; }
    }

    public interface IMigrationProgressTracker<T>
    {
        void Reset();

        void StartNewMigration(T data, int total);

        void IncrementProcessed(T data);

        void IncrementFailed(T data, string code);

        void ValidateState(T data);
    }

    public interface IMigrationProgressResolver<T>
    {
        /// <summary>The progress of a migration, or null when it has not started.</summary>
        MigrationProgress GetProgress(T data);
    }

    internal class MigrationProgressContainer<T> : IMigrationProgressTracker<T>, IMigrationProgressResolver<T>
    {
        // Shared by every container, as the tracker and the resolver are registered as two instances.
        private static readonly ConcurrentDictionary<T, MigrationProgress> progresses = new ConcurrentDictionary<T, MigrationProgress>();

        public void Reset()
        {
            progresses.Clear();
        }

        public void StartNewMigration(T data, int total)
        {
            progresses[data] = new MigrationProgress { Total = total };
        }

        public void IncrementProcessed(T data)
        {
            var progress = progresses.GetOrAdd(data, d => new MigrationProgress());
            lock (progress)
            {
                progress.Processed++;
            }
        }

        public void IncrementFailed(T data, string code)
        {
            var progress = progresses.GetOrAdd(data, d => new MigrationProgress());
            lock (progress)
            {
                progress.Failed++;
                progress.FailedCodes.Add(code);
            }
        }

        public void ValidateState(T data)
        {
            progresses.GetOrAdd(data, d => new MigrationProgress()).Validated = true;
        }

        public MigrationProgress GetProgress(T data)
        {
            return progresses.TryGetValue(data, out var progress) ? progress : null;
        }
    }

    public enum ProvisionState
    {
        None,
        Started,
        Succeeded,
        Failed
    }

    public interface IProvisionProgressTracker
    {
        void Reset();

        void StartProvision();

        void ProvisionSucceeded();

        /// <summary>The error code given by the cloud, if any.</summary>
        void ProvisionFailed(string errorCode);
    }

    public interface IProvisionProgressResolver
    {
        ProvisionState State { get; }

        string ErrorCode { get; }
    }

    internal class ProvisionProgressContainer : IProvisionProgressTracker, IProvisionProgressResolver
    {
        // Shared by every container, as the tracker and the resolver are registered as two instances.
        private static ProvisionState state;
        private static string errorCode;

        public ProvisionState State { get => state; private set => state = value; }

        public string ErrorCode { get => errorCode; private set => errorCode = value; }

        public void Reset()
        {
            State = ProvisionState.None;
            ErrorCode = null;
        }

        public void StartProvision()
        {
            State = ProvisionState.Started;
            ErrorCode = null;
        }

        public void ProvisionSucceeded()
        {
            State = ProvisionState.Succeeded;
        }

        public void ProvisionFailed(string errorCode)
        {
            State = ProvisionState.Failed;
            ErrorCode = errorCode;
        }
    }
}
