/*
 * Blocks the calling thread for a set time using the timer's own monitor. WaitFor enters the lock
 * and waits on it for up to millis. It returns when the time runs out, when another thread pulses
 * this instance, or when the thread is interrupted.
 */
using System;
using System.Threading;

namespace Valdera.Kernel.Util
{
	/// <summary>
	/// Generic simple Timer Utility.
	/// </summary>
	public sealed class UbiTimer
	{
	    //-----------------------------------------------------------------------------------//
	    #region Implementation (Data)

	    private readonly object _syncRoot;
	    
	    #endregion (Data)
	    //-----------------------------------------------------------------------------------//
	    #region Public (Operations)

	    public UbiTimer()
	    {
	        // Because the monitor is the instance itself, any code that locks on the timer shares
	        // it.
	        _syncRoot   = this ;
	    }

	    
	    public void WaitFor(long millis)
	    {
            lock (_syncRoot)
            {
                try
                {
                    // Wait releases the lock while waiting, so a Pulse from another thread ends it
                    // early; a millis of -1 waits without limit.
                    Monitor.Wait(_syncRoot, TimeSpan.FromMilliseconds(millis));
                }
                catch (ThreadInterruptedException)
                {
                    return;
                }
            }
	    }

	    #endregion
	    //-------------------------------------------------------------------------------//
	}
}
