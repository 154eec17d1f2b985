/*
 * Packs a flow's metadata of any type T with a raw data string into one JSON envelope, and reads
 * that envelope back through Newtonsoft.Json.
 */
namespace Sage.Edi.Declarations.Data.Common
{
    public sealed class DeclarationJson<T>
    {
        public DeclarationJson(T flux, string data)
        {
            MetaData = flux;
            Data = data;
        }

        /// <summary>
        /// The property names MetaData and Data become the JSON keys, so renaming either changes
        /// the envelope format.
        /// </summary>
        public T MetaData { get; set; }

        public string Data { get; set; }

        public static string Serialize(T flux, string data) => Newtonsoft.Json.JsonConvert.SerializeObject(new DeclarationJson<T>(flux, data));

        public static DeclarationJson<T> Deserialize(string objc) =>
            (DeclarationJson<T>) Newtonsoft.Json.JsonConvert.DeserializeObject(objc, typeof(DeclarationJson<T>));
    }
}
