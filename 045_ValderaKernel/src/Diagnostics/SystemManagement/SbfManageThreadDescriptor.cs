using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace Valdera.Kernel.Diagnostics.SystemManagement
{
	/// <summary>
	/// Cette classe personnalise le comportement du thread munis de son opérationnel de surveillance.
	/// 06/21/2007 : utilisation de String pour Thread: on évite ainsi une boucle (Thread.GetHashCode->utilisation du dictionnaire->...)
	/// </summary>
	public class SbfManageThreadDescriptor
	{
		/// <summary>
		/// Stack of nested task labels for the thread; every access locks the stack because other
		/// threads read Task while this one pushes and pops.
		/// </summary>
		private readonly Stack<string> _task = new Stack<string>();

		public SbfManageThreadDescriptor(Thread thread)
		{
			Thread = thread;
		}

		public Thread Thread
		{
			get;
		}

		public string Task
		{
			get
			{
				// Capacity is only an estimate of 100 characters per task; Count is read before
				// the lock, which only affects that estimate.
				var buff = new StringBuilder(100 * _task.Count);
				lock(_task)
				{
					// Stack enumeration starts at the top, so the innermost task comes first and
					// each label is followed by a space.
					foreach(var s in _task)
					{
						buff.Append(s);
						buff.Append(" ");
					}
				}

				return buff.ToString();
			}
		}

		public void CleanTask()
		{
			lock(_task)
			{
				_task.Clear();
			}
		}

		public void PushTask(string task)
		{
			lock(_task)
			{
				_task.Push(task);
			}
		}

		/// <summary>
		/// Popping an empty stack does nothing, so an unmatched PopTask does not throw.
		/// </summary>
		public void PopTask()
		{
			lock(_task)
			{
				if(_task.Count > 0)
				{
					_task.Pop();
				}
			}
		}
	}
}
