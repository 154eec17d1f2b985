/*
 * Static assertion helper.
 */
namespace Sage.Shared.MetaModel
{
  using System;
                                                                               
    #region MetaDebug class

    public class MetaDebug
    {
        /// <summary>
        /// Private constructor keeps the class from being instantiated.
        /// </summary>
        private MetaDebug ()
        {
        }

        /// <summary>
        /// Throws ApplicationException with a fixed message when expr is false, in every build,
        /// unlike Debug.Assert.
        /// </summary>
        public static void Assert (bool expr)
        {
            if (!expr)
            {
                throw new ApplicationException("Assertion failed");
            }
        }
    }

    #endregion
}
