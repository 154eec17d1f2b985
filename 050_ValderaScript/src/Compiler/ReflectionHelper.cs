/*
 * Finds public types, properties, fields and methods by name through reflection, for either static
 * or instance members. Type lookup is passed to UbiReflect. Property and method lookups also
 * search inherited interfaces when the type is an interface, because reflection on an interface
 * does not return members declared on its base interfaces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Valdera.Kernel.Reflection;

namespace Valdera.Script.Compiler
{
    public static class ReflectionHelper
    {
        public static Type LookupType(string name)
        {
            return UbiReflect.LookupType(name);
        }

        /// <summary>
        /// Returns the first match: the type's own public property, or, for an interface, the first
        /// inherited interface in GetInterfaces order that has it. A null name yields null.
        /// </summary>
        public static PropertyInfo GetProperty(Type type, bool isStatic, string name)
        {
            const BindingFlags bfv = BindingFlags.Public;
            if (name == null) return null;
            BindingFlags bf = isStatic ? BindingFlags.Static : BindingFlags.Instance;
            PropertyInfo pi = type.GetProperty(name, bfv | bf | BindingFlags.FlattenHierarchy);
            if (pi != null) return pi;
            // A class or struct stops here, because its base-class public members were already
            // searched; pi is null at this point.
            if (!type.IsInterface) return pi;

            Type[] interfaces = type.GetInterfaces();
            foreach (Type t in interfaces)
            {
                pi = ReflectionHelper.GetProperty(t, isStatic, name);
                if (pi != null) return pi;
            }
            return null;
        }

        /// <summary>
        /// Unlike GetProperty and GetMethods, this does no interface search, so a field declared
        /// only on a base interface is not found.
        /// </summary>
        internal static FieldInfo GetField(Type type, bool isStatic, string name)
        {
            const BindingFlags bfv = BindingFlags.Public;
            if (name == null) return null;
            BindingFlags bf = isStatic ? BindingFlags.Static : BindingFlags.Instance;
            FieldInfo fi = type.GetField(name, bfv | bf | BindingFlags.FlattenHierarchy);
            return fi;
        }

        /// <summary>
        /// Gathers every public method whose name matches through Type.FilterName, which compares
        /// case-sensitively. A null name gives an empty array rather than null, so callers can
        /// iterate without a null check.
        /// </summary>
        public static MemberInfo[] GetMethods(Type type, bool isStatic, string name)
        {
            const BindingFlags bfv = BindingFlags.Public;
            if (name == null) return new MemberInfo[0];
            BindingFlags bf = isStatic ? BindingFlags.Static : BindingFlags.Instance;
            MemberInfo[] mis = type.FindMembers(MemberTypes.Method, bfv | bf | BindingFlags.FlattenHierarchy, Type.FilterName, name);
            if (!type.IsInterface) return mis;

            // The list starts from the interface's own matches and then receives each base
            // interface's matches, so base-interface overloads come after the interface's own.
            List<MemberInfo> list = new List<MemberInfo>(mis);

            Type[] interfaces = type.GetInterfaces();
            foreach (Type t in interfaces)
            {
                mis = ReflectionHelper.GetMethods(t, isStatic, name);
                list.AddRange(mis);
            }
            return list.ToArray();
        }
    }
}
