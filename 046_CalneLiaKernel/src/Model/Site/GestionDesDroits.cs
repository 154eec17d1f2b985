using System;
using System.Reflection;
using CalneLia.Kernel.DataAccessObject.Impl;
using CalneLia.Kernel.DataAccessObject.Poco;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>
    /// What the site's licence key (cle.ini) allows: an application is bought when the key reads
    /// and grants its option; without a valid key nothing is.
    /// </summary>
    public class GestionDesDroits
    {
        public bool AAcheteAppli_(string nomAppli)
        {
            Keys option;
            if (!Enum.TryParse(nomAppli, out option))
                return false;
            Key key;
            try
            {
                key = new KeyManagementDao().Read();
            }
            catch (Exception)
            {
                return false;
            }
            return key != null && (key.Options & option) == option;
        }

        /// <summary>
        /// Version of the kernel, as major.minor.
        /// </summary>
        public string Version()
        {
            Version v = Assembly.GetExecutingAssembly().GetName().Version;
            return v.Major + "." + v.Minor;
        }

        /// <summary>
        /// Revision of the kernel.
        /// </summary>
        public string Revision()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.Revision.ToString();
        }
    }
}
