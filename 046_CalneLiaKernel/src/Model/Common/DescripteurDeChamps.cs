/*
 * Declares the import field descriptor type and its class object: each instance returns the shared
 * static DescripteurDeChampsClass through ThisClass, whose NewInstance creates a new descriptor.
 */
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.Model.Common
{
    /// <summary>
    /// Describes the fields of an import.
    /// </summary>
    public class DescripteurDeChamps : ObjetLangageGOO
    {
        public static DescripteurDeChampsClass descripteurDeChampsClass = new DescripteurDeChampsClass();

        public override CoalaClass ThisClass
        {
            get { return descripteurDeChampsClass; }
        }
    }

    public class DescripteurDeChampsClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new DescripteurDeChamps();
        }
    }
}
