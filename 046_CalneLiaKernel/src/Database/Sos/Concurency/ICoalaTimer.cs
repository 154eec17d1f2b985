/*
 * Timer interface: Init takes a timeout, and TryAction returns a function's result given a cycle
 * count and a speed.
 */
using System;

namespace CalneLia.Kernel.Database.Sos.Concurency
{

	public interface ICoalaTimer
	{
		void Wait();
		void Init(int someTimeout);
		T TryAction<T>(Func<T> func, int nbrCycle, int someSpeed);
    }
}
