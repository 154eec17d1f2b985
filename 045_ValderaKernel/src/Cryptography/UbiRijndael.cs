using System;
using System.Security.Cryptography;

namespace Valdera.Kernel.Cryptography
{
	/// <summary>
	/// Rijndael (AES) encryption of bytes with a key derived from a pass phrase and a seed
	/// (salt): the same phrase and seed decrypt what they encrypted.
	/// </summary>
	public sealed class UbiRijndael
	{
		private readonly byte[] _seed;
		private readonly byte[] _key;
		private readonly byte[] _iv;

		/// <summary>
		/// A null seed makes a new random one, read back through Seed.
		/// </summary>
		public UbiRijndael(byte[] seed, string key)
		{
			if (seed == null)
			{
				seed = new byte[16];
				using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
					rng.GetBytes(seed);
			}
			_seed = seed;
			using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(key ?? string.Empty, seed, 1000))
			{
				_key = derive.GetBytes(32);
				_iv = derive.GetBytes(16);
			}
		}

		public byte[] Seed
		{
			get { return _seed; }
		}

		public byte[] Encrypt(byte[] bytes)
		{
			using (RijndaelManaged alg = new RijndaelManaged())
			using (ICryptoTransform transform = alg.CreateEncryptor(_key, _iv))
				return transform.TransformFinalBlock(bytes, 0, bytes.Length);
		}

		public byte[] Decrypt(byte[] bytes)
		{
			using (RijndaelManaged alg = new RijndaelManaged())
			using (ICryptoTransform transform = alg.CreateDecryptor(_key, _iv))
				return transform.TransformFinalBlock(bytes, 0, bytes.Length);
		}
	}
}
