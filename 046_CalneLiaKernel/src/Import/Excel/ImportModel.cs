/*
 * Holds one import model read from JSON by Newtonsoft, whose attributes bind lowercase keys to
 * private fields that sit behind public properties.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CalneLia.Kernel.Import.Excel {
    public class ImportModel {
        /// <summary>
        /// Required.Always makes deserialization throw when "description" or "formatModel" is
        /// absent or null. The other keys may be missing, and their fields then stay null.
        /// </summary>
        [JsonProperty("description", Required = Required.Always)]
        private string description;

        [JsonProperty("formatModel", Required = Required.Always)]
        private string formatModel;

        [JsonProperty("separator")]
        private string separator;

        [JsonProperty("firstLine")]
        private string firstLine;

        [JsonProperty("lstImportModelVariable")]
        private List<ImportModelVariable> lstImportModelVariable;

        public string Description {
            get { return this.description; }
            set { this.description = value; }
        }

        /// <summary>
        /// FileName has no JSON key, and nothing in this class sets it.
        /// </summary>
        public string FileName { get; set; }

        public string FormatModel {
            get { return this.formatModel; }
            set { this.formatModel = value; }
        }

        public string Separator {
            get { return this.separator; }
            set { this.separator = value; }
        }

        public string FirstLine {
            get { return this.firstLine; }
            set { this.firstLine = value; }
        }

        public List<ImportModelVariable> LstVariables {
            get { return this.lstImportModelVariable; }
            set { this.lstImportModelVariable = value; }
        }

        /// <summary>
        /// Returns description, so a model whose description was never set shows as null.
        /// </summary>
        public override string ToString() {
            return description;
        }
    }
}
