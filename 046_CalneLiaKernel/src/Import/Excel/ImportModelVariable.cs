/*
 * Pairs an order with a variable code for an import model. Both keys must be present in the JSON,
 * and the order is kept as a string.
 */
using Newtonsoft.Json;

namespace CalneLia.Kernel.Import.Excel {
    public class ImportModelVariable {
        [JsonProperty("order", Required = Required.Always)]
        public string Order { get; set; }

        [JsonProperty("codeVariable", Required = Required.Always)]
        public string CodeVariable { get; set; }
    }
}
