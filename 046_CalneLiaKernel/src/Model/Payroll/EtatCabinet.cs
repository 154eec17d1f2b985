/*
 * Declares the practice report as an Etat subtype, with an EtatClass subtype whose NewInstance
 * yields an EtatCabinet; every instance returns that class object through ThisClass.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Payroll
{
    /// <summary>
    /// A report of the practice.
    /// </summary>
    public class EtatCabinet : Etat
    {
        public static EtatCabinetClass etatCabinetClass = new EtatCabinetClass();

        public override CoalaClass ThisClass
        {
            get { return etatCabinetClass; }
        }
    }

    public class EtatCabinetClass : EtatClass
    {
        public override object NewInstance()
        {
            return new EtatCabinet();
        }
    }
}
