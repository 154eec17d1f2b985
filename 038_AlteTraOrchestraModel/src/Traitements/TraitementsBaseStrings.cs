/*
 * Gives lazy access to this package's ResourceManager for the embedded TraitementsBaseStrings
 * resources.
 */
namespace AlteTra.Orchestra.Model.Traitements {

    /// <summary>
    ///   Resource strings of the Traitements package, read from the embedded TraitementsBaseStrings resources.
    /// </summary>
    public class TraitementsBaseStrings {

        private static global::System.Resources.ResourceManager resourceMan;

        internal TraitementsBaseStrings() {
        }

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is created on the first read and the same instance is returned
                // afterwards. Its resource name must match the embedded resource's full name.
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("AlteTra.Orchestra.Model.Traitements.TraitementsBaseStrings", typeof(TraitementsBaseStrings).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
