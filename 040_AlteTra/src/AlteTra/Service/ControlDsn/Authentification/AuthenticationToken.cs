/*
 * Builds an authorization header value in one of two schemes, and the constructor used decides
 * which. With a certificate, ToString signs the certificate serial number plus a UTC timestamp
 * with its RSA private key and returns "Platform " followed by Base64 of the identifier, timestamp
 * and signature. Otherwise it joins the code, serial number, software details, generation time and
 * OAuth token, encrypts them with AES through Crypt, and returns "Basic " followed by Base64 of
 * the code, the token version and the ciphertext.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using AlteTra.Service.ControlDsn.Data;

namespace AlteTra.Service.ControlDsn.Authentification
{
    /// <summary>
    /// Token generation for authentication
    /// </summary>
    public class AuthenticationToken
    {
        /// <summary>
        /// Genration's constants ot token generator
        /// </summary>
        private const String Basic = "Basic";
        /// <summary>
        /// Its UTF-8 bytes become the AES key in Crypt, so it must encode to 16, 24 or 32 bytes.
        /// </summary>
        private const string SageBaseKey = "CHANGE_ME_KEY_16";
        /// <summary>
        /// Joins the plaintext fields, and also separates the plaintext from its hash check value
        /// inside the encrypted payload.
        /// </summary>
        private const string Separator = ";;";
        /// <summary>
        /// Separates code, version and ciphertext in the outer Basic payload before Base64
        /// encoding.
        /// </summary>
        private const string SeparatorToken = ":";
        /// <summary>
        /// Joins the four software fields in _infoSoftware.
        /// </summary>
        private const string SeparatorSoftware = "||";

        /// <summary>
        /// Crypting key
        /// </summary>
        private static byte[] SageKey = System.Text.Encoding.UTF8.GetBytes(SageBaseKey);


        /// <summary>
        /// data to get in token function
        /// </summary>
        private readonly String _codeOctave;
        private readonly String _infoSoftware;
        private readonly String _numeroSerie;
        private readonly DateTime _dateGeneration;
        private readonly String _oauthToken;
        /// <summary>
        /// Only the certificate constructor sets this, and ToString picks the Platform scheme
        /// whenever it is non-null.
        /// </summary>
        private X509Certificate2 _certificate;
        private String _certificateIdentifier;


        /// <summary>
        /// Version of the token
        /// <remarks>Don't forget to change in service too</remarks>
        ///</summary> 
        private int VersionToken = 2;

        /// <summary>
        /// Initialize a token for new sage front authentication
        /// </summary>
        /// <param name="codeOctave"></param>
        /// <param name="numeroSerie"></param>
        /// <param name="info"></param>
        /// <param name="oauthToken"></param>
        public AuthenticationToken(string codeOctave, string numeroSerie, InfoLogiciel info, string oauthToken)
        {
            // Example: publisher "A", brand "B", name "C" and version "1" give "A||B||C||1"; info
            // must not be null.
            _infoSoftware = info.NomEditeurPaie + SeparatorSoftware + info.MarqueLogicielPaie + SeparatorSoftware + info.NomLogicielPaie + SeparatorSoftware + info.VersionLogicielPaie;
            _codeOctave = codeOctave;
            if (String.IsNullOrEmpty(_codeOctave))
            {
                // An empty code becomes a random GUID. That value also derives the AES IV in
                // Crypt, and it is repeated unencrypted at the start of the outer Basic payload.
                _codeOctave = Guid.NewGuid().ToString();
            }
            _numeroSerie = numeroSerie;
            // The time is captured once at construction, so every ToString call carries the same
            // generation time.
            _dateGeneration = DateTime.UtcNow;
            _oauthToken = oauthToken;
        }

        /// <summary>
        /// Initialize a token for old sage front authentication
        /// </summary>
        /// <param name="certificate"></param>
        /// <param name="certificateIdentifier"></param>
        public AuthenticationToken(X509Certificate2 certificate, string certificateIdentifier)
        {
            // This constructor leaves the code, serial and OAuth fields null, so only the Platform
            // branch of ToString uses this instance.
            _certificate = certificate;
            _certificateIdentifier = certificateIdentifier;
        }

        /// <summary>
        /// Crypt token
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private string Crypt(string text)
        {
            using (Aes aes = Aes.Create())
            {
                aes.BlockSize = 128;
                aes.Mode = CipherMode.CBC;
                // ISO10126 fills the padding with random bytes, so the same text gives a different
                // ciphertext on each call.
                aes.Padding = PaddingMode.ISO10126;
                using (SHA256 sha2 = SHA256.Create())
                {
                    // The IV is the first 16 bytes of SHA-256 over the code, which matches the
                    // 128-bit block size; the key is always the fixed SageKey.
                    byte[] key = sha2.ComputeHash(Encoding.UTF8.GetBytes(_codeOctave)).Take(16).ToArray();
                    // The check value is the SHA-256 of the plaintext, decoded as UTF-8 text and
                    // appended after Separator before encryption.
                    string checkValue = Encoding.UTF8.GetString(sha2.ComputeHash(Encoding.UTF8.GetBytes(text)));
                    // Create an encryptor to perform the stream transform.
                    ICryptoTransform encryptor = aes.CreateEncryptor(SageKey, key);
                    // Create the streams used for encryption.
                    using (MemoryStream msEncrypt = new MemoryStream())
                    {
                        using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                        {
                            // Disposing the StreamWriter closes the CryptoStream and writes the
                            // final padded block, so the memory stream is read only after this
                            // block ends.
                            using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                            {
                                //Write all data to the stream.
                                swEncrypt.Write(text + Separator + checkValue);
                            }

                            byte[] encrypted = msEncrypt.ToArray();

                            return Convert.ToBase64String(encrypted);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Convert token to string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            if (_certificate != null)
            {
                // One UTC instant feeds both the visible timestamp and the signed data.
                DateTime timeStamp = DateTime.Now.ToUniversalTime();
                // The format is day/month/year with a 24-hour time, and the space becomes "T" so
                // that the field holds no space.
                string timeStampToken = timeStamp.ToString("dd/MM/yyyy HH:mm:ss");
                timeStampToken = timeStampToken.Replace(" ", "T");


                // Lowercase mm is minutes and hh is 12-hour hours, so this string mixes date and
                // time parts in a fixed order, and its space becomes "E". It is signed but not
                // included in the output.
                string timeStampData = timeStamp.ToString("yyyy-dd/mm MM-ss/hh");
                timeStampData = timeStampData.Replace(" ", "E");

                var data = Encoding.UTF8.GetBytes(this._certificate.SerialNumber + timeStampData);
                // Signs with PKCS#1 v1.5 over SHA-256. A certificate without an RSA private key
                // makes GetRSAPrivateKey return null, and this line then throws.
                var signData = Convert.ToBase64String(_certificate.GetRSAPrivateKey()
                   .SignData(data, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));

                // The fields are separated by single spaces; the timestamp and the Base64
                // signature contain none.
                var dataVersionControle = Encoding.UTF8.GetBytes(this._certificateIdentifier + " " + timeStampToken + " " + signData);

                return "Platform " + Convert.ToBase64String(dataVersionControle);
            }
            else
            {
                // String.Format renders _dateGeneration with the current culture.
                var token = Crypt(String.Format("{0}{1}{2}{3}{4}{5}{6}{7}{8}", _codeOctave, Separator, _numeroSerie, Separator, _infoSoftware, Separator, _dateGeneration, Separator, _oauthToken));

                // Despite its name, this holds the plain outer payload "code:version:ciphertext"
                // before Base64 encoding.
                var decrypt = Encoding.UTF8.GetBytes(String.Format("{0}{1}{2}{3}{4}", _codeOctave, SeparatorToken, VersionToken, SeparatorToken, token));
                return Basic + " " + Convert.ToBase64String(decrypt);
            }
        }
    }
}
