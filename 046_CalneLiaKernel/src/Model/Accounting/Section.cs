/*
 * Declares the analytical section type, which adds a settable Code to the base object, and its
 * class object, whose NewInstance returns a new Section whose Code is still null.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// An analytical section, known by its code.
    /// </summary>
    public class Section : ObjetLangageGOO
    {
        public static SectionClass sectionClass = new SectionClass();

        public override CoalaClass ThisClass
        {
            get { return sectionClass; }
        }

        public string Code { get; set; }
    }

    public class SectionClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new Section();
        }
    }
}
