using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Threading;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Threading
{
    /// <summary>
    ///  
    /// Classe utilitaire qui permet de gérer plus facilement les processus longs à effectuer.
    /// Cette classe permet notamment de récupérer le pourcentage d'avancement de x tâches parallèles
    /// ce qui est très pratique pour faire de jolies barres de progression et animer d'autres choses à l'utilisateur.
    /// UUID : 79236d45-fccf-4f7f-bec0-02ced9b5faff
    /// </summary>
    public class UbiProgressThread
    {

        /// <summary>
        /// Each status is stored under two keys, the thread name and the thread id as a string, so
        /// both keys point to the same instance. Every read and write of the dictionary takes a
        /// lock on it.
        /// </summary>
        private static readonly Dictionary<string, UbiProgressThreadStatus> _statusHash = new Dictionary<string, UbiProgressThreadStatus>();

        /// <summary> 
        /// Seprateur utiliser dans le nom du thread 
        /// </summary>
        public static String THREADNAMESEPARATOR = "__";

        private Valdera.Kernel.Core.UbiThread _thread;

        /// <summary> 
        /// Méthode utilitaire simplifiée pour démarrer le suivi d'avancement d'un processus 
        /// </summary>
        public static void StartWorkings()
        {
            // An invoker id of 0 marks the current thread as primary, with no calling thread.
            StartWorking(UbiCurrentThread.ThreadId, 0, false); // 0 définit le thread comme primaire (pas de thread invoqueur)
        }

        /// <summary> 
        /// Méthode utilitaire simplifiée pour démarrer le suivi d'avancement d'un processus 
        /// </summary>
        public static bool StartWorking(long threadId, long invokerThreadId, bool isUniqInSession)
        {
            // The thread id doubles as the name, so both dictionary keys are the same string, e.g.
            // "42".
            return StartWorking(threadId.ToString(), threadId, invokerThreadId, isUniqInSession, 0);
        }

        /// <summary> 
        /// Méthode utilitaire simplifiée pour démarrer le suivi d'avancement d'un processus 
        /// </summary> 
        public static bool StartWorking(String threadName, long invokerThreadId, bool isUniqInSession)
        {
            // The status is registered under the given name and also under the calling thread's
            // id.
            return StartWorking(threadName, UbiCurrentThread.ThreadId, invokerThreadId, isUniqInSession, 0);
        }


        /// <summary> 
        /// Méthode utilitaire simplifiée pour démarrer le suivi d'avancement d'un processus 
        /// </summary>
        public static bool StartWorking(String threadName, long threadId, long invokerThreadId, bool isUniqInSession, long defaultThreadDuration)
        {
            UbiProgressThreadStatus pg = new UbiProgressThreadStatus();
            pg.ThreadName = threadName;
            pg.ThreadId = threadId;
            pg.SetInvokerThreadId(invokerThreadId);
            pg.SetIsUniqueInSession(isUniqInSession);
            pg.Percentage = 0.0;
            pg.JobStatus = UbiProgressThreadStatus.JobStatusEnum.InProgress;
            // A duration of 0 means no estimate. Otherwise the start and expected end are
            // recorded, and Lookup then derives the percentage from elapsed time.
            if (defaultThreadDuration != 0)
            {
                pg.DefaultThreadStart = System.DateTime.Now;
                pg.DefaultThreadEnd = System.DateTime.Now.AddMilliseconds(defaultThreadDuration);
            }

            bool oneThreadIsInProgress = true;
            lock (_statusHash)
            {
                // A new entry is written under both keys when either key is missing. If both
                // exist, only the name entry decides whether a job is still running.
                if (!_statusHash.ContainsKey(threadName)
                    || !_statusHash.ContainsKey(threadId.ToString()))
                {
                    _statusHash[threadName] = pg;
                    _statusHash[threadId.ToString()] = pg;
                }
                else
                {
                    // The job already running under this name wins: nothing is replaced and false
                    // is returned.
                    if ((_statusHash[threadName].JobStatus) ==
                    UbiProgressThreadStatus.JobStatusEnum.InProgress)
                    {
                        oneThreadIsInProgress = false;
                    }
                    else
                    {
                        // Both the name key and the id key are replaced here, so neither keeps
                        // pointing to the previous status.
                        _statusHash[threadName] = pg;
                        _statusHash[threadId.ToString()] = pg;
                    }
                }
            }
            // Returns true when the status was registered, and false when a job with this name is
            // still in progress.
            return oneThreadIsInProgress;
        }

        /// <summary>
        /// Shared fallback status that is always InProgress. It is returned for the keys null and
        /// "-1" and for unknown threads by the AllocIfNull getters.
        /// </summary>
        private static readonly UbiProgressThreadStatus _mainPg = new UbiProgressThreadStatus
        {
            JobStatus = UbiProgressThreadStatus.JobStatusEnum.InProgress,
        };

        private static UbiProgressThreadStatus Lookup(long key)
        {
            return Lookup(((key).ToString()));
        }

        /// <summary>
        /// Returns null for an unknown key, and the shared fallback for null or "-1". A status with
        /// an expected end has its percentage recomputed on every read.
        /// </summary>
        private static UbiProgressThreadStatus Lookup(string key)
        {
            if (key == null) return _mainPg;
            if (key.Equals("-1")) return _mainPg;

            lock (_statusHash)
            {
                UbiProgressThreadStatus pg = null;
                if (_statusHash.TryGetValue(key, out pg))
                {
                    if (pg.DefaultThreadEnd != null)
                    {
                        pg = calculateAutomaticProgressPercentage(pg);
                    }
                }                    
                
                return pg;
            }
        }

        /// <summary> 
        /// Efface une entrée de statut du hashtable de statuts 
        /// </summary>
        public static void ClearStatus(long threadId)
        {
            ClearStatus(threadId.ToString());
        }

        /// <summary>
        /// Removes only the given key. A status registered under both a name and an id stays
        /// reachable through the other key.
        /// </summary>
        public static void ClearStatus(string threadId)
        {
            lock (_statusHash)
            {

                _statusHash.Remove(threadId);
            }
        }

        /// <summary> Permet d'obtenir le status de progression d'un thread.
        /// Attention : si le thread n'est pas trouvé...
        /// Renvoie le pourcentage pour le numéro de thread alloué </summary> 
        public static UbiProgressThreadStatus GetProgressStatusAllocIfNull(long threadId)
        {
            UbiProgressThreadStatus pg = Lookup(threadId);

            if (pg == null)
            {
                return _mainPg;
            }

            return pg;
        }

        public static UbiProgressThreadStatus GetProgressStatusAllocIfNull(string threadId)
        {
            var pg = Lookup(threadId);

            if (pg == null)
            {
                return _mainPg;
            }

            return pg;
        }

        /// <summary> Renvoie le pourcentage pour le numéro de thread alloué </summary> 
        public static UbiProgressThreadStatus GetProgressStatus(long threadId)
        {
            return Lookup(threadId);
        }

        public static UbiProgressThreadStatus GetProgressStatus(string threadId)
        {
            return Lookup(threadId);
        }

        /// <summary> Permet d'obtenir le pourcentage d'avancement d'un thread</summary> 
        public static UbiProgressThreadStatus GetProgressStatus()
        {
            return GetProgressStatus(UbiCurrentThread.ThreadId);
        }

        public static long GetInvokerThreadId()
        {
            return GetInvokerThreadId(UbiCurrentThread.ThreadId);
        }

        /// <summary>
        /// Returns -1 when the thread has no registered status.
        /// </summary>
        public static long GetInvokerThreadId(long threadId)
        {
            UbiProgressThreadStatus pg = Lookup(threadId);
            if (pg != null)
            {
                return pg.InvokerThreadId;
            }
            return -1;
        }

        /// <summary> Met à jour le pourcentage d'avancement d'un thread</summary> 
        public static void UpdateProgressStatus(double jobProgressInPercents)
        {
            UpdateProgressStatus(null, jobProgressInPercents, null, null, null);
        }

        /// <summary>
        /// The step count is converted to a fraction between 0 and 1 before the status is updated.
        /// </summary>
        public static void UpdateProgressStatus(long threadId, int step, int maxStep, bool firstStepIsZero)
        {
            double jobProgressInPercents = calculateProgressPercentage(step, maxStep, firstStepIsZero);

            UpdateProgressStatus(threadId, jobProgressInPercents, null, null, null);
        }

        public static void UpdateProgressStatus(int step, int maxStep, bool firstStepIsZero)
        {
            double jobProgressInPercents = calculateProgressPercentage(step, maxStep, firstStepIsZero);
            UpdateProgressStatus(null, jobProgressInPercents, null, null, null);
        }

        /// <summary>
        /// Returns a fraction rounded to 2 decimals. When firstStepIsZero is set, step 0 already
        /// counts as one step: step 1 of 4 gives 0.5, otherwise 0.25. A step at or past maxStep
        /// gives 1. With maxStep 0 and a negative step the division yields infinity, and the
        /// decimal cast throws.
        /// </summary>
        private static double calculateProgressPercentage(int step, int maxStep, bool firstStepIsZero)
        {
            double calc = 1;
            double result = 1;

            if (!firstStepIsZero)
            {
                calc = 0;
            }

            if (step < maxStep)
            {
                calc = (calc + step) / maxStep;
                result = (double)decimal.Round((decimal)calc, 2, MidpointRounding.ToEven);
            }

            return result;
        }

        /// <summary>
        /// Estimates progress from wall-clock time. For example, 30 s elapsed of an expected 120 s
        /// gives 0.25. Once the expected end has passed, the job is marked Completed.
        /// </summary>
        private static UbiProgressThreadStatus calculateAutomaticProgressPercentage(UbiProgressThreadStatus status)
        {
            System.DateTime now = System.DateTime.Now;

            TimeSpan allDuration = status.DefaultThreadEnd.Value - (status.DefaultThreadStart.Value);
            TimeSpan nowDuration = now - status.DefaultThreadStart.Value;

            //si le dépassement a lieu
            if (nowDuration > allDuration)
            {
                status.JobStatus = UbiProgressThreadStatus.JobStatusEnum.Completed;
                status.Percentage = 1.0;
            }
            else
            {

                // A zero-length expected duration makes this 0/0, which gives NaN, and the decimal
                // cast throws.
                double percent = (double)decimal.Round((decimal)((nowDuration.TotalSeconds) / (allDuration.TotalSeconds)), 2, MidpointRounding.ToEven);
                status.Percentage = percent;

            }

            return status;

        }

        /// <summary> Met à jour le pourcentage d'avancement d'un thread</summary> 
        public static void UpdateProgressStatus(long threadId, double jobProgressInPercents)
        {
            UpdateProgressStatus(threadId, jobProgressInPercents, null, null, null);
        }

        /// <summary> Met à jour le pourcentage d'avancement d'un thread</summary> 
        public static void UpdateProgressStatus(double jobProgressInPercents, string jobLabel)
        {
            UpdateProgressStatus(null, jobProgressInPercents, jobLabel, null, null);
        }

        /// <summary> Met à jour le pourcentage d'avancement d'un thread</summary> 
        public static void UpdateProgressStatus(string jobLabel)
        {
            UpdateProgressStatus(null, null, jobLabel, null, null);
        }

        /// <summary> Met à jour le pourcentage d'avancement d'un thread</summary> 
        public static void UpdateProgressStatus(Object jobResult)
        {
            UpdateProgressStatus(null, null, null, null, jobResult);
        }

        /// <summary> Met à jour le pourcentage d'avancement d'un thread</summary> 
        public static void UpdateProgressStatus(UbiProgressThreadStatus.JobStatusEnum jobStatus)
        {
            UpdateProgressStatus(null, null, null, jobStatus, null);
        }

        /// <summary> Met à jour le pourcentage d'avancement d'un thread</summary> 
        public static void UpdateProgressStatus(long threadId, UbiProgressThreadStatus.JobStatusEnum jobStatus)
        {
            UpdateProgressStatus(threadId, null, null, jobStatus, null);
        }

        /// <summary> 
        /// Met à jour le pourcentage d'avancement d'un thread
        /// </summary>
        public static void UpdateProgressStatus(UbiProgressThreadStatus status)
        {
            UpdateProgressStatus(null, status.Percentage, status.JobLabel, status.JobStatus, status.JobResult);
        }

        /// <summary> 
        /// Met à jour le statut d'un thread (le thread courant si aucun n'est indiqué)
        /// </summary>
        private static void UpdateProgressStatus(long? threadId, double? jobProgressInPercents, string jobLabel, UbiProgressThreadStatus.JobStatusEnum? jobStatus, Object jobResult)
        {
            long id = UbiCurrentThread.ThreadId;
            if (threadId.HasValue && threadId.Value != -1)
            {
                id = threadId.Value;
            }

            UbiProgressThreadStatus pg = Lookup(id);
            if (pg != null)
            {
                // Once a job has left InProgress, its percentage no longer changes.
                if (jobProgressInPercents.HasValue && pg.JobStatus == UbiProgressThreadStatus.JobStatusEnum.InProgress)
                {
                    pg.Percentage = jobProgressInPercents.Value;
                }

                // This compares against 100, while callers normally pass fractions from 0 to 1.
                if (pg.Percentage >= 100.0)
                {
                    pg.JobStatus = UbiProgressThreadStatus.JobStatusEnum.Completed;
                }

                if (jobLabel != null)
                {
                    pg.JobLabel = jobLabel;
                }

                // An explicit status is applied last, so it overrides the automatic Completed set
                // just above.
                if (jobStatus.HasValue)
                {
                    pg.JobStatus = jobStatus.Value;
                }

                if (jobResult != null)
                {
                    pg.JobResult = jobResult;
                }
            }
        }

        /// <summary>
        /// Before a thread is attached, the name is kept locally. Afterwards it is read from and
        /// written to the thread itself.
        /// </summary>
        public string Name
        {
            get
            {
                if (_thread == null) return _threadName;
                return _thread.Name;
            }

            set
            {
                if (_thread == null)
                {
                    _threadName = value;
                }
                else
                {
                    _thread.Name = value;
                }
            }
        }

        public long ThreadId { get; set; }

        private string _threadName = "";

        public long InvokerThreadID { get; set; } = -1;

        public long DefaultThreadDuration { get; }

        public bool IsUniqueInSession { get; private set; } = true;

        internal UbiProgressThread(Valdera.Kernel.Core.UbiThread thread, long threadId)
        {
            Construction(thread, threadId, true, null);
        }

        internal UbiProgressThread(MethodInfo method, object instance, object[] parameters)
            : this(method, instance, parameters, true, 0)
        {
        }

        /// <summary>
        /// The task runs on the pool under a freshly allocated id. When the method returns, its
        /// result becomes the job result unless one was already set, and a job still InProgress is
        /// marked Completed.
        /// </summary>
        internal UbiProgressThread(MethodInfo method, object instance, object[] parameters, bool isUniqueInSession, long defaultThreadDuration)
        {
            var id = UbiCurrentThread.AllocThreadId();
            this.DefaultThreadDuration = defaultThreadDuration;

            SbfPoolTask task = SbfThreadPool.Instance.AddAsynchronousTask(
                delegate ()
                {
                    try
                    {
                        // The allocated id must be set on the pool thread before the call, so that
                        // the updates made inside the method reach this job's status.
                        UbiCurrentThread.ThreadId = id;
                        var obj = method.Invoke(instance, parameters);
                        // This assumes that a status has been registered for the id, because pg is
                        // dereferenced without a null check.
                        UbiProgressThreadStatus pg = Lookup(UbiCurrentThread.ThreadId);
                        if (obj != null && pg.JobResult == null)
                        {
                            pg.JobResult = obj;
                        }

                        if (pg.JobStatus == UbiProgressThreadStatus.JobStatusEnum.InProgress)
                        {
                            pg.JobStatus = UbiProgressThreadStatus.JobStatusEnum.Completed;
                        }
                    }
                    catch (Exception e)
                    {
                        // A failure is logged, and the current thread's status is marked Failed,
                        // with the exception kept as the result.
                        UbiException ue = new UbiException(e, "Error while processing asynchronous task");
                        UbiLog.Exception(ue);
                        UbiProgressThread.UpdateProgressStatus(new UbiProgressThreadStatus
                        {
                            JobStatus = UbiProgressThreadStatus.JobStatusEnum.Failed,
                            JobResult = ue
                        });
                    }
                },
                (x) => { }, true
            );

            this.Construction(null, id, isUniqueInSession, task);
        }

        private void Construction(UbiThread thread, long threadId, bool isUniqueInSession, SbfPoolTask poolTask)
        {
            _thread = thread;
            ThreadId = threadId;
            if (_thread != null)
            {
                _thread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                _thread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            }

            // The invoker is whichever thread builds this object, not the pool thread that runs
            // the task.
            InvokerThreadID = UbiCurrentThread.ThreadId;
            IsUniqueInSession = isUniqueInSession;

            if (poolTask != null)
            {
                poolTask.ProgressThread = this;
            }
        }
    }

    /// <summary>
    /// Statut d'avancement d'un thread
    /// UUID : 79236d45-fccf-4f7f-bec0-02ced9b5faff
    /// </summary> 
    [Serializable()]
    public class UbiProgressThreadStatus
    {
        [DefaultValue(JobStatusEnum.NotStarted)]
        private JobStatusEnum _jobstatus;

        /// <summary> Les status possibles pour un travail </summary> 
        public enum JobStatusEnum
        {
            /// <summary> Le travail n'a pas commencé </summary> 
            NotStarted,
            /// <summary> Le travail est en cours </summary> 
            InProgress,
            /// <summary> Le travail est terminé </summary> 
            Completed,
            /// <summary> Le travail a échoué </summary> 
            Failed,
            /// <summary> Demande d'annulation </summary> 
            CancelRequested,
            /// <summary> L'annulation a été confirmée </summary> 
            Canceled,
            CancelationRequested = CancelRequested,
            Cancelled = Canceled,
            Working = InProgress,
            Error = Failed,
        }

        /// <summary> Statut du thread</summary>
        public JobStatusEnum JobStatus
        {
            get
            {
                return _jobstatus;
            }
            set
            {
                _jobstatus = value;
                // Setting Completed forces the percentage to 1, which is the scale the Percentage
                // doc describes.
                if (JobStatus == JobStatusEnum.Completed)
                {
                    _percentage = 1.0;
                }
            }
        }

        private Object _jobResult;
        private String _jobLabel;

        [DefaultValue(0.0)]
        private Double _percentage;
        private long _threadId = -1;
        private String _threadName;

        private System.DateTime? _defaultThreadEnd;
        private System.DateTime? _defaultThreadStart;

        [DefaultValue(-1)]
        public long InvokerThreadId { get; private set; } = -1;

        public bool IsUniqueInSession { get; private set; } = true;

        public UbiProgressThreadStatus()
        {
        }

        /// <summary> Résultat du travail à la fin en cas de Completed</summary> 
        public Object JobResult
        {
            get
            {
                return _jobResult;
            }
            set
            {
                _jobResult = value;
            }
        }

        /// <summary> Message indiquant l'action en cours</summary> 
        public String JobLabel
        {
            get
            {
                return _jobLabel;
            }
            set
            {
                _jobLabel = value;
            }
        }

        /// <summary> Pourcentage de progression 0 -> 1; </summary> 
        public Double Percentage
        {
            get
            {
                return _percentage;
            }
            set
            {
                _percentage = value;
            }
        }

        /// <summary> Thread associé</summary> 
        [DefaultValue(null)]
        public long ThreadId
        {
            get
            {
                return _threadId;
            }
            set
            {
                _threadId = value;
            }
        }

        /// <summary> Nom du Thread</summary> 
        [DefaultValue(null)]
        public string ThreadName
        {
            get
            {
                return _threadName;
            }
            set
            {
                _threadName = value;
            }
        }

        /// <summary> Thread invoqueur</summary> 
        internal void SetInvokerThreadId(long invokerThreadId)
        {
            this.InvokerThreadId = invokerThreadId;
        }

        public System.DateTime? DefaultThreadEnd
        {
            get
            {
                return _defaultThreadEnd;
            }
            set
            {
                _defaultThreadEnd = value;
            }
        }

        [DefaultValue(null)]
        public System.DateTime? DefaultThreadStart
        {
            get
            {
                return _defaultThreadStart;
            }
            set
            {
                _defaultThreadStart = value;
            }
        }

        /// <summary> "Thread siamois"</summary> 
        internal void SetIsUniqueInSession(bool isUniqueInSession)
        {
            this.IsUniqueInSession = isUniqueInSession;
        }

        //Vérifie si le job est terminé 
        public bool IsFinished
        {
            get
            {
                return (JobStatus == JobStatusEnum.Completed || JobStatus == JobStatusEnum.Failed || JobStatus == JobStatusEnum.Canceled);
            }
        }

        /// <summary> 
        /// Renvoi état json sérializé sur la base du pg 
        /// </summary> 
        public string GetJsonState()
        {
            // Percentage is multiplied by 100 for display, so a status completed through JobStatus
            // reports 100. The keys are not quoted and the name is not escaped, and the key
            // "finsihed" is spelled as shown.
            return "{threadName:\"" + ThreadName + "\"," +
            "finsihed:" + (this.IsFinished ? "true" : "false") + "," +
            "failed:" + (this.JobStatus == JobStatusEnum.Failed ? "true" : "false") + "," +
            "canceled:" + (this.JobStatus == JobStatusEnum.Canceled ? "true" : "false") + "," +
            "percentage:" + ((this.Percentage) * 100).ToString(CultureInfo.InvariantCulture) + "}";

        }

    }
}
