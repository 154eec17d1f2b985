/*
 * Holds the site record in memory and converts it to and from a JObject with fixed keys.
 * FromJsonObject reverses ToJsonObject, so a record written by one and read back by the other
 * keeps all five values.
 */
using System;
using CalneLia.Core.Model.Contact;
using Newtonsoft.Json.Linq;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>
    /// The record of the site: its id, its organisation in the online services, the key it signs
    /// with, its Octave code and whether e-invoices are automated.
    /// </summary>
    public class SiteEntity : ISiteEntity
    {
        public SiteEntity(string id)
        {
            Id = id;
        }

        /// <summary>
        /// Set only by the constructor; the private setter allows no other change from outside.
        /// </summary>
        public string Id { get; private set; }

        public string OrganisationId { get; set; }

        public string SigningKey { get; set; }

        public string OctaveCode { get; set; }

        public bool IsAutomatisationFactureElectroniqueEnabled { get; set; }

        public JObject ToJsonObject()
        {
            return new JObject
            {
                ["_id"] = Id,
                ["organisationId"] = OrganisationId,
                ["signingKey"] = SigningKey,
                ["octaveCode"] = OctaveCode,
                ["isAutomatisationFactureElectroniqueEnabled"] = IsAutomatisationFactureElectroniqueEnabled
            };
        }

        public static SiteEntity FromJsonObject(JObject json)
        {
            // Missing string keys read as null, and a missing or null flag falls back to false
            // through the nullable bool cast and ??.
            return new SiteEntity((string)json["_id"])
            {
                OrganisationId = (string)json["organisationId"],
                SigningKey = (string)json["signingKey"],
                OctaveCode = (string)json["octaveCode"],
                IsAutomatisationFactureElectroniqueEnabled = (bool?)json["isAutomatisationFactureElectroniqueEnabled"] ?? false
            };
        }
    }
}
