/*
 * Holds named environments and looks one up by name, ignoring case. A null or empty name,
 * including the empty default, returns the first entry.
 */
using System.Collections.Generic;
using System.Linq;

namespace Sage.EdiPostFront.Settings.Model
{
    public class EdiEnvironments
    {
        public List<EdiEnvironment> List { get; set; } = new List<EdiEnvironment>();

        public string DefaultEdiEnvironment { get; set; } = "";

        public EdiEnvironment GetEdiEnvironment(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                // return default
                return List.FirstOrDefault();
            }
            // Returns null when no entry matches the name.
            return List.FirstOrDefault(i => i.Name.ToLower() == name.ToLower());
        }

        public EdiEnvironment GetDefaultEdiEnvironment()
        {
            return GetEdiEnvironment(DefaultEdiEnvironment);
        }
    }
}
