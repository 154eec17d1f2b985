/*
 * Extends N4DS with a Destinataire list; under Json.NET the Destinataires key must be present in
 * JSON, though its value may be null.
 */
using Newtonsoft.Json;
using Sage.Edi.Declarations.Data.Common;
using System.Collections.Generic;

namespace Sage.Edi.Declarations.Data.Social
{
    public class EdiDads : N4DS
    {
        [JsonProperty(Required = Required.AllowNull)]
        public IList<Destinataire> Destinataires { get; set; }
    }
}
