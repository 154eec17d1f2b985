/*
 * Runs one Quartz firing: it builds a fresh instance of TaskType, names the current thread after
 * it, and executes it with a context wrapping the Quartz one. Failures are logged and rethrown.
 * Each run is bracketed by TaskStarted and TaskOver so the scheduler's trigger listener can veto a
 * non-concurrent task type while one is running.
 */
namespace Valdera.Kernel.Core.Scheduler
{
   using System.Diagnostics;

   using Quartz;

   /// <summary>
   /// The real Quartz job, wrapping the user's task.
   /// </summary>
   /// <typeparam name="TaskType">The task type.</typeparam>
   [DebuggerDisplay("{_labelForDebug}")]
   [PersistJobDataAfterExecution]
   internal sealed class SbfQuartzJobWrapper<TaskType> : IJob
      where TaskType : SbfTask, new()
   {
      /// <summary>
      /// Executes the task.
      /// </summary>
      /// <param name="context">Current context.</param>
      public System.Threading.Tasks.Task Execute(IJobExecutionContext context)
      {
         // Called before the try, so the finally's TaskOver always pairs with it, even when the
         // task constructor throws.
         SbfTaskScheduler.TaskStarted<TaskType>();
         TaskType theTask = null;
         try
         {
            theTask = new TaskType();
            UbiCurrentThread.Name = theTask.Name;

            UbiLog.Info(SbfTaskScheduler.LoggerName, "Task", "Task " + theTask.Name + " launched");
            theTask.Execute(new SbfTaskExecutionContext(context));
         }
         catch (System.Exception exc)
         {
            // theTask is still null if the constructor failed, so the type name is logged instead.
            UbiLog.Error(SbfTaskScheduler.LoggerName, "Task", "Task " + (theTask?.Name ?? typeof(TaskType).Name) + " failed, reason = " + UbiException.GetFullMessage(exc));
            UbiLog.Exception(exc);
            throw;
         }
         finally
         {
            // TaskOver removes only one occurrence of the type, so overlapping concurrent runs
            // keep it marked running until the last one ends.
            SbfTaskScheduler.TaskOver<TaskType>();
         }
         return System.Threading.Tasks.Task.CompletedTask;
      }

      /// <summary>
      /// Debugger display.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private string _labelForDebug => "JobWrapper<" + typeof(TaskType).FullName + ">";
   }
}
