/*
 * Holds a payroll main manager for payslip model binding and defines a result shape that pairs a
 * total count with a collection of items. Its Select method refuses every call by throwing.
 */
using System;
using AlteTra.Model;
using AlteTra.Model.Main;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Service;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Report.BindingObjects
{
    public class PayslipModelBindingHelper
    {

        private AlteTra.Model.Main.IPaieMainManager PaieMainManager { get; }

        public PayslipModelBindingHelper(AlteTra.Model.Main.IPaieMainManager paieMainManager)
        {
            PaieMainManager = paieMainManager;
        }

        public PayslipModelBindingDatasource Select<T>(string suchThat, string sortExpression, string distinctOn, int maximumRows, int startRowIndex) 
        {
            // Throws unconditionally, whatever the type argument or paging values, so no call to
            // Select returns normally.
            throw new Exception("DS doesn't have to pass here");

        }
    }
    public class PayslipModelBindingDatasource
    {
        public int TotalCount { get; internal set; }
        public UbiCollection Items { get; internal set; }
    }
}
