/*
 * Wraps a non-generic Stack and runs SbfCollectionHelper.CheckThreading before every method and
 * the indexer; Count and the settings properties skip the check. The thread that builds the stack,
 * or a clone of it, becomes its owner. The sync root is the stack itself unless one is passed in.
 */
using Valdera.Kernel.Core;
using System;
using System.Collections;

namespace Valdera.Kernel.Collections
{
  public class UbiStack : ISbfCollectionThreadSafe
  {
    private readonly Stack _stack;

    public UbiStack()
    {
      this.SyncRoot = this;
      this._stack = new Stack();
      this.OwnerThreadId = UbiCurrentThread.ThreadId;
    }

    public UbiStack(object syncRoot)
    {
      this.SyncRoot = this;
      this._stack = new Stack();
      this.OwnerThreadId = UbiCurrentThread.ThreadId;
      this.SyncRoot = syncRoot;
    }

    private UbiStack(Stack stack)
    {
      this.SyncRoot = this;
      // Stack.Clone copies the element references, not the elements, and keeps their order.
      this._stack = (Stack)stack.Clone();
      this.OwnerThreadId = UbiCurrentThread.ThreadId;
    }

    public UbiStack Clone()
    {
      SbfCollectionHelper.CheckThreading(this);
      return new UbiStack(this._stack);
    }

    public void Push(object obj)
    {
      SbfCollectionHelper.CheckThreading(this);
      this._stack.Push(obj);
    }

    public object Pop()
    {
      SbfCollectionHelper.CheckThreading(this);
      // Pop and Peek throw InvalidOperationException on an empty stack.
      return this._stack.Pop();
    }

    public object Peek()
    {
      SbfCollectionHelper.CheckThreading(this);
      return this._stack.Peek();
    }

    public void Clear()
    {
      SbfCollectionHelper.CheckThreading(this);
      this._stack.Clear();
    }

    public int Count => this._stack.Count;

    /// <summary>
    /// Counts from the top starting at 1 and returns -1 when the object is absent: after pushing a,
    /// b and c, IndexOf(c) is 1 and IndexOf(a) is 3. A null element in the stack makes the Equals
    /// call throw.
    /// </summary>
    public int IndexOf(object obj)
    {
      SbfCollectionHelper.CheckThreading(this);
      int index = -1;
      int position = 0;
      foreach (object element in this._stack)
      {
        ++position;
        if (element.Equals(obj))
        {
          index = position;
          break;
        }
      }
      return index;
    }

    public object this[int i]
    {
      get
      {
        SbfCollectionHelper.CheckThreading(this);
        // Counts from the bottom instead: ToArray lists the top first, so with a, b and c pushed,
        // this[0] is a and this[2] is c.
        return this._stack.ToArray()[this._stack.Count - (i + 1)];
      }
    }

    public object SyncRoot { get; }

    public long OwnerThreadId { get; }

    public bool? MultiThreadAccessChecking { get; set; }
  }
}
