/*
 * Marks an assembly with one compatibility level from the nested enum; the constructor stores it
 * and the read-only property returns it.
 */
using System;

namespace Sage.Shared.Core
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    public sealed class AssemblyCompatibilityLevelAttribute : Attribute
    {
        /// <summary>
        /// The only constructor overwrites this default, so Build is never observed.
        /// </summary>
        private Levels _level = Levels.Build;

        public AssemblyCompatibilityLevelAttribute(Levels level)
        {
            _level = level;
        }

        public Levels Level
        {
            get
            {
                return _level;    
            }
        }

        /// <summary>
        /// Members take implicit values 0 (None) through 4 (Build).
        /// </summary>
        public enum Levels
        {
            None,
            Major,
            Minor,
            Revision,
            Build
        }
    }
}
