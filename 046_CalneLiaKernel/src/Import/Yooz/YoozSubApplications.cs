/*
 * Keeps the base sub-application list as it is; Yooz adds no entries.
 */
namespace CalneLia.Kernel.Import.Yooz {
    public class YoozSubApplications : ImportSubApplications {
        /// <summary>
        /// Constructeur
        /// </summary>
        public YoozSubApplications()
            : base() {
        }
    }
}
