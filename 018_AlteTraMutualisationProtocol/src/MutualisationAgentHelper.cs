using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using AlteTra.MutualisationProtocol;

namespace AlteTra.MutualisationAgent
{
	/// <summary>
	/// The arguments with which the COM component starts the desktop program: GetArgs writes them
	/// and the program reads them back with the Get...FromArgs methods. Each argument is
	/// "KEY:value", the value escaped as in a URI so that no argument holds a space, a quote or a
	/// backslash; the first one is "COM:" and the id of the company file.
	/// The options are tags "LABEL=value" (or "LABEL") separated by ';'.
	/// </summary>
	public static class MutualisationAgentHelper
	{
		/// <summary>
		/// The desktop program, beside the COM component.
		/// </summary>
		public const string NomApplication = "AlteTra.Desktop.exe";

		private const string _cleCOM = "COM";
		private const string _cleMarque = "MARQUE";
		private const string _cleTypeDeclaration = "TYPE";
		private const string _cleOptions = "OPTIONS";
		private const string _cleIP = "IP";
		private const string _cleServeur = "SERVEUR";

		/// <summary>
		/// URI of the program's agent on its remoting channel.
		/// </summary>
		public static string GetUri()
		{
			return "DeclarationsSocialesAgent";
		}

		/// <summary>
		/// The type is written as its number, which TypeDeclaration and TypeDeclaration_V2 share.
		/// The IP and the name of the server come from the UNC path of the company file (else of
		/// the payroll application); both are empty for local paths.
		/// </summary>
		public static string GetArgs(Guid idSynchro, string cheminUNCPaie, string cheminUNCDossier, string marque, string options, TypeDeclaration typeDeclaration)
		{
			return string.Join(" ", new[]
			{
				_arg(_cleCOM, idSynchro.ToString()),
				_arg(_cleMarque, marque),
				_arg(_cleTypeDeclaration, ((int)typeDeclaration).ToString()),
				_arg(_cleOptions, options),
				_arg(_cleIP, _getIPFromUrl(cheminUNCPaie, cheminUNCDossier, options)),
				_arg(_cleServeur, _getHote(cheminUNCDossier) ?? _getHote(cheminUNCPaie))
			});
		}

		/// <summary>
		/// IPv4 address of the server of the UNC path of the company file (else of the payroll
		/// application); empty when both paths are local or the name is not found.
		/// </summary>
		public static string _getIPFromUrl(string cheminUNCPaie, string cheminUNCDossier, string options)
		{
			string hote = _getHote(cheminUNCDossier) ?? _getHote(cheminUNCPaie);
			if (hote == null)
				return "";
			try
			{
				IPAddress ip = Dns.GetHostAddresses(hote).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
				return ip == null ? "" : ip.ToString();
			}
			catch (SocketException)
			{
				return "";
			}
		}

		public static string GetIPServeur(string[] args)
		{
			return _getValue(args, _cleIP) ?? "";
		}

		public static string GetNomServeur(string[] args)
		{
			return _getValue(args, _cleServeur) ?? "";
		}

		/// <summary>
		/// Null when the arguments hold no company file id.
		/// </summary>
		public static Guid? GetIdDossierFromArgs(string[] args)
		{
			Guid id;
			return Guid.TryParse(_getValue(args, _cleCOM), out id) ? id : null;
		}

		public static string GetMarqueFromArgs(string[] args)
		{
			return _getValue(args, _cleMarque);
		}

		public static TypeDeclaration_V2 GetTypeDeclarationFromArgs(string[] args)
		{
			return (TypeDeclaration_V2)int.Parse(_getValue(args, _cleTypeDeclaration));
		}

		/// <summary>
		/// The PRODUIT tag of the options.
		/// </summary>
		public static string GetProduitFromArgs(string[] args)
		{
			return _getTag(_getValue(args, _cleOptions), "PRODUIT");
		}

		/// <summary>
		/// The VERSION tag of the options.
		/// </summary>
		public static string GetVersionFromArgs(string[] args)
		{
			return _getTag(_getValue(args, _cleOptions), "VERSION");
		}

		/// <summary>
		/// True when the options hold the ORCHESTRAPERUSER tag: the central store is kept per user.
		/// </summary>
		public static bool GetOrchestraPerUserFromArgs(string[] args)
		{
			return _getTag(_getValue(args, _cleOptions), "ORCHESTRAPERUSER") != null;
		}

		public static string[] GetTagsFromOptions(string options)
		{
			return (options ?? "").Split(';');
		}

		/// <summary>
		/// "LABEL=value" gives LABEL and value; a tag without '=' gives a null value.
		/// </summary>
		public static void GetInfosFromTag(string tag, out string label, out string value)
		{
			int egal = tag.IndexOf('=');
			label = (egal < 0 ? tag : tag.Substring(0, egal)).Trim();
			value = egal < 0 ? null : tag.Substring(egal + 1).Trim();
		}

		/// <summary>
		/// The value of the tag (empty when it has none), null when the options lack it.
		/// </summary>
		private static string _getTag(string options, string label)
		{
			foreach (string tag in GetTagsFromOptions(options))
			{
				GetInfosFromTag(tag, out string tagLabel, out string value);
				if (tagLabel == label)
					return value ?? "";
			}
			return null;
		}

		private static string _arg(string cle, string valeur)
		{
			return cle + ":" + Uri.EscapeDataString(valeur ?? "");
		}

		private static string _getValue(string[] args, string cle)
		{
			foreach (string arg in args)
				if (arg.StartsWith(cle + ":"))
					return Uri.UnescapeDataString(arg.Substring(cle.Length + 1));
			return null;
		}

		/// <summary>
		/// Server of a UNC path (\\server\share\...), null for a local path.
		/// </summary>
		private static string _getHote(string chemin)
		{
			if (chemin == null || !chemin.StartsWith(@"\\"))
				return null;
			return chemin.Substring(2).Split('\\')[0];
		}
	}
}
