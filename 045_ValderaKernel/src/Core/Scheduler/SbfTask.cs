namespace Valdera.Kernel.Core.Scheduler
{
   /// <summary>
   /// Represents a Task processed by Ubiquis scheduler.
   /// </summary>
   public abstract class SbfTask
   {
      /// <summary>
      /// Name of the task.
      /// </summary>
      public string Name
      {
         get;
         set;
      }

      /// <summary>
      /// Execute the task.
      /// </summary>
      /// <param name="context">Current context.</param>
      protected internal abstract void Execute(SbfTaskExecutionContext context);

      /// <summary>
      /// Default constructor, which cannot be called.
      /// </summary>
      /// <param name="name">The name of the task.</param>
      protected SbfTask(string name)
      {
         // The name is used as the executing thread's name and in every launch and failure log
         // line.
         Name = name;
      }
   }
}
