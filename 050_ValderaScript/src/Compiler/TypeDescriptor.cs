/*
 * Wraps a .NET type for the script compiler and gives it a short display name. DisplayName checks
 * a static override table first and otherwise strips the generic arity suffix, so List`1 becomes
 * List.
 */
using System;
using System.Collections.Generic;


namespace Valdera.Script.Compiler
{
    public class TypeDescriptor
    {
        private static readonly Dictionary<string, string> _displayNames = new Dictionary<string, string>();

        protected TypeDescriptor(Type frameworkType)
        {
            Type = frameworkType;
        }

        public System.Type Type { get; }

        public string DisplayName
        {
            get
            {
                if (_displayNames.TryGetValue(Type.Name, out var name)) return name;

                var i = Type.Name.IndexOf('`');

                return i < 0 ? Type.Name : Type.Name.Substring(0, i);
            }
        }

        public override string ToString() => Type.FullName;
    }
}
