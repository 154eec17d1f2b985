/*
 * Retries an action a bounded number of times, recursing once for each failed attempt and sleeping
 * between later attempts with a delay that grows by a factor. The timeout and the attempt counter
 * live on the instance and carry over between calls until Init resets them.
 */
using CalneLia.Kernel.Model.Common;
using System;
using System.Threading;

namespace CalneLia.Kernel.Database.Sos.Concurency
{
    public sealed class RobotTimer : ICoalaTimer
    {
        private Int32 someTimeout;

        private short cycle;

        public RobotTimer(Int32 someTimeout)
        {
            this.someTimeout = someTimeout;
        }

        public void Init(Int32 someTimeout)
        {
            this.someTimeout = someTimeout;
            this.cycle = 0;
        }

        public void Wait()
        {
            Thread.Sleep(someTimeout);
        }

        public T TryAction<T>(Func<T> func, Int32 nbrCycle, Int32 someSpeed = 1)
        {
            var hasNext = nbrCycle > 1;
            try
            {
                return func();
            }
            catch (Exception e)
            {
                if (hasNext == false)
                {
                    e.GetType().ToString();
                    throw e;
                }
                else
                {
                    ++cycle;
                    // The first retry runs at once, and each later retry first multiplies the
                    // delay and then sleeps. With timeout 100, speed 2 and nbrCycle 3, the second
                    // failure waits 200 and the third failure is rethrown. An nbrCycle of 1 or
                    // less allows a single try.
                    if (cycle > 1)
                    {
                        this.someTimeout *= someSpeed;
                        this.Wait();
                    }
                    var nextNbrCycle = nbrCycle - 1;
                    return this.TryAction(func, nextNbrCycle, someSpeed);
                }
            }
        }

        public void TryAction(Action action, Int32 nbrCycle, Int32 someSpeed = 1)
        {
            this.TryAction(
                () =>
                {
                    action();
                    return 0;
                },
                nbrCycle,
                someSpeed);
        }
    }
}
