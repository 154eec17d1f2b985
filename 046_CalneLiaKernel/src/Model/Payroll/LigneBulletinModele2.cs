/*
 * Declares the model payslip line type and its class object: each line returns the one static
 * LigneBulletinModele2Class through ThisClass, whose NewInstance builds a new line.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Payroll
{
    /// <summary>
    /// A line of a model payslip.
    /// </summary>
    public class LigneBulletinModele2 : ObjetLangageGOO
    {
        public static LigneBulletinModele2Class ligneBulletinModele2Class = new LigneBulletinModele2Class();

        public override CoalaClass ThisClass
        {
            get { return ligneBulletinModele2Class; }
        }
    }

    public class LigneBulletinModele2Class : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new LigneBulletinModele2();
        }
    }
}
