namespace Valdera.Kernel.Core.Scheduler
{
   using Quartz;
   using Quartz.Util;

   /// <summary>
   /// Context provider, to be used during a task execution.
   /// </summary>
   public sealed class SbfTaskExecutionContext
   {
      /// <summary>
      /// The Quartz context.
      /// </summary>
      private readonly IJobExecutionContext _context;

      /// <summary>
      /// Internal constructor.
      /// </summary>
      /// <param name="context">Quartz context.</param>
      internal SbfTaskExecutionContext(IJobExecutionContext context)
      {
         _context = context;
      }

      /// <summary>
      /// Retrieve the data associated with a given key.
      /// Will scan both Job Data Map and Trigger Data Map.
      /// </summary>
      /// <param name="key">Key.</param>
      /// <returns>Value.</returns>
      public object GetData(string key)
      {
         object jobData;
         // The job data map is checked before the trigger map, so a key present in both returns
         // the job value. A stored null also counts as found.
         if (_context.JobDetail.JobDataMap.TryGetValue(key, out jobData) ||
             _context.Trigger.JobDataMap.TryGetValue(key, out jobData))
         {
            return jobData;
         }

         // Null is returned both for a missing key and for a key stored with null, so callers
         // cannot tell them apart.
         return null;
      }

      /// <summary>
      /// Associate a given key to a value. Value will be persisted accross trigger executions.
      /// </summary>
      /// <param name="key">Date key.</param>
      /// <param name="value">Associated value.</param>
      public void SetData(string key, object value)
      {
         // Only the job map is written; because the wrapper carries PersistJobDataAfterExecution,
         // the value survives into later firings, while trigger map values stay as registered.
         _context.JobDetail.JobDataMap[key] = value;
      }

      /// <summary>
      /// Current trigger name.
      /// </summary>
      public string TriggerName => _context.Trigger.Key.Name;
   }
}
