/*
 * Models permissions as sets of 16-bit indexes held in a line region. Each permission registered
 * through Make gets the next free index as a one-element range, and Intersect, Union and Minus
 * combine regions into unnamed permissions. None (empty region) and Unrestricted (no region) are
 * singletons, recognised by reference before any region is used. Checks go through
 * UbiAccessControl, with an optional condition deciding per instance.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Cryptography;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Quantities;

namespace Valdera.Kernel.Security
{
    public sealed class UbiPermission
    {
        private readonly object _object;
        private readonly UbiPermissionOperation _operation;
        private readonly UbiLineRegion<ushort> _bits;
        /// <summary>
        /// Not readonly, so a condition can be attached after Make returns the shared instance; it
        /// then applies to every holder of that permission.
        /// </summary>
        private UbiPermissionConditionDelegate _condition;

       
        public static readonly UbiPermission None = new UbiPermission("None", UbiLineRegion<ushort>.Empty);
        /// <summary>
        /// Its region is null, so every operation must recognise Unrestricted by reference before
        /// touching _bits.
        /// </summary>
        public static readonly UbiPermission Unrestricted = new UbiPermission("Unrestricted", null);

        private static readonly UbiHashtable _byName = new UbiHashtable();
        /// <summary>
        /// Shares the hashtable's SyncRoot, so the single lock in Make guards both tables.
        /// </summary>
        private static readonly UbiArrayList _byIndex = new UbiArrayList(_byName.SyncRoot);

        private UbiPermission(object obj, UbiPermissionOperation operation, int index)
        {
            _object = obj;
            _operation = operation;
            if (index < 0 || index > 65535) throw new UbiException("permission index out of range");
            // Index 3 gives the region [3, 4), which is the single bit 3.
            _bits = new UbiLineRegion<ushort>((ushort) index, (ushort) (index + 1));
        }

        // for UBI only
        private UbiPermission(UbiLineRegion<ushort> bits)
        {
            _operation = UbiPermissionOperation.Unknown;
            _bits = bits;
        }

        // for non UBI only
        private UbiPermission(string name, UbiLineRegion<ushort> bits)
        {
            _object = name;
            _operation = UbiPermissionOperation.Unknown;
            _bits = bits;
        }

        public string Name
        {
            get
            {
                if (_object != null)
                {
                    // Registered permissions read "<operation> <object>", or just the object when
                    // the operation is Unknown. Composites without an object show their region
                    // instead.
                    return _operation == UbiPermissionOperation.Unknown ? _object.ToString() : _operation.ToString()+" "+_object?.ToString();
                }
                else
                {
                    return _bits.ToString();
                }
            }
        }

        public UbiPermissionConditionDelegate Condition
        {
            get => _condition;
            set => _condition = value;
        }

        public void Demand(object instance)
        {
            UbiAccessControl.Demand(this, instance);
        }

        public bool IsAuthorized(object instance)
        {
            return UbiAccessControl.Authorizes(this, instance);
        }

        public bool AcceptsInstance(object instance)
        {
            return _condition == null || _condition(instance);
        }

        public UbiPermission Intersect(UbiPermission permission)
        {
            // None and Unrestricted are compared by reference, so an empty result is returned as
            // None itself. For example, {3} ∩ {5} gives None, while {3} ∩ {3,5} gives {3}.
            if (this == None || permission == None)
            {
                return None;
            }
            if (this == Unrestricted)
            {
                return permission;
            }
            if (permission == Unrestricted)
            {
                return this;
            }
            UbiLineRegion<ushort> inter = _bits.Inter(permission._bits);
            return inter.IsEmpty ? None : new UbiPermission(inter);
        }

        public UbiPermission Minus(UbiPermission permission)
        {
            // Subtracting Unrestricted leaves None and subtracting None leaves this; an empty
            // difference is returned as None.
            if (this == None)
            {
                return None;
            }
            if (permission == None)
            {
                return this;
            }
            if (permission == Unrestricted)
            {
                return None;
            }
            UbiLineRegion<ushort> minus = _bits.Minus(permission._bits);
            return minus.IsEmpty ? None : new UbiPermission(minus);
        }

        public UbiPermission Union(UbiPermission permission)
        {
            // Unrestricted absorbs everything. Otherwise the union of two non-empty regions cannot
            // be empty, which the assert checks.
            if (this == Unrestricted || permission == Unrestricted)
            {
                return Unrestricted;
            }
            if (this == None)
            {
                return permission;
            }
            if (permission == None)
            {
                return this;
            }
            UbiLineRegion<ushort> union = _bits.Union(permission._bits);
            UbiCore.Assert(!union.IsEmpty);
            return new UbiPermission(union);
        }

        public bool IsSubsetOf(UbiPermission permission)
        {
            // None is a subset of everything, and everything is a subset of Unrestricted.
            // Unrestricted is a subset of nothing else, and regular permissions compare regions,
            // e.g. {3} is a subset of {3,5}.
            if (this == None)
            {
                return true;
            }
            if (permission == Unrestricted)
            {
                return true;
            }
            if (this == Unrestricted)
            {
                return false;
            }
            return permission._bits.Contains(_bits);
        }

        public static UbiPermission Make(object obj, UbiPermissionOperation op)
        {
            lock (_byIndex.SyncRoot)
            {
                // Keys are lowercased, so "Read" and "read" share one permission. An existing
                // entry is returned unchanged even when a different operation is passed.
                string key = obj.ToString().ToLower();
                UbiPermission permission = (UbiPermission) _byName[key];
                if (permission == null)
                {
                    // Indexes follow registration order from 0 and are taken from the list count
                    // before the add.
                    permission = new UbiPermission(obj, op, _byIndex.Count);
                    _byName[key] = permission;
                    _byIndex.Add(permission);
                }
                return permission;
            }
        }

        public static UbiPermission Make(string name)
        {
            return Make(name, UbiPermissionOperation.Unknown);
        }

    }
}
