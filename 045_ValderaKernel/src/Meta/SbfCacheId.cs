/*
 * Identifies a cache by the world it belongs to and a name converted by UbiString.ToIdentifier.
 * Equals and IsEquals compare the world by reference and the name by ordinal string equality.
 * GetHashCode hashes a key built from the world name, both metamodel versions and the cache name.
 */
using System;
using System.Runtime.Remoting.Messaging;
using System.Security.Cryptography;
using Sage.Ssdp.Security.Client;
using log4net;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Reflection;
using Valdera.Kernel.Remoting;

namespace Valdera.Kernel.Meta
{
   public sealed class SbfCacheId
   {
      public readonly UbiBaseWorld World;
      public readonly string Name;

      public SbfCacheId(UbiBaseWorld word, string name)
      {
         this.World = word;
         // The stored name is the converted identifier, so two names that convert to the same
         // identifier produce equal ids.
         this.Name = UbiString.ToIdentifier(name);
      }
      public override string ToString()
      {
         return "CacheId('" + this.World.Name + "', '" + this.Name + "')";
      }
      /// <summary>
      /// The name argument is compared as given, without the identifier conversion the constructor
      /// applies to the stored name.
      /// </summary>
      public bool IsEquals(UbiBaseWorld world, string name)
      {
         return world == this.World && string.Equals(name, this.Name);
      }

      public override bool Equals(object obj)
      {
         SbfCacheId oid = obj as SbfCacheId;
         if (oid != null) {
            return oid.World == this.World && string.Equals(oid.Name, this.Name);
         }
         return base.Equals(obj);
      }
      public override int GetHashCode()
      {
         // Besides the cache name, the key holds the world's name and both metamodel versions; for
         // example, world "W" with versions 3 and 5 and name "X" gives "W/3.5/X".
         string key = this.World.Name + "/" + this.World.VelnefenMetaModelVersion.ToString() +
            "." + this.World.FrameworkMetaModelVersion.ToString() + "/" + this.Name;
         return key.GetHashCode();
      }
   }
}
