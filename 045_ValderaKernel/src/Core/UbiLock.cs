using System;
using System.Threading;
using System.Diagnostics;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Core
{
	/// <summary>
	/// Class UbiLock
	/// </summary>
	[Serializable]
	[DebuggerDisplay("{LabelForDebug}")]
	public sealed class UbiLock
	{
		private readonly object _parent;
		// Locks handle. 
		// - a Sage database specific object is used to handle Archiver semaphores
		// - otherwise, an Object is used 
		private object _distributedLockHandle = null;
		private string _name;
		private int _lockLevel = 0;

		public static bool LogsEnabled = false;
		public static int LogsLevel = 1;
		  
		public UbiLock( ) : this( null, null ) { }
		
		public UbiLock( string name ) : this( null, name ) { }

		public UbiLock( object parent ) : this( parent, null ) { }

		public UbiLock( object parent, string name )
		{
			_parent = parent;
			_name = name;

			if ( LogsEnabled )
			{
				try
				{
					// parent may be null, in which case the null-conditional leaves the parent
					// part empty instead of throwing.
					string param = "name = " + name + " | parent = " + parent?.GetType().Name;
					if (parent is UbiCollection coll)
					{
						if (coll.Count > 0)
						{
							object firstO = coll.FirstElement;
							if ( firstO is UbiBaseObject o)
							{
								param += " | folder = " + o.MainManager.DisplayName;
							}
						}
					}
					// A full stack trace is only captured from level 2 up, since it is costly to
					// build on every lock creation.
					if(LogsLevel >= 2)
						param += " | stack = " + Environment.StackTrace;
					UbiLog.Log("UbiLocks", UbiLog.SeverityEnum.Info, "cstor", param);
				}
				catch (Exception){}
			}
		}
		
		#region Static Methods
		/// <summary>
		/// Determines whether the specified object is synchronized.
		/// </summary>
		/// <param name="obj">The obj.</param>
		/// <returns>
		/// 	<c>true</c> if the specified object is synchronized; otherwise, <c>false</c>.
		/// </returns>
		[DebuggerStepThrough]
		public static bool IsSynchronized(object obj)
		{
			// Monitor.IsEntered reports only whether the calling thread holds the monitor, not
			// whether some other thread does.
			return Monitor.IsEntered(obj);
		}
		#endregion
		
		#region Public Instance Members

		/// <summary>
		/// The lock is its own sync root, so IsAcquired is true only when the current thread has
		/// entered Monitor on this instance.
		/// </summary>
		public object SyncRoot => this;

        /// <summary>
		/// Gets a value indicating whether this instance is acquired.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance is acquired; otherwise, <c>false</c>.
		/// </value>
		public bool IsAcquired => UbiLock.IsSynchronized(this);

        #endregion

        #region Properties

		public object Parent => _parent;
		
		/// <summary>
		/// Gets or sets the distribution lock handle.
		/// It is a Sage.Database.CoreLockData object for a database
		/// or an Object for a Semaphore
		/// </summary>
		/// <value>The distributed lock handle.</value>
		internal object DistributedLockHandle 
		{
			get { return _distributedLockHandle; }
			set { _distributedLockHandle = value; }
		}
		
		public string Name
		{
			get { return _name; }
			internal set { _name = value;}
		}
	
		internal int LockLevel
		{
			get { return _lockLevel; }
			set { _lockLevel = value;}
		}

        #endregion

        #region Debugging

	    [DebuggerBrowsable( DebuggerBrowsableState.Never )]
		private string LabelForDebug => "Lock [" + Name + "]";

        #endregion
	}
}
