using System.Collections;

namespace Valdera.Kernel.Core
{
	/// <summary>
	/// An Iterator. Behaves like the Java Iterator. Implements .NET's IEnumerator.
	/// </summary>
	public abstract class UbiIterator:UbiObject, IEnumerator
	{
		public abstract bool MoveNext();
		public abstract object Current { get; }
		public abstract void Reset();

		/// <summary>
		/// Moves to the next element and returns it.
		/// </summary>
		/// <returns>The next element, or null if the iterator is exhausted.</returns>
		public object NextObject()
		{
			// Null doubles as the end marker, so an iterator that yields null elements cannot be
			// told apart from an exhausted one here.
			if (!MoveNext()) return null;
			return Current;
		}
	}
}
