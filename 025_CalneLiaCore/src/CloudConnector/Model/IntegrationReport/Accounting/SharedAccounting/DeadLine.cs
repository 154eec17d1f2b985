/*
 * Due date, amount and payment type of one payment deadline, all nullable so any of them may be
 * absent from the JSON.
 */
using System;
using Newtonsoft.Json;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
	public class DeadLine
	{
		[JsonProperty(PropertyName = "dueDate")]
		public DateTime? DueDate { get; set; }

		[JsonProperty(PropertyName = "amount")]
		public Decimal? Amount { get; set; }

		[JsonProperty(PropertyName = "paymentType")]  
		public PaymentType? PaymentType { get; set; }
	}
}
