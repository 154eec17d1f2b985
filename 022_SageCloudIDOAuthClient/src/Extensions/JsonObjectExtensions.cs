namespace Sage.CloudID.OAuthClient.Extensions
{
    using System;
    using System.Text;
    using System.Text.Json;
    using System.Text.Json.Nodes;

    /// <summary>
    /// Extension methods for <see cref="JsonObject"/> objects.
    /// </summary>
    public static class JsonObjectExtensions
    {
        /// <summary>
        /// Counted in Base32 characters. At 8 bits per 5 characters, 500 characters hold at most
        /// 312 bytes of compact UTF-8 JSON.
        /// </summary>
        private const int MaximumContextHintLength = 500;

        /// <summary>
        /// Serialises and then Base32 encodes the JSON object ready for the context hint.
        /// </summary>
        /// <param name="jsonObject">The JSON object to encode.</param>
        /// <returns>A Base32 encoded serialised JSON object string value.</returns>
        public static string? EncodeForContextHint(this JsonObject? jsonObject)
        {
            if (jsonObject == null)
            {
                return null;
            }

            // Serialised without indentation to keep the encoded length down.
            var encodeContextHint =
                Encoding.UTF8.GetBytes(jsonObject.ToJsonString(new JsonSerializerOptions { WriteIndented = false })).Base32Encode();
            if (encodeContextHint.Length > MaximumContextHintLength)
            {
                throw new ArgumentOutOfRangeException($"Serialised context hint object is too large: {encodeContextHint.Length} > {MaximumContextHintLength} characters.");
            }

            encodeContextHint = encodeContextHint.Replace('=', '~');
            return encodeContextHint;
        }
    }
}
