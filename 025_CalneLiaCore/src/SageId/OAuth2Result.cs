/*
 * Holds the outcome of an OAuth2 exchange: token, lifetime, identifiers, error, status and a trail
 * of log lines. It can turn that outcome into a compact JSON object. ToJson writes only the values
 * that are set, leaving out empty strings, a null expiry date, a non-positive ExpiresIn and null
 * Logs. Status is always written, and ToString returns the JSON text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace CalneLia.Core.SageId
{
    public class OAuth2Result : IOAuth2Result
    {
        public string Bearer { get; set; }
        /// <summary>
        /// Because of the zero default, ToJson leaves ExpiresIn out until a positive value is
        /// assigned.
        /// </summary>
        public TimeSpan ExpiresIn { get; set; } = TimeSpan.Zero;
        public DateTime? ExpiryDate { get; set; }
        public string SageId { get; set; }
        public string CloudId { get; set; }
        public string Email { get; set; }
        public string Error { get; set; }
        public OAuth2ResultStatus Status { get; set; }
        public List<string> Logs { get; set; }
        public string AuthorisationCode { get; set; }
        public bool MustRequestClientCredential { get; set; }

        public void AddLog(string log)
        {
            // Logs is created on first use, so it stays null and absent from the JSON until AddLog
            // is called.
            if (Logs == null)
            {
                Logs = new List<string>();
            }

            Logs.Add(log);
        }

        public override string ToString()
        {
            return ToJson().ToString();
        }

        public Newtonsoft.Json.Linq.JObject ToJson()
        {
            Newtonsoft.Json.Linq.JObject json = new Newtonsoft.Json.Linq.JObject();
            if (!string.IsNullOrEmpty(Bearer))
            {
                json.Add("Bearer", Bearer);
            }

            if (ExpiresIn > TimeSpan.Zero)
            {
                // TimeSpan.ToString uses the constant format, so 3600 seconds is written as
                // "01:00:00".
                json.Add("ExpiresIn", ExpiresIn.ToString());
            }

            if (ExpiryDate != null)
            {
                // Invariant culture gives the same "MM/dd/yyyy HH:mm:ss" text whatever the
                // machine's culture is.
                json.Add("ExpiryDate", ((DateTime)ExpiryDate).ToString(CultureInfo.InvariantCulture));
            }

            if (!string.IsNullOrEmpty(CloudId))
            {
                json.Add("CloudId", CloudId);
            }

            if (!string.IsNullOrEmpty(SageId))
            {
                json.Add("SageId", SageId);
            }

            if (!string.IsNullOrEmpty(Email))
            {
                json.Add("Email", Email);
            }

            if (!string.IsNullOrEmpty(Error))
            {
                json.Add("Error", Error);
            }

            // Status is written by its enum member name.
            json.Add("Status", Status.ToString());

            // A list that exists but is empty is still written as an empty array.
            if (Logs != null)
            {
                Newtonsoft.Json.Linq.JArray logs = new Newtonsoft.Json.Linq.JArray();
                Logs.ForEach(delegate (string l)
                {
                    logs.Add(l);
                });
                json.Add("Logs", logs);
            }

            return json;
        }

    }
}
