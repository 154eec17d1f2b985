using System;

namespace Valdera.Kernel.Core
{
	/// <summary>
	/// Memory figures of the process and of the machine, and a full garbage collection.
	/// </summary>
	public static class UbiMemory
	{
		/// <summary>
		/// Bytes currently allocated in the managed heap.
		/// </summary>
		public static long UsedMemory
		{
			get { return GC.GetTotalMemory(false); }
		}

		/// <summary>
		/// Bytes of physical memory of the machine, or 0 when the system does not tell.
		/// </summary>
		public static ulong TotalPhysicalMemory
		{
			get
			{
				try
				{
					return new Microsoft.VisualBasic.Devices.ComputerInfo().TotalPhysicalMemory;
				}
				catch (Exception)
				{
					return 0;
				}
			}
		}

		/// <summary>
		/// Gives back the memory the process no longer uses, by a full collection.
		/// </summary>
		public static void TrimWorkingSet()
		{
			Collect();
		}

		/// <summary>
		/// Collects, runs the pending finalizers, and collects what they released.
		/// </summary>
		public static void Collect()
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
		}
	}
}
