/*
 * Encrypts and decrypts XML configuration, mainly the appSettings section of a configuration file,
 * with TripleDES. The key comes from the entry assembly's strong-name public key and the IV from a
 * module name, by default the entry assembly name. Decrypting therefore needs the same signed
 * entry assembly and the same module name that were used to encrypt. The overrides serve the
 * configuration system, while the static file helpers rewrite a file on disk: they wrap the
 * ciphertext in an EncryptedData element and add or remove the protection attribute and the
 * provider entry.
 */
using System;
using System.Security.Cryptography;
using System.Xml;
using System.Configuration;
using System.Configuration.Provider;
using System.Security.Policy;
using System.Reflection;
using System.IO;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Cryptography
{
	public class	UbiProtectedConfigurationProvider : ProtectedConfigurationProvider
	{

		const string		ConfigurationElementName				= "configuration";
		const string		AppSettingsElementName					= "appSettings";
		const string		ConfigProtectionProviderAttributeName	= "configProtectionProvider";
		const string		ConfigProtectedDataElementName			= "configProtectedData";
		const string		ProvidersElementName					= "providers";
		/// <summary>
		/// This provider name is written both into the appSettings configProtectionProvider
		/// attribute and into the add element under configProtectedData, which links the two.
		/// </summary>
		const string		ProtectedConfigurationProviderName		= "ProtectedConfigurationProvider";

		/// <summary>
		/// Builds the 24-byte key from the first 8 bytes of three MD5 digests: of the whole ASCII
		/// key text, of its 50 bytes from offset 75, and of its 50 bytes from offset 200. The key
		/// text must therefore have at least 250 characters or ComputeHash throws. The 8-byte IV is
		/// the first 8 bytes of the module name's MD5, so equal inputs always give the same key and
		/// IV.
		/// </summary>
		static ICryptoTransform	CreateCryptoTransform(string moduleName, string key, bool createDecryptor)
		{
			TripleDESCryptoServiceProvider	cryptoProvider	= new TripleDESCryptoServiceProvider();
			MD5CryptoServiceProvider		md5Hasher		= new MD5CryptoServiceProvider();

			//	compute private key sliced by 3
			byte[] keyBits							= System.Text.Encoding.ASCII.GetBytes(key);
			byte[] bytes							= new byte[24];
			Array.Copy(md5Hasher.ComputeHash(keyBits), 0, bytes, 0, 8);
			Array.Copy(md5Hasher.ComputeHash(keyBits, 75, 50), 0, bytes, 8, 8);
			Array.Copy(md5Hasher.ComputeHash(keyBits, 200, 50), 0, bytes, 16, 8);
			cryptoProvider.Key						= bytes;
			
			//	compute IV from module name
			byte[] saltBits							= System.Text.Encoding.ASCII.GetBytes(moduleName);
			bytes									= new byte[8];
			Array.Copy(md5Hasher.ComputeHash(saltBits), 0, bytes, 0, 8);
			cryptoProvider.IV						= bytes;
			
		
			if (!createDecryptor)
			{
				return cryptoProvider.CreateEncryptor();
			}
			else 
			{
				return cryptoProvider.CreateDecryptor();
			}
		}



		public override XmlNode Decrypt(XmlNode encryptedNode)
		{
			// The call goes ahead only when the immediate caller is the System.Configuration
			// assembly; any other caller gets a UbiException.
			Assembly callingAssembly		= Assembly.GetCallingAssembly();
			if (callingAssembly == null)
			{
				throw new Core.UbiException("Invalid call context - 0");
			}
			String assemblyName				= callingAssembly.GetName().Name;
			if (assemblyName!="System.Configuration")
			{
				throw new Core.UbiException("Invalid call context - 1");
			}

			// Uses the entry assembly name as module name, as the parameterless Encrypt below
			// does.
			return Decrypt(encryptedNode, Assembly.GetEntryAssembly().GetName().Name);
		}

		public override XmlNode Encrypt(XmlNode node)
		{
			return Encrypt(node, Assembly.GetEntryAssembly().GetName().Name);
		}

		/// <summary>
		/// Decrypt an encrypted xmlnode using assembly key
		/// </summary>
		/// <param name="encryptedNode"></param>
		/// <param name="moduleName"></param>
		/// <returns></returns>
		public static XmlNode Decrypt(XmlNode encryptedNode, string moduleName)
		{
			string			clearString;

			// InnerText is taken as the Base64 ciphertext; for an appSettings element holding one
			// EncryptedData child, that is the child's text.
			using (ICryptoTransform transform = CreateCryptoTransform(moduleName, ReadPublicKey(), true))
			{
				clearString = DecryptString(transform, encryptedNode.InnerText);
			}

			XmlDocument doc = new XmlDocument();
			doc.PreserveWhitespace = true;
			// The clear text is the OuterXml that Encrypt stored, so the result is the original
			// element itself, with its tag and attributes.
			doc.LoadXml(clearString);
			return doc.DocumentElement;
		}

		/// <summary>
		/// Encrypt an xmlnode using assembly key
		/// </summary>
		/// <param name="clearNode"></param>
		/// <param name="moduleName"></param>
		/// <returns></returns>
		public static XmlNode Encrypt(XmlNode clearNode, string moduleName)
		{
			string			encryptedString;

			using (ICryptoTransform transform = CreateCryptoTransform(moduleName, ReadPublicKey(), false))
			{
				// OuterXml includes the node's own tag and attributes, so the ciphertext covers
				// the whole element.
				encryptedString = EncryptString(transform, clearNode.OuterXml);
			}

			XmlDocument doc = new XmlDocument();
			doc.PreserveWhitespace = true;
			doc.LoadXml($"<EncryptedData>{encryptedString}</EncryptedData>");
			return doc.DocumentElement;
		}

		/// <summary>
		/// Helper - Encrypt string using provided transform
		/// </summary>
		/// <param name="transform"></param>
		/// <param name="clearString"></param>
		/// <returns></returns>
		static string EncryptString(ICryptoTransform transform, string clearString)
		{
			// Encodes the text as UTF-16; e.g. 10 characters give 20 bytes, which the default
			// PKCS7 padding brings to 24 for the 8-byte TripleDES block, giving 32 Base64
			// characters.
			byte[] clearBytes			= System.Text.Encoding.Unicode.GetBytes(clearString);
			using (MemoryStream stream	= new MemoryStream() )
			{
				using (CryptoStream cryptoStream = new CryptoStream(stream, transform, CryptoStreamMode.Write) )
				{
					cryptoStream.Write(clearBytes, 0, clearBytes.Length);
					// FlushFinalBlock writes the padded last block; reading the stream before this
					// call would miss that block.
					cryptoStream.FlushFinalBlock();
					byte[] encryptedBytes	= stream.ToArray();
					return Convert.ToBase64String(encryptedBytes);
				}
			}
		}

		/// <summary>
		/// Helper - Decrypt string using provided transform
		/// </summary>
		/// <param name="transform"></param>
		/// <param name="encryptedString"></param>
		/// <returns></returns>
		static string DecryptString(ICryptoTransform transform, string encryptedString)
		{
			using (MemoryStream stream	= new MemoryStream())
			{	
				using (CryptoStream cryptoStream = new CryptoStream(stream, transform, CryptoStreamMode.Write))
				{
					byte[] encryptedBytes	= Convert.FromBase64String(encryptedString);
					cryptoStream.Write(encryptedBytes, 0, encryptedBytes.Length );
					// FlushFinalBlock processes the last block and removes the padding before the
					// clear bytes are read; text that is not Base64 fails earlier with a
					// FormatException.
					cryptoStream.FlushFinalBlock();
					byte[] clearBytes		= stream.ToArray();
					return System.Text.Encoding.Unicode.GetString(clearBytes);
				}
			}
		}



		/// <summary>
		/// Helper to retrieve public key
		/// </summary>
		/// <returns></returns>
		static string ReadPublicKey()
		{
			// Scans the entry assembly's evidence for a StrongName; an unsigned entry assembly has
			// none and gets a UbiException. The returned text is the public key blob as hex, and
			// its length must cover the offsets used in CreateCryptoTransform.
			Assembly			assembly			= Assembly.GetEntryAssembly();
			StrongName			strongName			= null;
			foreach (object o in assembly.Evidence)
			{
				strongName		= o as StrongName;
				if (strongName!=null) break;
			}
			if (strongName == null)
			{
				throw new Core.UbiException("Cannot retrieve crypto key - 0");
			}
			return strongName.PublicKey.ToString();
		}



		/// <summary>
		/// Helper - Encrypt a config file, using the provided module name
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="moduleName"></param>
		public static void	EncryptConfigurationFile(string filename, string moduleName)
		{
			// Load the xml file
			XmlDocument			doc				= new XmlDocument();
			doc.Load(filename);

			// The indexers return the first child element with that name; a file without
			// configuration or appSettings fails here with a NullReferenceException.
			XmlElement			configNode		= doc[ConfigurationElementName];
			XmlElement			appSettingsNode	= configNode[AppSettingsElementName];
			XmlNode				encryptNode		= Encrypt(appSettingsNode, moduleName);
			// The appSettings children are replaced by one EncryptedData element. Nothing checks
			// whether one is already there, so running this on an encrypted file encrypts the
			// wrapped ciphertext again.
			appSettingsNode.InnerXml			= encryptNode.OuterXml;
			XmlAttribute		attribute;

			// mark appsettings as ciphered
			if ((attribute=appSettingsNode.GetAttributeNode(ConfigProtectionProviderAttributeName)) == null)
			{
				appSettingsNode.SetAttribute(ConfigProtectionProviderAttributeName, ProtectedConfigurationProviderName);
			}

			// add provider definition
			XmlElement			encryptedNode	= configNode[ConfigProtectedDataElementName];
			if (encryptedNode == null)
			{
				encryptedNode					=					doc.CreateElement(ConfigProtectedDataElementName);
				XmlElement provNode				=					doc.CreateElement(ProvidersElementName);
				encryptedNode.AppendChild(provNode);
				XmlElement addNode				=					doc.CreateElement("add");
				provNode.AppendChild					(                             addNode);
				addNode.SetAttribute								("name", ProtectedConfigurationProviderName);
				addNode.SetAttribute								("type", "Ubiquis.Kernel.Cryptography.UbiProtectedConfigurationProvider, Sage.Ubiquis.Kernel");
				// Added only when no configProtectedData exists, and placed before appSettings;
				// the type attribute is written exactly as the literal above.
				configNode.InsertBefore(encryptedNode, appSettingsNode);
			}


			// save file
			doc.Save(filename);
		}

		/// <summary>
		/// Returns true only when configuration, appSettings, the configProtectionProvider
		/// attribute and configProtectedData are all present; it checks neither the attribute value
		/// nor the content.
		/// </summary>
		public static bool	IsConfigurationFileCrypted(string filename)
		{
			// Load the xml file
			XmlDocument			doc				= new XmlDocument();
			doc.Load(filename);

			XmlElement			configNode		= doc[ConfigurationElementName];
			if (configNode==null)								return false;

			XmlElement			appSettingsNode	= configNode[AppSettingsElementName];
			if (appSettingsNode==null)							return false;

			XmlAttribute		attribute;
			if ((attribute=appSettingsNode.GetAttributeNode(ConfigProtectionProviderAttributeName)) == null)
																return false;

			// check provider definition
			XmlElement			encryptedNode	= configNode[ConfigProtectedDataElementName];
			if (encryptedNode == null)							return false;

			return true;
		}

		public static void	DecryptConfigurationFile(string filename, string moduleName)
		{
			// Load the xml file
			XmlDocument			doc				= new XmlDocument();
			doc.Load(filename);

			XmlElement			configNode		= doc[ConfigurationElementName];
			XmlElement			appSettingsNode	= configNode[AppSettingsElementName];
			XmlNode				decryptNode		= Decrypt(appSettingsNode, moduleName);
			// The decrypted node is the original appSettings element, so copying its InnerXml
			// restores the original children; its attributes are not copied back.
			appSettingsNode.InnerXml			= decryptNode.InnerXml;
			XmlAttribute		attribute;

			// remove encryption descriptor
			if ((attribute=appSettingsNode.GetAttributeNode(ConfigProtectionProviderAttributeName)) != null)
			{
				appSettingsNode.RemoveAttributeNode(attribute);
			}

			// remove provider definition
			XmlElement			encryptedNode	= configNode[ConfigProtectedDataElementName];
			if (encryptedNode != null)
			{
				// Removes the whole configProtectedData element, including any other providers it
				// lists.
				configNode.RemoveChild(encryptedNode);
			}


			// save file
			doc.Save(filename);
		}
	}

}
