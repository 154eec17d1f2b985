/*
 * Each unit registers itself in a process-wide map under a key built from the declaring type's
 * name and the unit id, and construction fails on a duplicate key. Serialization writes only that
 * key and substitutes the Serialized proxy, whose deserialization looks the key up and hands back
 * the registered instance, so reference comparisons of units still hold after a round trip. A key
 * can be resolved only after the units of that type have been constructed in the current process.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Quantities {
    [Serializable]
    public class UbiUnit : UbiScriptable, ISerializable {
        readonly string _key;
        readonly int _id;
        readonly decimal _factor;
        readonly string _symbol;
        readonly UbiStringResourceDelegate _resourceDelegateForSingular;
        readonly UbiStringResourceDelegate _resourceDelegateForPlural;

        static readonly UbiHashtable _map = new UbiHashtable();

        UbiUnit(Type type, int id, decimal factor, string symbol) {
            // Kilobyte of UbiMemorySize gets the key UbiMemorySize/2.
            _key = type.Name + "/" + id;
            _id = id;
            _factor = factor;
            _symbol = symbol;
            // The check and the insert happen under one lock, so two units with the same key
            // cannot both register.
            lock (_map.SyncRoot) {
                if (_map[_key] != null)
                    throw new UbiException("duplicate unit: " + _key);
                _map[_key] = this;
            }
        }

        public UbiUnit(Type type, int id, decimal factor, string symbol, UbiStringResourceDelegate resourceDelegateForSingular,
                       UbiStringResourceDelegate resourceDelegateForPlural)
            : this(type, id, factor, symbol) {
            _resourceDelegateForSingular = resourceDelegateForSingular;
            _resourceDelegateForPlural = resourceDelegateForPlural;
        }

        public int Id {
            get { return _id; }
        }
        public decimal Factor {
            get { return _factor; }
        }
        public string Symbol {
            get { return _symbol; }
        }
        public string Name {
            get { return GetName(false); }
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            // Switches the serialized type to Serialized and stores only the key, so none of the
            // unit's other fields are written.
            info.SetType(typeof(Serialized));
            info.AddValue("Key", _key);
        }

        public string GetName(bool plural) {
            return plural ? GetPluralString() : GetSingularString();
        }

        string GetPluralString() {
            return _resourceDelegateForPlural();
        }

        string GetSingularString() {
            return _resourceDelegateForSingular();
        }

        [Serializable]
        public class Serialized : IObjectReference, ISerializable {
            readonly UbiUnit _unit;

            protected internal Serialized(SerializationInfo info, StreamingContext context) {
                var key = info.GetString("Key");
                lock (_map.SyncRoot) {
                    _unit = (UbiUnit) _map[key];
                }
                if (_unit == null)
                    throw new UbiException("unit not found: " + key);
            }

            [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
            public void GetObjectData(SerializationInfo info, StreamingContext context) {
                // The proxy exists only as a deserialization target; GetRealObject replaces it
                // with the registered unit.
                throw new UbiException("invalid call to GetObjectData");
            }

            [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
            public Object GetRealObject(StreamingContext context) {
                return _unit;
            }
        }
    }
}
