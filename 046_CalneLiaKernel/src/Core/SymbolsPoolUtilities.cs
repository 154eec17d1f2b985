/*
 * Sorts integer type codes into double, long, Guid and id groups by fixed lists of codes, and
 * gives a code the nil value that NilForType returns for its group.
 */
namespace CalneLia.Kernel.Core
{
    using Kernel.Core.CoalaType;

    public static class SymbolsPoolUtilities
    {
        public static bool EstTypeDouble(int unType)
        {
            return 
                unType == -30021 ||
                unType == -30006 ||
                unType == -30023 || 
                unType == -30024 ||
                unType == -30025;
        }
        
        public static bool EstTypeGuid(int unType)
        {
            return unType == -30034;
        }

        public static bool EstTypeLong(int unType)
        {
            return
                unType == -30005 ||
                unType == -30008 ||
                unType == -30022 ||
                unType == -30032 ||
                unType == -30033;
        }

        public static bool EstTypeId(int unType)
        {
            return
                unType == -30007 ||
                unType == -30027 ||
                unType == -30030;
        }

        /// <summary>
        /// Double codes are checked first and return CoalaDouble.Nil. Among long codes, -30008
        /// returns a boxed int 0 and the others, for example -30005, return int.MinValue. Guid, id
        /// and unknown codes return null.
        /// </summary>
        public static object NilForType(int type)
        {
            if (EstTypeDouble(type))
            {
                return CoalaDouble.Nil;
            }

            if (EstTypeLong(type))
            {
                if (type == -30008)
                {
                    return 0;
                }
                else
                {
                    return int.MinValue;
                }
            }

            return null;
        }
    }
}
