/*
 * Immutable holder for a cache parameter's name, domain and position index, all set once by the
 * constructor.
 */
using System;

namespace Valdera.Kernel.Meta
{
   public sealed class UbiCacheParameter 
   {
      public UbiCacheParameter(string name, UbiDomain domain, int index)
      {
         this.Name = name;
         this.Domain = domain;
         this.Index = index;
      }

      #region Properties
      public string Name { get; }
      public UbiDomain Domain { get; }
      public int Index { get; }
      #endregion
   }
}
