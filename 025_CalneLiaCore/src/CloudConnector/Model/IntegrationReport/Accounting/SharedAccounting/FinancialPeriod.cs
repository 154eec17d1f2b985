/*
 * Describes a financial period as exchanged in JSON: its code and name, its start and end dates
 * and, under literal dotted extras keys, the first financial date, the end of the first fiscal
 * period and several length and format limits. The date members are non-nullable and fall back to
 * DateTime.MinValue when absent. The nullable limits stay null, so a missing setting can be told
 * apart from zero.
 */
using System;
using Newtonsoft.Json;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
    public class FinancialPeriod : AccountingObject
    {
        [JsonProperty(PropertyName = "$uuid")]
        public Guid Uuid { get; set; }

        [JsonProperty(PropertyName = "operatingCompanyReference")]
        public string OperatingCompanyReference { get; set; }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "financialPeriodName")]
        public string FinancialPeriodName { get; set; }

        [JsonProperty(PropertyName = "startDate")]
        public DateTime StartDate { get; set; }

        [JsonProperty(PropertyName = "endDate")]
        public DateTime EndDate { get; set; }

        [JsonProperty(PropertyName = "extras.firstFinancialDate")]
        public DateTime FirstFinancialDate { get; set; }

        [JsonProperty(PropertyName = "extras.fiscalEndOfTheFirstFiscalPeriod")]
        public DateTime FiscalEndOfTheFirstFiscalPeriod { get; set; }

        [JsonProperty(PropertyName = "extras.accountLabelLength")]
        public int? AccountLabelLength { get; set; }

        [JsonProperty(PropertyName = "extras.tradingAccountLength")]
        public int? TradingAccountLength { get; set; }

        [JsonProperty(PropertyName = "extras.accountingLineLabelLength")]
        public int? AccountingLineLabelLength { get; set; }

        [JsonProperty(PropertyName = "extras.accountLength")]
        public int? AccountLength { get; set; }

        [JsonProperty(PropertyName = "extras.authorizationAlphaAccounts")]
        public bool? AuthorizationAlphaAccounts { get; set; }

        [JsonProperty(PropertyName = "extras.amountsLength")]
        public int? AmountsLength { get; set; }
    }
}
