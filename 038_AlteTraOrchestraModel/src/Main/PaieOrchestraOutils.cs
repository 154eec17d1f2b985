/*
 * Groups several helpers: AES round-tripping of product ids to Base64 text, random password
 * generation backed by a cryptographic generator, and the payroll software info record.
 * CryptoStringAES keeps its key and IV in static properties. PaieOrchestraOutils therefore sets
 * them from its own buffers right before each encrypt or decrypt call. Errors in the id helpers
 * are caught and turned into -1 or null.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.IO;
using System.Text;
using System.Security.Principal;

using Valdera.Kernel.Core;
using Sage.Common.Tools.Configuration;
using AlteTra.Model.Main;
using Seg = AlteTra.Orchestra.Model.Administration;

namespace AlteTra.Orchestra.Model.Main
{
    /// <summary>
    /// AES string cipher over RijndaelManaged. The one-argument overloads use the shared static Key
    /// and IV and return null on any exception. The three-argument overloads let exceptions escape.
    /// </summary>
    class CryptoStringAES
    {
        public static byte[] Key { get; set; }
        public static byte[] IV { get; set; }

        public static string encryptString(string _plainText)
        {
            try
            {
                return encryptString(_plainText, Key, IV);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static string decryptString(string _encryptedStr)
        {
            try
            {
                return decryptString(_encryptedStr, Key, IV);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Encrypts the text through EncryptStringToBytesAES (the StreamWriter writes UTF-8) and
        /// returns the bytes as Base64.
        /// </summary>
        public static string encryptString(string _plainText, byte[] _Key, byte[] _IV)
		{
			Byte[] encrypted = EncryptStringToBytesAES(_plainText, _Key, _IV);
			String strEncrypted = Convert.ToBase64String(encrypted);
			return strEncrypted;
		}


		/// <summary>
		/// Reverses encryptString: decodes Base64, then decrypts; malformed Base64 throws
		/// FormatException before any decryption.
		/// </summary>
		public static string decryptString(string _encryptedStr, byte[] _Key, byte[] _IV)
		{
			Byte[] encrypted = Convert.FromBase64String(_encryptedStr);
			String strDecrypted = DecryptStringFromBytesAES(encrypted, _Key, _IV);
			return strDecrypted;
		}

		/// <summary>
		/// Throws ArgumentNullException for null or empty text, key or IV, so an empty string
		/// cannot be encrypted.
		/// </summary>
		static byte[] EncryptStringToBytesAES(string _plainText, byte[] _Key, byte[] _IV)
		{
			if (_plainText == null || _plainText.Length <= 0)
				throw new ArgumentNullException("plainText");
			if (_Key == null || _Key.Length == 0)
				throw new ArgumentNullException("Key");
			if (_IV == null || _IV.Length == 0)
				throw new ArgumentNullException("Key");

			RijndaelManaged rijndaelAlg = null;

			try
			{
				rijndaelAlg = new RijndaelManaged();

				rijndaelAlg.Key = _Key;
				rijndaelAlg.IV = _IV;

				using (ICryptoTransform encryptor = rijndaelAlg.CreateEncryptor(rijndaelAlg.Key, rijndaelAlg.IV))
				{
					using (MemoryStream msEncrypt = new MemoryStream())
					{
						using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
						{
							// The StreamWriter must be disposed before ToArray. Disposing flushes
							// it and closes the CryptoStream, which writes the final padded block.
							using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
							{
								swEncrypt.Write(_plainText);
							}
							return msEncrypt.ToArray();
						}
					}
				}
			}
			finally
			{
				// Clear the RijndaelManaged object.
				if (rijndaelAlg != null) { rijndaelAlg.Clear(); };
			}
		}


		/// <summary>
		/// Mirrors the encrypt path: it rejects null or empty input, then reads the whole decrypted
		/// stream back as text.
		/// </summary>
		static string DecryptStringFromBytesAES(byte[] _cipherText, byte[] _Key, byte[] _IV)
		{
			if (_cipherText == null || _cipherText.Length == 0)
				throw new ArgumentNullException("cipherText");
			if (_Key == null || _Key.Length == 0)
				throw new ArgumentNullException("Key");
			if (_IV == null || _IV.Length == 0)
				throw new ArgumentNullException("Key");

			RijndaelManaged rijndaelAlg = null;
			string plaintext = null;

			try
			{
				rijndaelAlg = new RijndaelManaged();
				
				rijndaelAlg.Key = _Key;
				rijndaelAlg.IV = _IV;

				using (ICryptoTransform decryptor = rijndaelAlg.CreateDecryptor(rijndaelAlg.Key, rijndaelAlg.IV))
				{
					using (MemoryStream msDecrypt = new MemoryStream(_cipherText))
					{
						using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
						{
							using (StreamReader srDecrypt = new StreamReader(csDecrypt))
							{
								plaintext = srDecrypt.ReadToEnd();
							}
						}
					}
				}
			}
			finally
			{
				// Clear the RijndaelManaged object.
				if (rijndaelAlg != null) { rijndaelAlg.Clear(); };
			}

			return plaintext;
		}
	}
    
    public static class PaieOrchestraOutils
    {
        /// <summary>
        /// A 32-byte key and a 16-byte IV, sized for AES-256 and the 128-bit block, handed to
        /// CryptoStringAES before each id conversion.
        /// </summary>
        private static readonly byte[] _cryptoKey = new byte[32];
        private static readonly byte[] _cryptoIV = new byte[16];


        /// <summary>
        /// Returns -1 for null or empty input, and whenever the conversion throws.
        /// </summary>
        public static long DecrypterIdProduit(string valeur)
        {
            if (String.IsNullOrEmpty(valeur)) return -1;
            // Key and IV must be set before decrypting because CryptoStringAES reads them from
            // shared static properties.
            CryptoStringAES.Key = _cryptoKey;
            CryptoStringAES.IV = _cryptoIV;

            try
            {
                return Convert.ToInt64(CryptoStringAES.decryptString(valeur));
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// -1 marks "no id" and maps to null, mirroring DecrypterIdProduit. For example, 42 is
        /// encrypted from the text "42".
        /// </summary>
        public static string CrypterIdProduit(long valeur)
        {
            if (valeur == -1) return null;
            try
            {
                CryptoStringAES.Key = _cryptoKey;
                CryptoStringAES.IV = _cryptoIV;
                return CryptoStringAES.encryptString(Convert.ToString(valeur));
            }
            catch
            {
                return null;
            }
        }

        public static string GenereMotPasse()
        {
            return GenereMotPasseAvecLongueur(10);
        }

        /// <summary>
        /// Starts from the first 6 characters of a new Guid, which are hex digits, and returns them
        /// unchanged when longueur &lt;= 6. Otherwise it cycles four insertions: a lowercase
        /// letter, an uppercase letter, a special character (never at index 0), and a number below
        /// the current length. Example: longueur 10 gives lengths 7, 8, 9, then a digit from 0 to
        /// 8, so exactly one of each kind.
        /// </summary>
        public static string GenereMotPasseAvecLongueur(int longueur)
        {
            var charSpeciaux = new[] { '.', ',', '?', '!', ';', '!', '-', '_', '/', '*', '+', '=', '&', '$', '@', '#' };
            var charConsonne = new[] { 'a', 'b', 'c', 'd', 'e', 'f', 'g', 'h', 'j', 'k', 'm', 'n', 'p', 'q', 'r', 's', 't', 'u', 'v', 'w', 'x', 'y', 'z' };

            var random = new CryptoRandom();
            var motDepart = Guid.NewGuid().ToString().Substring(0, 6);
            if (longueur <= 6) return motDepart;
            int cpt = 0;
            while (motDepart.Length < longueur)
            {
                // cpt wraps from 4 back to 0, so the four kinds repeat in order.
                if (cpt > 3) cpt = 0;
                if (cpt == 0)
                    motDepart = InsertSomewhere(motDepart, random.Next(0, motDepart.Length), charConsonne[random.Next(0, charConsonne.Length)].ToString());
                else if (cpt == 1)
                    motDepart = InsertSomewhere(motDepart, random.Next(0, motDepart.Length),
                        charConsonne[random.Next(0, charConsonne.Length)].ToString().ToUpper());
                else if (cpt == 2)
                    motDepart = InsertSomewhere(motDepart, random.Next(1, motDepart.Length), charSpeciaux[random.Next(0, charSpeciaux.Length)].ToString());
                else if (cpt == 3)
                    motDepart = InsertSomewhere(motDepart, random.Next(0, motDepart.Length), random.Next(0, motDepart.Length).ToString());
                cpt++;
            }
            // Once the word is long enough, a number of two or more digits can overshoot, so the
            // result is cut back to longueur.
            if (motDepart.Length > longueur) motDepart = motDepart.Substring(0, longueur);
            return motDepart;
        }

        private static string InsertSomewhere(string source, int position, string value)
        {
            return source.Insert(position, value);
        }

        /// <summary>
        /// A Random subclass that overrides only Next(int, int) to draw from RandomNumberGenerator;
        /// other Random members keep the base behaviour.
        /// </summary>
        private sealed class CryptoRandom : Random
        {
            private readonly RandomNumberGenerator _rng = RandomNumberGenerator.Create();

            public override int Next(int minValue, int maxValue)
            {
                // An empty or inverted range returns minValue instead of throwing.
                if (minValue >= maxValue) return minValue;
                ulong range = (ulong)((long)maxValue - minValue);
                // Largest multiple of range that fits in 2^32. Draws at or above it are redrawn so
                // every residue is equally likely. Example: range 10 gives limite 4294967290, so
                // the top 6 values are rejected.
                ulong limite = (uint.MaxValue + 1UL) - ((uint.MaxValue + 1UL) % range);
                var buffer = new byte[4];
                uint valeur;
                do
                {
                    _rng.GetBytes(buffer);
                    valeur = BitConverter.ToUInt32(buffer, 0);
                } while (valeur >= limite);
                // Done in long so minValue plus the offset cannot overflow before the cast back to
                // int.
                return (int)(minValue + (long)(valeur % range));
            }
        }
        
        public static PaieOutils.InfosLogicielPaie GetInfosLogicielEsp(Seg.TypeMarque marque)
        {
            return GetInfosLogicielEsp(marque, false);
        }

        /// <summary>
        /// Info record for the ESP channel: the software name chosen by marque and isSSP, plus the
        /// current short version.
        /// </summary>
        public static PaieOutils.InfosLogicielPaie GetInfosLogicielEsp(Seg.TypeMarque marque, bool isSSP)
        {
            return new PaieOutils.InfosLogicielPaie(CstLogicielPaie.NomLogicielPaieExternalisee(marque, isSSP), "Sage France", 
                PaieVersion.CurrentVersionCourteAsString, "ESP");
        }
    }
}
