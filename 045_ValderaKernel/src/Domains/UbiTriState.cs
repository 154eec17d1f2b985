/*
 * Tri-state enumeration with the integer constants No = -1, Ignore = 0 and Yes = 1, and one shared
 * UbiEnum domain over this type; the type is abstract and has a protected constructor.
 */
using System;

using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Domains
{
    /// <summary>
    /// TriState valued SELECT enumerations
    /// </summary>
    [Serializable]
    public abstract class UbiTriState : UbiEnum
    {
        #region Constructors 
        protected UbiTriState() { }
        #endregion

        #region Public static attributes
        public static readonly UbiDomain DefaultDomain = new UbiEnum.Domain(typeof(UbiTriState));
        #endregion

        public const int No = -1;
        public const int Ignore = 0;
        public const int Yes = 1;
    }
}
