using System;
using System.Globalization;
using System.IO;

namespace CalneLia.Kernel.Core.Common;

/// <summary>
/// Machine settings of Coala, read from coala.ini in the program folder at each call:
/// <code>
/// [CONFIGURATION]
/// SITE=folder of the Coala site           ; _RepertoireSite()
/// SITE_LOCAL=local copy of the site       ; _RepertoireSiteLocal(), none when absent
/// LOCAL=local working folder              ; _RepertoireLocal(), none when absent
/// TEMP=temporary folder                   ; _GetTemp(), the system one when absent
/// PORT_HTTP=port of the local HTTP server ; 0 picks a free port
/// HTTP_ROOT_URL=root URL of the HTTP server, default http://127.0.0.1:PORT_HTTP
/// DEV=1 on a development machine, TEST_COMPTA=1 to test the accounting
/// DATE2EURO=first Coala date in euros, LOCK_RECORDER=1 to record the locks
/// [SQL]
/// SERVER, DATABASE, USER, PASSWORD
/// [SERVICES]
/// CLIENT_MANAGEMENT_UI_URL, SAGE_DOT_COM_URL
/// [COOL]
/// CLE=key recorded by _CoolCle_
/// </code>
/// </summary>
public class ConfigurerCoala
{
	public const string SectionConfiguration = "CONFIGURATION";
	public const string SectionSql = "SQL";
	public const string SectionServices = "SERVICES";
	public const string SectionCool = "COOL";

	/// <summary>
	/// The class side of ConfigurerCoala, where the settings are read.
	/// </summary>
	public static class configurerCoalaClass
	{
		private static int coolId;
		private static string coolClef;
		private static bool regenerateToken;

		private static string Read(string section, string key)
		{
			string value = CoalaIniHelper.ReadKeySection(key, section);
			return string.IsNullOrEmpty(value) ? null : value;
		}

		private static int ReadInt(string section, string key)
		{
			int value;
			return int.TryParse(Read(section, key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
		}

		/// <summary>
		/// The site folder; an empty string when coala.ini names none.
		/// </summary>
		public static string _RepertoireSite()
		{
			return Read(SectionConfiguration, "SITE") ?? string.Empty;
		}

		public static string _RepertoireSiteLocal()
		{
			return Read(SectionConfiguration, "SITE_LOCAL");
		}

		public static string _RepertoireLocal()
		{
			return Read(SectionConfiguration, "LOCAL");
		}

		/// <summary>
		/// Folder of the users' own files, under the site.
		/// </summary>
		public static string _RepertoireUtilisateurs
		{
			get { return Path.Combine(_RepertoireSite(), "local", "utilisateurs"); }
		}

		public static string _GetTemp()
		{
			return Read(SectionConfiguration, "TEMP") ?? Path.GetTempPath();
		}

		public static bool _EnDev()
		{
			return ReadInt(SectionConfiguration, "DEV") == 1;
		}

		public static bool _TestCompta()
		{
			return ReadInt(SectionConfiguration, "TEST_COMPTA") == 1;
		}

		public static int _GetDate2Euro()
		{
			return ReadInt(SectionConfiguration, "DATE2EURO");
		}

		public static int ActivateLockRecorder
		{
			get { return ReadInt(SectionConfiguration, "LOCK_RECORDER"); }
		}

		/// <summary>
		/// Port of the local HTTP server; 0 lets the system pick one.
		/// </summary>
		public static int _PortHttp()
		{
			return ReadInt(SectionConfiguration, "PORT_HTTP");
		}

		/// <summary>
		/// Root URL of the local HTTP server, without a trailing slash.
		/// </summary>
		public static string GetHttpServerRootUrl()
		{
			return (Read(SectionConfiguration, "HTTP_ROOT_URL") ?? "http://127.0.0.1:" + _PortHttp().ToString(CultureInfo.InvariantCulture)).TrimEnd('/');
		}

		public static string SqlServerName
		{
			get { return Read(SectionSql, "SERVER"); }
		}

		public static string SqlDataBaseName
		{
			get { return Read(SectionSql, "DATABASE"); }
		}

		public static SqlServerConfiguration SqlServerConfig
		{
			get { return new SqlServerConfiguration(SqlServerName, SqlDataBaseName, Read(SectionSql, "USER"), Read(SectionSql, "PASSWORD")); }
		}

		public static ServicesConfiguration ServicesConfig
		{
			get { return new ServicesConfiguration(Read(SectionServices, "CLIENT_MANAGEMENT_UI_URL"), Read(SectionServices, "SAGE_DOT_COM_URL")); }
		}

		public static int CoolId
		{
			get { return coolId; }
		}

		public static string CoolClef
		{
			get { return coolClef; }
		}

		public static bool RegenerateToken
		{
			get { return regenerateToken; }
		}

		public static void SetCoolId(int value)
		{
			coolId = value;
		}

		public static void SetCoolClef(string value)
		{
			coolClef = value;
		}

		public static void SetRegenerateToken(bool value)
		{
			regenerateToken = value;
		}

		/// <summary>
		/// Records the key in coala.ini when asked to; returns whether the key is recorded.
		/// </summary>
		public static bool _CoolCle_(string cle, bool enregistrer)
		{
			if (enregistrer)
				CoalaIniHelper.WriteKeySection("CLE", SectionCool, cle);
			return Read(SectionCool, "CLE") == cle;
		}
	}

	/// <summary>
	/// The SQL Server settings of coala.ini.
	/// </summary>
	public class SqlServerConfiguration
	{
		public SqlServerConfiguration(string server, string database, string userId, string password)
		{
			Server = server;
			Database = database;
			UserId = userId;
			Password = new System.Net.NetworkCredential(string.Empty, password ?? string.Empty).SecurePassword;
			Password.MakeReadOnly();
		}

		public string Server { get; private set; }
		public string Database { get; private set; }
		public string UserId { get; private set; }
		public System.Security.SecureString Password { get; private set; }

		public string ConnectionStringWithoutPassword
		{
			get
			{
				string result = "Data Source=" + Server + ";Initial Catalog=" + Database;
				return string.IsNullOrEmpty(UserId) ? result + ";Integrated Security=True" : result + ";User ID=" + UserId;
			}
		}
	}

	/// <summary>
	/// The web service addresses of coala.ini.
	/// </summary>
	public class ServicesConfiguration
	{
		public ServicesConfiguration(string clientManagementUiUrl, string sageDotComUrl)
		{
			ClientManagementUiUrl = clientManagementUiUrl;
			SageDotComUrl = sageDotComUrl;
		}

		public string ClientManagementUiUrl { get; private set; }
		public string SageDotComUrl { get; private set; }
	}
}
