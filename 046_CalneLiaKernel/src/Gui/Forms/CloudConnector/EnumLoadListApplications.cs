/*
 * Outcomes of loading the application list; Ok is 0, the others follow in order, and None is 6.
 */
using System;

namespace CalneLia.Kernel.Gui.Forms.CloudConnector
{
    public enum EnumLoadListApplications
    {
        Ok = 0,
        NoApplicationActivated,
        AccountingFirmNoExists,
        ManyCompaniesDesactivation,
        CompanyModelException,
        Exception,
        None = 6
    }
}
