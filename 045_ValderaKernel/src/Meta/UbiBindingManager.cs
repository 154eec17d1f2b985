/*
 * Converts values to string keys and back. Bindable objects get numbered keys beginning with "#",
 * and the object is held by a weak reference in a shared table guarded by its SyncRoot. Other
 * values are encoded as the domain's registration key, "#" and the domain-formatted value, then
 * rebuilt by parsing. Lookup splits a key at its first "#" to pick either path.
 */
using System;

using Valdera.Kernel.Collections;

namespace Valdera.Kernel.Meta {
  public sealed class UbiBindingManager {
    /// <summary>
    /// Incremented only under the table lock, so the first key issued is "#1".
    /// </summary>
    private static long _lastKey;

    private UbiBindingManager() {}

    static private readonly UbiHashtable _bindings = new UbiHashtable();
    /// <summary>
    /// An existing BindingKey is returned as is, so binding twice gives the same key.
    /// </summary>
    static private string BindBindable(UbiBindable bindable) {
      lock(_bindings.SyncRoot) {
        string key = (string)bindable.BindingKey;
        if (key == null) {
          key = "#" + ++_lastKey;
          _bindings[key] = new WeakReference(bindable);
          bindable.BindingKey = key;
        }
        return key;
      }
    }

    static private void UnbindBindable(UbiBindable bindable) {
      lock(_bindings.SyncRoot) {
        string key = (string)bindable.BindingKey;
        if (key != null) {
          _bindings.Remove(key);
          bindable.BindingKey = null;
        }
      }
    }

    static private object LookupBindable(string key) {
      lock(_bindings.SyncRoot) {
        WeakReference weakRef = (WeakReference)_bindings[key];
        // Target is null once the object has been collected.
        return (weakRef != null) ? weakRef.Target : null;
      }
    }

    public static string Bind(UbiDomain domain, object val) {
      // Lookup maps the empty key back to null.
      if (val == null) return "";
     UbiBindable bindable = val as UbiBindable;
      if (bindable != null)
        return BindBindable(bindable);
      else
        return domain.RegistrationKey + "#" + domain.FormatValue(val);
    }

    public static void Unbind(UbiDomain domain, object val) {
      UbiBindable bindable = val as UbiBindable;
     if (bindable != null) UnbindBindable(bindable);
    }

    public static object Lookup(string key) {
      if (key.Length == 0)
        return null;

      // For "Color#red", sep is 5: domain "Color" parses "red".
      int sep = key.IndexOf("#");
      if (sep < 0) throw new Core.UbiException("invalid binding key: " + key);
      
      if (sep == 0)
        return LookupBindable(key);
      else {
        UbiDomain domain = UbiDomain.Find(key.Substring(0, sep));
        return domain.ParseValue(key.Substring(sep+1));
      }
    }

    public static object Find(string key) {
      object obj = Lookup(key);
      if (obj == null)
        throw new Core.UbiException("no binding for key " + key);
      return obj;
    }
  }
}
