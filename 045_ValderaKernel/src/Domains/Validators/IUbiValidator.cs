using System;

namespace Valdera.Kernel.Domains.Validators
{
    /// <summary>
    /// Generic interface for a validator
    /// </summary>
    public interface IUbiValidator
    {
        /// <summary>
        /// Returns a message if the value is not valid
        /// Should return null if the given value is valid
        /// </summary>
        String GetErrorMessage(string value, out string fixedValue);
    }
}
