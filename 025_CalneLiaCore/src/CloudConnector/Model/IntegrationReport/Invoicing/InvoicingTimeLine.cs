/*
 * Data of one invoicing time line: identifiers of the line, project, employee and activity, dates,
 * quantities, prices, an optional associated elapsed-time line and display names. Its ToString
 * finds every public property through reflection and lists each as a "Name: value" line, so any
 * property added to the class also shows up.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Invoicing
{
    public class InvoicingTimeLine
    {
        public Guid Id { get; set; }

        public DateTime Updated { get; set; }

        public DateTime Date { get; set; }

        public Guid ProjectId { get; set; }

        public Guid EmployeeId { get; set; }

        public Guid ActivityId { get; set; }

        public Guid? ElapsedTimeLineId { get; set; }

        public int? ElapsedTimeLineNoEnreg { get; set; }

        public string Title { get; set; }

        public double Number { get; set; }

        public decimal? Quantity { get; set; }

        public string Place { get; set; }

        public decimal? SellingPrice { get; set; }

        public decimal? CostPrice { get; set; }

        public string ProjectName { get; set; }

        public string EmployeeName { get; set; }

        public string ActivityName { get; set; }

        /// <summary>
        /// Lists each property name of this time line with its value.
        /// </summary>
        public override string ToString()
        {
            StringBuilder values = new StringBuilder();
            // Only the runtime type is listed, so the public properties of a subclass appear too.
            Type[] types = { GetType() };

            foreach (var type in types)
            {
                PropertyInfo[] infos = type.GetProperties();
                foreach (var info in infos)
                {
                    values.Append(info.Name);
                    values.Append(": ");
                    // Appends the value of that property on this instance.
                    values.Append(info.GetValue(this));
                    // A null value, such as an unset Quantity, appends nothing, which gives
                    // "Quantity: " followed by the line break.
                    values.Append(Environment.NewLine);
                }
            }

            return values.ToString();
        }
    }
}
