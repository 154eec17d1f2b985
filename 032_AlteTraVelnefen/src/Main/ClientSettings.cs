/*
 * Reads and writes string settings in a configuration file whose name comes from
 * HelperSystemConfig. A single instance, created lazily, holds the opened configuration. Get
 * returns the stored value or a default chosen by the caller, and Set replaces a key and saves the
 * whole file at once. The two base-name settings can also be overridden in memory for the process
 * through their Set methods, which never write to the file.
 */
using System;
using System.Configuration;
using System.IO;
using System.Security;
using Sage.Common.Tools.Base;
using AlteTra.HelperSystem.Model;

namespace AlteTra.Velnefen.Main
{
	/// <summary>
	/// Réglages du poste client (fichier ClientSettings.config, section appSettings) : emplacement
	/// des dossiers et de la base Orchestra, chemins des outils de contrôle. Chaque valeur modifiée
	/// est enregistrée aussitôt.
	/// </summary>
	public sealed class ClientSettings
	{
		/// <summary>
		/// Created on the first read of Instance and then kept for the life of the process.
		/// </summary>
		private static ClientSettings _instance;
		private readonly System.Configuration.Configuration _config;
		private string _nomServeurOrchestra;
		private string _nomBaseOrchestra;

		private ClientSettings()
		{
			string fichier = HelperSystemConfig.ClientSettingsConfigFileName;
			ExeConfigurationFileMap map = new ExeConfigurationFileMap();
			// A rooted name is used unchanged; a relative one such as "ClientSettings.config"
			// resolves inside the application's base directory.
			map.ExeConfigFilename = Path.IsPathRooted(fichier) ? fichier : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fichier);
			_config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
		}

		public static ClientSettings Instance
		{
			get
			{
				if (_instance == null)
					_instance = new ClientSettings();
				return _instance;
			}
		}

		private string Get(string cle, string defaut)
		{
			KeyValueConfigurationElement element = _config.AppSettings.Settings[cle];
			return element != null ? element.Value : defaut;
		}

		private void Set(string cle, string valeur)
		{
			// Removing the key first leaves it holding only the new value.
			_config.AppSettings.Settings.Remove(cle);
			_config.AppSettings.Settings.Add(cle, valeur);
			// Save runs on every Set, so each setter writes the file to disk immediately.
			_config.Save(ConfigurationSaveMode.Full);
		}

		public string CheminDossiers
		{
			get { return Get("CheminDossiers", HelperSystemConfig.ClientSettingsDefautCheminDossiers); }
			set { Set("CheminDossiers", value); }
		}

		public string NomServeurDossier
		{
			get { return HelperSystemConfig.ClientSettingsNomServeur(CheminDossiers); }
		}

		/// <summary>
		/// Répertoire de la base Orchestra : celui fixé pour le processus, sinon celui des dossiers.
		/// </summary>
		public string NomServeurOrchestra
		{
			get { return _nomServeurOrchestra ?? Get("NomServeurOrchestra", NomServeurDossier); }
		}

		/// <summary>
		/// Passing null clears the override, and the getter falls back to the file again.
		/// </summary>
		public void SetNomServeurOrchestra(string nomServeurOrchestra)
		{
			_nomServeurOrchestra = nomServeurOrchestra;
		}

		public string NomBaseOrchestra
		{
			get { return _nomBaseOrchestra ?? Get("NomBaseOrchestra", "Orchestra"); }
		}

		public void SetNomBaseOrchestra(string nomBaseOrchestra)
		{
			// Like the server override, this affects only the current process and is never saved.
			_nomBaseOrchestra = nomBaseOrchestra;
		}

		public string SuffixeDefaut
		{
			get { return Get("SuffixeDefaut", ""); }
		}

		public string Login
		{
			get { return Get("Login", null); }
		}

		/// <summary>
		/// Mot de passe du poste client, celui de la base Orchestra en SQL Server Compact.
		/// </summary>
		public SecureString MotPasse
		{
			get
			{
				string texte = Get("MotPasse", null);
				// Null when the key is absent; ConvertToSecureString runs only on text that is
				// present.
				return texte == null ? null : texte.ConvertToSecureString();
			}
		}

		public bool OrchestraInitialisee
		{
			// A missing, empty or non-boolean value makes TryParse fail, so the result is false;
			// only text that parses to true returns true.
			get { bool initialisee; return bool.TryParse(Get("OrchestraInitialisee", null), out initialisee) && initialisee; }
			set { Set("OrchestraInitialisee", value.ToString()); }
		}

		public string CheminBackups
		{
			// The default follows the current CheminDossiers: with folders at C:\Dossiers it reads
			// C:\Dossiers\Backups until a value is saved.
			get { return Get("CheminBackups", Path.Combine(CheminDossiers, "Backups")); }
			set { Set("CheminBackups", value); }
		}

		public string CheminOACCTL
		{
			get { return Get("CheminOACCTL", null); }
			set { Set("CheminOACCTL", value); }
		}

		public string CheminDADSUCTL
		{
			get { return Get("CheminDADSUCTL", null); }
			set { Set("CheminDADSUCTL", value); }
		}

		public string CheminDSNCTL
		{
			get { return Get("CheminDSNCTL", null); }
			set { Set("CheminDSNCTL", value); }
		}

		public string CheminOutilControlFPOC
		{
			get { return Get("CheminOutilControlFPOC", null); }
			set { Set("CheminOutilControlFPOC", value); }
		}
	}
}
