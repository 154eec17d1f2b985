namespace Valdera.Kernel.Core.Scheduler
{
   using System;
   using System.Collections.Generic;
   using System.Collections.Specialized;
   using System.Reflection;

   using Quartz;
   using Quartz.Impl;
   using Quartz.Impl.Matchers;

   using Sage.Common.Tools.Configuration;

   /// <summary>
   /// This class is the base class for dynamic task scheduling.
   /// </summary>
   /// <remarks>
   /// Internally use the Quartz library.
   /// Each task is identified by a unique identifier.
   /// </remarks>
   public sealed class SbfTaskScheduler
   {
      /// <summary>
      /// Name of the method to be overriden in task class.
      /// </summary>
      public const string TriggerSetupMethodName = "_triggerSetup";
      
      #region Configuration

      /// <summary>
      /// JobStore type enumeratio.
      /// </summary>
      internal enum JobStoreEnum
      {
         /// <summary>
         /// Ram job store.
         /// </summary>
         Ram = 0,

         /// <summary>
         /// Ado.NET Job store.
         /// </summary>
         Ado = 1
      }

      /// <summary>
      /// Scheduler thread pool size.
      /// Must never be 0, because it would have terrible consequences. (example: disable trigger "desynchronisation")
      /// </summary>
      internal static int CfgThreadPoolSize = SctConfiguration.GetIntValue(UbiConfigurationKeys.QuartzThreadPoolSize, 10);

      /// <summary>
      /// Job store type.
      /// </summary>
      internal static JobStoreEnum CfgJobStoreType = SctConfiguration.GetEnumValue(UbiConfigurationKeys.QuartzJobStoreType, JobStoreEnum.Ram);

      /// <summary>
      /// Db connection string, if job store is Ado.
      /// </summary>
      internal static string CfgJobStoreDataSourceConnectionString = SctConfiguration.GetStringValue(UbiConfigurationKeys.QuartzJobStoreDataSourceConnectionString, "<<UNDEFINDED>>");

      /// <summary>
      /// Db provider, if job store is Ado.
      /// </summary>
      internal static string CfgJobStoreDataSourceProvider = SctConfiguration.GetStringValue(UbiConfigurationKeys.QuartzJobStoreDataSourceProvider, "SqlServer-20");

      /// <summary>
      /// Trigger listener.
      /// </summary>
      private class TriggerListener : ITriggerListener
      {
         /// <summary>
         /// The listener name.
         /// </summary>
         public string Name => "Main scheduler listener";

         /// <summary>
         /// Called when a given trigger is completed.
         /// </summary>
         /// <param name="trigger">Trigger concerned.</param>
         /// <param name="context">The job execution context.</param>
         /// <param name="triggerInstructionCode">Some instructions.</param>
         public System.Threading.Tasks.Task TriggerComplete(ITrigger trigger, IJobExecutionContext context, SchedulerInstruction triggerInstructionCode, System.Threading.CancellationToken cancellationToken = default)
         {
            return System.Threading.Tasks.Task.CompletedTask;
         }

         /// <summary>
         /// Called when a given trigger is being fired.
         /// </summary>
         /// <param name="trigger">Trigger concerned.</param>
         /// <param name="context">The job execution context.</param>
         public System.Threading.Tasks.Task TriggerFired(ITrigger trigger, IJobExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
         {
            return System.Threading.Tasks.Task.CompletedTask;
         }

         /// <summary>
         /// Called when a trigger misfire, i.e. when the scheduler task thread is too busy to handle the scheduler's job.
         /// </summary>
         /// <param name="trigger">Trigger concerned.</param>
         public System.Threading.Tasks.Task TriggerMisfired(ITrigger trigger, System.Threading.CancellationToken cancellationToken = default)
         {
            return System.Threading.Tasks.Task.CompletedTask;
         }

         /// <summary>
         /// Called just before the task is going to be launched. Final decisions aboud task execution.
         /// </summary>
         /// <param name="trigger">Trigger concerned.</param>
         /// <param name="context">The job execution context.</param>
         /// <returns>True if doing a veto.</returns>
         public System.Threading.Tasks.Task<bool> VetoJobExecution(ITrigger trigger, IJobExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
         {
            // Every trigger built through SbfTaskTrigger.Build stores this flag; a trigger created
            // any other way would fail this cast or lookup.
            bool concurrent = (bool)trigger.JobDataMap[SbfTaskTrigger.KEY_ConcurrentExecution];
            if (!concurrent)
            {
               var jobWrapperType = context.JobInstance.GetType();
               // Only generic job types are checked, so the first type argument is the task type
               // that TaskStarted recorded.
               if (jobWrapperType.IsGenericType)
               {
                  var theTaskType = jobWrapperType.GenericTypeArguments[0];
                  // An exclusive task is refused while any instance of the same task type runs,
                  // whichever trigger fired it.
                  if (IsTypeRunning(theTaskType))
                  {
                     UbiLog.Info(LoggerName, "Task vetoed", "Exclusive task '" + theTaskType.FullName + "' was vetoed because is already running");
                     return System.Threading.Tasks.Task.FromResult(true);
                  }
               }
            }

            return System.Threading.Tasks.Task.FromResult(false);
         }
      }

      /// <summary>
      /// The logger name for this class.
      /// </summary>
      public const string LoggerName = "Scheduler";

      #endregion

      /// <summary>
      /// To avoid multiple scheduler thread creations in multithread concurrency environments.
      /// </summary>
      private static readonly object _initLock = new object();

      /// <summary>
      /// To maintain a list of current task running, to be used when disallowing concurrent execution.
      /// </summary>
      private static readonly List<System.Type> _runningTypes = new List<System.Type>();

      /// <summary>
      /// The scheduler factory.
      /// </summary>
      private static ISchedulerFactory _quartzFactory;

      /// <summary>
      /// The underlying scheduler.
      /// </summary>
      private static IScheduler _quartzScheduler;

      /// <summary>
      /// Has the initialization done?
      /// </summary>
      private static bool _initDone;

      /// <summary>
      /// Underlying Quartz scheduler.
      /// </summary>
      public static IScheduler QuartzScheduler => _quartzScheduler;

      #region Tasks registration

      /// <summary>
      /// Register a given task with current scheduler, by discovering its description through reflection.
      /// </summary>
      /// <typeparam name="TaskType">Task type.</typeparam>
      /// <returns>A trigger setup description, an be used to reschedule the task later.</returns>
      /// <remarks>Uses default data map from task scheduler.</remarks>
      public static SbfTaskTrigger RegisterTask<TaskType>() where TaskType : SbfTask, new()
      {
         // A null map means only values set by the task's own setup method go into the trigger
         // data.
         return RegisterTaskExecution<TaskType>(null);
      }

      /// <summary>
      /// Returns the Quartz job types, which are SbfQuartzJobWrapper closed over each task type
      /// rather than the task types themselves.
      /// </summary>
      public static System.Type[] GetRegisteredTasksType()
      {
         InitIfNeeded();
         List<System.Type> result = new List<System.Type>();
         foreach (JobKey key in _quartzScheduler.GetJobKeys(GroupMatcher<JobKey>.AnyGroup()).GetAwaiter().GetResult())
         {
            var jobDetail = _quartzScheduler.GetJobDetail(key).GetAwaiter().GetResult();
            result.Add(jobDetail.JobType);
         }
         return result.ToArray();
      }

      public static string[] GetRegisteredTaskIds()
      {
         InitIfNeeded();
         List<string> result = new List<string>();
         foreach (JobKey key in _quartzScheduler.GetJobKeys(GroupMatcher<JobKey>.AnyGroup()).GetAwaiter().GetResult())
         {
            result.Add(key.Name);
         }
         return result.ToArray();
      }


      /// <summary>
      /// Register a given task with current scheduler, by discovering its description through reflection.
      /// </summary>
      /// <typeparam name="TaskType">Task type.</typeparam>
      /// <param name="defaultDataMap">Default data map.</param>
      /// <returns>A trigger setup description, an be used to reschedule the task later.</returns>
      public static SbfTaskTrigger RegisterTask<TaskType>(IDictionary<string, object> defaultDataMap) where TaskType : SbfTask, new()
      {
         return RegisterTaskExecution<TaskType>(defaultDataMap);
      }

      /// <summary>
      /// Register a given task with current scheduler, by discovering its description through reflection.
      /// </summary>
      /// <typeparam name="TaskType">Task type.</typeparam>
      /// <param name="defaultDataMap">Default data map.</param>
      /// <returns>A trigger setup description, an be used to reschedule the task later.</returns>
      private static SbfTaskTrigger RegisterTaskExecution<TaskType>(IDictionary<string, object> defaultDataMap) where TaskType : SbfTask, new()
      {
         // The setup hook must be a static, non-public method taking one SbfTaskTrigger; a public
         // one is not found and registration throws.
         MethodInfo triggerBuilderMethod = typeof(TaskType).GetMethod(TriggerSetupMethodName, BindingFlags.NonPublic | BindingFlags.Static);
         if (triggerBuilderMethod == null)
         {
            throw new UbiException("Invalid task class : could not find '_triggerSetup' method, class = " + typeof(TaskType).FullName);
         }

         // Call the '_triggerSetup' static method of the SbfTask sub class
         SbfTaskTrigger triggerSetup = new SbfTaskTrigger();
         // Default values are copied first, so the setup method can read them and also overwrite
         // them.
         if (defaultDataMap != null)
         {
            foreach (KeyValuePair<string, object> mapData in defaultDataMap)
            {
               triggerSetup.SetData(mapData.Key, mapData.Value);
            }
         }
         try
         {
            // A failing setup method is only logged, and the task is then still registered with
            // whatever setup it had reached.
            triggerBuilderMethod.Invoke(null, new object[] { triggerSetup });
         }
         catch (System.Exception exc)
         {
            UbiLog.Error(LoggerName, "Register", "Could not register task (class = " + typeof(TaskType).FullName + "), reason = " + UbiException.GetFullMessage(exc));
            UbiLog.Exception(exc);
         }

         // Register the task, given the determined setup
         RegisterTask<TaskType>(triggerSetup);

         return triggerSetup;
      }

      /// <summary>
      /// Register a given task with current scheduler, given its setup.
      /// </summary>
      /// <typeparam name="TaskType">Type of the task.</typeparam>
      /// <param name="trigger">Trigger setup builder.</param>
      public static void RegisterTask<TaskType>(SbfTaskTrigger trigger) where TaskType : SbfTask, new()
      {
         InitIfNeeded();
         System.Type taskType = typeof(TaskType);
         try
         {
            // The job and its trigger share the same TaskId, which is what the lookups by name
            // later depend on.
            JobBuilder jobBuilder = JobBuilder.Create<SbfQuartzJobWrapper<TaskType>>()
               .WithIdentity(trigger.TaskId);

            IJobDetail jobDetail = jobBuilder.Build();
            ITrigger realTrigger = trigger.Build();
            // Throws, wrapped below, when a job with this TaskId already exists.
            _quartzScheduler.ScheduleJob(jobDetail, realTrigger).GetAwaiter().GetResult();

            UbiLog.Info(LoggerName, "Register", "Task '" + taskType.FullName + "' was successfully registered");
         }
         catch (System.Exception exc)
         {
            throw new UbiException("Could not register task '" + taskType.FullName + "', reason = " + UbiException.GetFullMessage(exc));
         }
      }

      #endregion

      #region Tasks reschedulation

      /// <summary>
      /// Reschedule a task, using the already known scheduler setup for that task.
      /// </summary>
      /// <typeparam name="TaskType">Type of the task.</typeparam>
      public static void Reschedule<TaskType>() where TaskType : SbfTask, new()
      {
         InitIfNeeded();
         // Unregister throws when no trigger is named after the task's full type name, so this
         // only works for tasks registered under that id.
         UnregisterTask<TaskType>();
         RegisterTask<TaskType>();
      }

      /// <summary>
      /// Reschedule a task, given a new scheduler setup.
      /// </summary>
      /// <typeparam name="TaskType">Type of the task.</typeparam>
      /// <param name="trigger">New scheduler setup.</param>
      public static void Reschedule<TaskType>(SbfTaskTrigger trigger) where TaskType : SbfTask, new()
      {
         InitIfNeeded();
         // The trigger is looked up by the task's full type name, so a task registered under a
         // generated TaskId is not found here.
         TriggerKey triggerKey = GetQuartzTriggerKey(typeof(TaskType).FullName);
         if (triggerKey == null)
         {
            throw new UbiException("The task was not previously registered, taskName = " + typeof(TaskType).FullName);
         }
         else
         {
            // Only the trigger is replaced; the job and its job data map stay as they were.
            _quartzScheduler.RescheduleJob(triggerKey, trigger.Build()).GetAwaiter().GetResult();
            UbiLog.Info(LoggerName, "Reschedule", "Task '" + typeof(TaskType).FullName + "' was successfully rescheduled");
         }
      }
      #endregion

      #region Task unregistration

      /// <summary>
      /// Unregister a given task from scheduler.
      /// </summary>
      /// <typeparam name="TaskType">Type of the task.</typeparam>
      /// <exception cref="UbiException"/>
      public static void UnregisterTask<TaskType>() where TaskType : SbfTask, new()
      {
         InitIfNeeded();
         UnregisterTaskById(typeof(TaskType).FullName);
      }

      /// <summary>
      /// Unregister a given task from scheduler.
      /// </summary>
      /// <param name="taskType">Type of the task.</param>
      /// <exception cref="UbiException"/>
      public static void UnregisterTask(System.Type taskType)
      {
         // This only checks the type; the lookup still runs by its full name.
         if (!typeof(SbfTask).IsAssignableFrom(taskType))
         {
            throw new UbiException("Invalid task type : " + taskType.FullName);
         }
         UnregisterTaskById(taskType.FullName);
      }

      /// <summary>
      /// Unregister a given task from scheduler.
      /// Using taskID.
      /// </summary>
      /// <param name="taskId">TaskId.</param>
      /// <exception cref="UbiException"/>
      public static bool UnregisterTask(string taskId)
      {
         return UnregisterTaskById(taskId);
      }

      /// <summary>
      /// Unregister a given task from scheduler.
      /// Using taskID.
      /// </summary>
      /// <param name="taskId">TaskId.</param>
      /// <exception cref="UbiException"/>
      private static bool UnregisterTaskById(string taskId)
      {
         InitIfNeeded();

         TriggerKey triggerKey = GetQuartzTriggerKey(taskId);
         if (triggerKey == null)
         {
            throw new UbiException("The task was not previously registered, taskId = " + taskId);
         }
         else
         {
            // Quartz also deletes a durable-less job once its last trigger is removed.
            bool result = _quartzScheduler.UnscheduleJob(triggerKey).GetAwaiter().GetResult();
            UbiLog.Info(LoggerName, "Unregister", "Task '" + taskId + "' was successfully unregistered, result = " + result);
            return result;
         }
      }

      #endregion

      #region Tasks exclusive execution (exclusive = not allowing concurrent execution)

      /// <summary>
      /// A list rather than a set, so two concurrent runs of one type add two entries and each
      /// finish removes one, keeping the type marked until the last run ends.
      /// </summary>
      internal static void TaskStarted<TaskType>() where TaskType : SbfTask
      {
         lock (_runningTypes)
         {
            _runningTypes.Add(typeof(TaskType));
         }
      }

      internal static void TaskOver<TaskType>() where TaskType : SbfTask
      {
         lock (_runningTypes)
         {
            _runningTypes.Remove(typeof(TaskType));
         }
      }

      internal static bool IsTypeRunning(System.Type taskType)
      {
         lock (_runningTypes)
         {
            return _runningTypes.Contains(taskType);
         }
      }

      #endregion

      #region Global scheduler management

      /// <summary>
      /// Globally pause the scheduler, i.e. no more tasks will be launched from anywhere.
      /// </summary>
      public static void Pause()
      {
         InitIfNeeded();
         _quartzScheduler.PauseAll().GetAwaiter().GetResult();
         UbiLog.Info(LoggerName, "Pause", "The scheduler has been paused");
      }

      public static void AddCalendar()
      {
         // Adds a null calendar named "cal", replacing any existing one and updating the triggers
         // that reference it; this relies on QuartzScheduler already being initialised.
         var calebdarName = "cal";
         ICalendar calendar = null;
         var replace = true;
         var updateTriggers = true;
         QuartzScheduler.AddCalendar(calebdarName, calendar, replace, updateTriggers);
      }

      /// <summary>
      /// Globally resume the scheduler, i.e. all tasks may be launched.
      /// </summary>
      public static void Resume()
      {
         InitIfNeeded();
         _quartzScheduler.ResumeAll().GetAwaiter().GetResult();
         UbiLog.Info(LoggerName, "Resume", "The scheduler has been resumed");
      }

      /// <summary>
      /// Start immediately the given task if registered.
      /// </summary>
      /// <typeparam name="TaskType">The task type.</typeparam>
      public static void StartNow<TaskType>() where TaskType : SbfTask, new()
      {
         StartNow(typeof(TaskType).FullName);
      }

      /// <summary>
      /// Start immediately the given task if registered.
      /// </summary>
      /// <param name="taskType">The task type.</param>
      public static void StartNow(System.Type taskType)
      {
         if (!typeof(SbfTask).IsAssignableFrom(taskType))
         {
            throw new UbiException("Invalid task type : " + taskType.FullName);
         }
         StartNow(taskType.FullName);
      }

      /// <summary>
      /// Start immediately the given task if registered.
      /// </summary>
      /// <param name="taskKey">The task type.</param>
      private static void StartNow(string taskKey)
      {
         InitIfNeeded();

         // The lookup is by job name only, across all groups; the first match wins.
         JobKey jobKey = GetQuartzJobKey(taskKey);
         if (jobKey == null)
         {
            throw new UbiException("The task was not previously registered, taskName = " + taskKey);
         }
         else
         {
            // Fires once outside the normal schedule; the trigger listener still vetoes it for an
            // exclusive task that is running.
            _quartzScheduler.TriggerJob(jobKey).GetAwaiter().GetResult();
            UbiLog.Info(LoggerName, "StartNow", "Task '" + taskKey + "' was successfully registered for immediate launch");
         }
      }

      #endregion

      #region Scheduler initialization

      /// <summary>
      /// Lazy initialization.
      /// </summary>
      private static void InitIfNeeded()
      {
         // Double-checked lock: this fast path skips the lock once initialisation has been
         // attempted.
         if (_initDone)
         {
            return;
         }

         lock (_initLock)
         {
            if (_initDone)
            {
               return;
            }

            // The flag is set before the scheduler is built, so if startup throws, later calls
            // return at once and leave _quartzScheduler null.
            _initDone = true;

            NameValueCollection collection = new NameValueCollection();
            string logText = "Scheduler started, poolSize = " + CfgThreadPoolSize;
            collection["quartz.scheduler.instanceName"] = "QuartzScheduler";
            collection["quartz.threadPool.type"] = "Quartz.Simpl.SimpleThreadPool, Quartz";
            // A pool size of 0 must never be configured, as the configuration field notes.
            collection["quartz.threadPool.threadCount"] = "" + CfgThreadPoolSize;
            if (CfgJobStoreType == JobStoreEnum.Ram)
            {
               logText += ", JobStore = RAM";
               collection["quartz.jobStore.type"] = "Quartz.Simpl.RAMJobStore, Quartz";
            }
            else if (CfgJobStoreType == JobStoreEnum.Ado)
            {
               collection["quartz.jobStore.type"] = "Quartz.Impl.AdoJobStore.JobStoreTX, Quartz";
               collection["quartz.jobStore.tablePrefix"] = "QRTZ_";
               collection["quartz.jobStore.dataSource"] = "quartzDS";
               collection["quartz.dataSource.quartzDS.connectionString"] = CfgJobStoreDataSourceConnectionString;
               collection["quartz.dataSource.quartzDS.provider"] = CfgJobStoreDataSourceProvider;
               logText += ", JobStore = ADO, provider = '" + CfgJobStoreDataSourceProvider + "'";
            }
            else
            {
               throw new UbiException("Invalid jobStore type : " + CfgJobStoreType);
            }
            collection["quartz.threadPool.threadPriority"] = "Normal";
            try
            {
               _quartzFactory = new StdSchedulerFactory(collection);
               _quartzScheduler = _quartzFactory.GetScheduler().GetAwaiter().GetResult();
               // The listener is attached before Start so that it sees every firing, including the
               // first one.
               _quartzScheduler.ListenerManager.AddTriggerListener(new TriggerListener());
               _quartzScheduler.Start().GetAwaiter().GetResult();
               UbiLog.Info(LoggerName, "INIT", logText);
            }
            catch (System.Exception exc)
            {
               UbiLog.Exception(exc);
               string message = "Could not start Quartz scheduler, cause = " + UbiException.GetFullMessage(exc);
               UbiLog.Error(LoggerName, "INIT", message);
               throw new SbfFatalException(exc, message);
            }
         }
      }

      /// <summary>
      /// Get the internal key corresponding to a given task name.
      /// </summary>
      /// <param name="taskName">The task name key.</param>
      /// <returns>The internal key.</returns>
      private static TriggerKey GetQuartzTriggerKey(string taskName)
      {
         // The first trigger with a matching name is returned from any group, so equal names in
         // two groups can't be told apart.
         foreach (TriggerKey key in _quartzScheduler.GetTriggerKeys(GroupMatcher<TriggerKey>.AnyGroup()).GetAwaiter().GetResult())
         {
            if (key.Name == taskName)
            {
               return key;
            }
         }
         return null;
      }

      /// <summary>
      /// Get the internal key corresponding to a given task name.
      /// </summary>
      /// <param name="taskName">The task name key.</param>
      /// <returns>The internal key.</returns>
      private static JobKey GetQuartzJobKey(string taskName)
      {
         foreach (JobKey key in _quartzScheduler.GetJobKeys(GroupMatcher<JobKey>.AnyGroup()).GetAwaiter().GetResult())
         {
            if (key.Name == taskName)
            {
               return key;
            }
         }
         return null;
      }

      #endregion

   }

}
