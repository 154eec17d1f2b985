/*
 * Reads the list of currency rate modes from the "currencies" array of a JSON file. Returns null
 * when the file is missing or cannot be read.
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CalneLia.Kernel.DataLayer.Impl
{
    public class CurrencyRateModeSerializer
    {
        public virtual List<CurrencyRateMode> Deserialize(string file)
        {
            if (!File.Exists(file))
            {
                return null;
            }
            try
            {
                var text = File.ReadAllText(file);
                var jobject = JsonConvert.DeserializeObject<JObject>(text);
                // When "currencies" is absent or is not an array, jcurrencies is null and the next
                // line throws. The catch below turns that into null.
                JArray jcurrencies = jobject.GetValue("currencies") as JArray;
                var currenciesRateMode = jcurrencies.ToObject<List<CurrencyRateMode>>();
                return currenciesRateMode;
            }
            catch
            {
                return null;
            }
        }
    }


}
