/*
 * Parses one JSON value from a CoalaStream by recursive descent. Suivant turns the next characters
 * into a token, storing its kind in token and any text in texte; Chaine decodes a quoted string;
 * Valeur builds object, array, string, number, boolean or null nodes from the current token.
 * Because the two fields are shared state, every Valeur branch must leave token on the first token
 * after the value it read. _Stream must be set before Parse, which primes the first token and
 * reads exactly one value.
 */
using System;
using System.Globalization;
using System.Text;
using CalneLia.Kernel.Core.IO;

namespace CalneLia.Kernel.Core.Json
{
    /// <summary>
    /// Reads a JSON value from a stream, token by token (JsonTokenType).
    /// </summary>
    public class JSONReader
    {
        /// <summary>
        /// Kind of the current token; it becomes EOF once only whitespace remains.
        /// </summary>
        private JsonTokenType token;
        /// <summary>
        /// Text of the last string or word token; punctuation tokens leave it unchanged, so read it
        /// only right after a String or word token.
        /// </summary>
        private string texte;

        /// <summary>
        /// The stream the JSON is read from.
        /// </summary>
        public CoalaStream _Stream { get; set; }

        /// <summary>
        /// The value of the stream; FormatException when it is no JSON.
        /// </summary>
        public JSONAbstract Parse()
        {
            // Loads the first token, because Valeur starts from the current one.
            Suivant();
            return Valeur();
        }

        private JSONAbstract Valeur()
        {
            switch (token)
            {
                case JsonTokenType.OpenCurly:
                    JSONObject objet = new JSONObject();
                    Suivant();
                    // Loops until the closing brace; a comma after a member is consumed when
                    // present.
                    while (token != JsonTokenType.CloseCurly)
                    {
                        // Input that ends inside an object throws here, because Attendre sees EOF
                        // instead of String.
                        Attendre(JsonTokenType.String);
                        // The name is saved before Suivant runs, because Suivant would overwrite
                        // texte.
                        string nom = texte;
                        Suivant();
                        Attendre(JsonTokenType.Colon);
                        Suivant();
                        objet.Pairs.AtPut(nom, Valeur());
                        if (token == JsonTokenType.Comma)
                            Suivant();
                    }
                    // Steps past the closing brace so the caller sees the next token.
                    Suivant();
                    return objet;
                case JsonTokenType.OpenSquare:
                    JSONArray tableau = new JSONArray();
                    Suivant();
                    // An unfinished array reaches EOF, which Valeur rejects in its default branch.
                    while (token != JsonTokenType.CloseSquare)
                    {
                        tableau._Array.Add(Valeur());
                        if (token == JsonTokenType.Comma)
                            Suivant();
                    }
                    Suivant();
                    return tableau;
                case JsonTokenType.String:
                    JSONString s = new JSONString(texte);
                    Suivant();
                    return s;
                case JsonTokenType.Number:
                    // The invariant culture keeps the point as the decimal sign, so "12.5e3" gives
                    // 12500; a word that is not a number makes double.Parse throw FormatException.
                    JSONNumber n = new JSONNumber(double.Parse(texte, CultureInfo.InvariantCulture));
                    Suivant();
                    return n;
                case JsonTokenType.True:
                case JsonTokenType.False:
                    JSONBoolean b = new JSONBoolean(token == JsonTokenType.True);
                    Suivant();
                    return b;
                case JsonTokenType.Null:
                    Suivant();
                    return new JSONNull();
                default:
                    // Reached for EOF and for a stray ',', ':', ']' or '}' where a value should
                    // start.
                    throw new FormatException("JSON : valeur attendue");
            }
        }

        private void Attendre(JsonTokenType attendu)
        {
            if (token != attendu)
                throw new FormatException("JSON : " + attendu + " attendu");
        }

        private void Suivant()
        {
            // Skips whitespace by peeking, so the first significant character is still unread.
            while (!_Stream.AtEnd() && char.IsWhiteSpace((char)_Stream.Peek()))
                _Stream.Next();
            if (_Stream.AtEnd())
            {
                token = JsonTokenType.EOF;
                return;
            }
            int c = _Stream.Next();
            switch (c)
            {
                case '{': token = JsonTokenType.OpenCurly; return;
                case '}': token = JsonTokenType.CloseCurly; return;
                case '[': token = JsonTokenType.OpenSquare; return;
                case ']': token = JsonTokenType.CloseSquare; return;
                case ',': token = JsonTokenType.Comma; return;
                case ':': token = JsonTokenType.Colon; return;
                case '"':
                    token = JsonTokenType.String;
                    texte = Chaine();
                    return;
            }
            // Any other character starts a word that runs until a delimiter or whitespace, and the
            // delimiter stays unread for the next call: "-3," gives the word "-3" and then a Comma
            // token.
            StringBuilder mot = new StringBuilder().Append((char)c);
            while (!_Stream.AtEnd() && "{}[],:\" \t\r\n".IndexOf((char)_Stream.Peek()) < 0)
                mot.Append((char)_Stream.Next());
            texte = mot.ToString();
            // Anything other than the three literals becomes a Number token, so a bad word only
            // fails later, in double.Parse.
            token = texte == "true" ? JsonTokenType.True : texte == "false" ? JsonTokenType.False : texte == "null" ? JsonTokenType.Null : JsonTokenType.Number;
        }

        /// <summary>
        /// Called after the opening quote; reads up to the next unescaped quote and returns the
        /// decoded text without the quotes.
        /// </summary>
        private string Chaine()
        {
            StringBuilder sb = new StringBuilder();
            while (true)
            {
                int c = _Stream.Next();
                if (c == '"')
                    return sb.ToString();
                if (c == '\\')
                {
                    c = _Stream.Next();
                    switch (c)
                    {
                        case 'n': sb.Append('\n'); break;
                        case 'r': sb.Append('\r'); break;
                        case 't': sb.Append('\t'); break;
                        case 'b': sb.Append('\b'); break;
                        case 'f': sb.Append('\f'); break;
                        // Reads the next four characters as a hexadecimal code unit, so 0041 gives
                        // 'A'; text that is not hex makes Convert.ToInt32 throw FormatException.
                        case 'u': sb.Append((char)Convert.ToInt32(_Stream.Next_(4), 16)); break;
                        // Any other escaped character stands for itself, which covers the escaped
                        // quote, backslash and slash.
                        default: sb.Append((char)c); break;
                    }
                }
                else
                    sb.Append((char)c);
            }
        }
    }
}
