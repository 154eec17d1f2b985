using System;
using System.Threading;

namespace Valdera.Kernel.Threading
{
	/// <summary>
	/// A task given to the pool, with the progress job that follows it.
	/// </summary>
	public class SbfPoolTask
	{
		internal SbfPoolTask(Action work, Action<SbfPoolTask> callback)
		{
			Work = work;
			Callback = callback;
		}

		internal Action Work { get; }

		internal Action<SbfPoolTask> Callback { get; }

		public UbiProgressThread ProgressThread { get; internal set; }
	}

	/// <summary>
	/// Runs tasks on the process thread pool.
	/// </summary>
	public sealed class SbfThreadPool
	{
		public static readonly SbfThreadPool Instance = new SbfThreadPool();

		private SbfThreadPool()
		{
		}

		/// <summary>
		/// Queues work; callback runs after it, on the same pool thread. When startNow is false the
		/// task is only returned.
		/// </summary>
		public SbfPoolTask AddAsynchronousTask(Action work, Action<SbfPoolTask> callback, bool startNow)
		{
			SbfPoolTask task = new SbfPoolTask(work, callback);
			if (startNow)
			{
				ThreadPool.QueueUserWorkItem(delegate
				{
					task.Work();
					task.Callback?.Invoke(task);
				});
			}
			return task;
		}
	}
}
