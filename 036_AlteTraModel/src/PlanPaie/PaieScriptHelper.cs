using System;
using System.IO;
using System.Xml;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using AlteTra.Model.Bulletins;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Main;
#region User Code Start (DO NOT DELETE)
#endregion User Code End

namespace AlteTra.Model.PlanPaie
{
	/// <summary>
	/// Cette classe permet d'éviter la duplication le code powergate/sunr
	/// et également permet l'encapsulation d'un switch code convention.
	/// Fonctionnement du switch du code convention en powergate :
	/// SwitchCodeConvention[<SWITCH>
	/// <Key_CC000></Key_CC000>
	/// <Key_CC018></Key_CC018>
	/// <Key_Defaut></Key_Defaut>
	/// </SWITCH>]
	/// </summary>
	public static class PaieScriptHelper
	{
		/// <summary>
		/// Prefix a script must start with to be treated as a code-convention switch.
		/// </summary>
		public const string SwitchCodeConvention = "SwitchCodeConvention";
		/// <summary>
		/// format la clé de retour du switch en convention en non valide pour la sauvegarde du texte en xml
		/// </summary>
		/// <param name="key"></param>
		/// <returns>"Key_" + key</returns>
		private static string _formatKeyForXml(string key)
		{
			// The key is prefixed so a code starting with a digit becomes a valid XML element
			// name, e.g. "018" gives "Key_018".
			return "Key_" + key;
		}

		/// <summary>
		/// format le contenu powergate avec des crochets en Xml avec des chevrons [ <-> <
		/// </summary>
		/// <param name="texte"></param>
		/// <returns>le texte formatté avec des chevrons</returns>
		private static string _formatCrochetsToXml(string texte)
		{
			// Every bracket is converted; brackets of key values are written as character
			// references, so only markup is bracketed.
			string chaine = texte.Replace('[', '<');
			chaine = chaine.Replace(']', '>');
			return chaine;
		}

		/// <summary>
		/// format le contenu Xml qui a un chevrons à sa forme initiale en powergate <-> [
		/// </summary>
		/// <param name="texte"></param>
		/// <returns>le texte formatté avec des crochets</returns>
		private static string _formatXmlToCrochets(string texte)
		{
			string chaine = texte.Replace("[", "&#91;").Replace("]", "&#93;").Replace('<', '[');
			chaine = chaine.Replace('>', ']');
			return chaine;
		}
		/// <summary>
		/// Choisi le retour suivant la clé passée en paramètre, à partir du contenu xml passé en paramètre
		/// </summary>
		/// <param name="key"></param>
		/// <param name="texteXml"></param>
		/// <returns>le texte de la clé</returns>
		static private string _switch(string key, string texteXml)
		{
			// Returns the text of the first element whose name matches the key. Returns null when
			// no element matches.
			using(StringReader sr = new StringReader(texteXml))
			{
				using (XmlTextReader reader = new XmlTextReader(sr))
				{
                    // DTDs are refused while parsing the script text.
                    reader.DtdProcessing = DtdProcessing.Prohibit;
                    while (reader.Read())
					{
						if (reader.IsStartElement() && (reader.Name == _formatKeyForXml(key)))
						{
							return reader.ReadString();
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Retourne la convention suivant le profil du bulletin soit
		/// un Profil
		/// un ProfilEtablissement
		/// un ProfilSalariePoste
		/// </summary>
		/// <param name="profil"></param>
		/// <returns></returns>
		private static IConventionCollective _getConventionFromProfil(IProfil profil)
		{
			// Checks run in order, and the first interface the profile implements decides which
			// parameters are used.
			if(profil as ISocieteProfil != null)
			{
				IParametres parametres = ((ISocieteProfil)profil).Societe.SocieteParametres;
				return parametres.ConventionCollectivePrincipale;
			}
			if(profil as IEtablissementProfil != null)
			{
				IParametres parametres = ((IEtablissementProfil)profil).Etablissement.EtablissementParametres;
				return parametres.ConventionCollectivePrincipale;
			}
			if(profil as ISalariePosteProfil != null)
			{
				IParametres parametres = ((ISalariePosteProfil)profil).SalariePoste.SalariePosteParametres;
				return parametres.ConventionCollectivePrincipale;
			}
			if(profil as IBulletinProfil != null)
			{
				// A payslip profile takes the convention from its employee post.
				IParametres parametres = ((IBulletinProfil)profil).Bulletin.SalariePoste.SalariePosteParametres;
				return parametres.ConventionCollectivePrincipale;
			}
			return null;
		}
		/// <summary>
		/// Choisi le contenu Xml suivant la convention du bulletin sauf si le code passé en paramètre n'est pas null
		/// </summary>
		/// <param name="texteXml"></param>
		/// <param name="profil"></param>
		/// <param name="param"></param>
		/// <param name="key"></param>
		/// <returns></returns>
		static private string _switchCodeConvention(string texteXml, IProfil profil, string param, string key)
		{
			// Returns null only when both the profile and the param are null. With a null profile
			// and a non-null param, a non-empty key is still needed to avoid reaching the lookup
			// with a null profile.
			if(profil == null && param == null)
			{
				return null;
			}
			// A non-empty key takes precedence over the convention of the profile.
			string code = key;
			if (String.IsNullOrEmpty(code))
			{
				IConventionCollective convention = _getConventionFromProfil(profil);
				if (convention != null)
				{
					code = convention.Code;	
				}
			}
			if (String.IsNullOrEmpty(code))
			{
				return null;
			}
			return _switch(code, texteXml);
		}

		/// <summary>
		/// Supprime le nom de fonction switch et les parenthèses pour récupérer le xml
		/// </summary>
		/// <param name="script"></param>
		/// <param name="function"></param>
		/// <returns></returns>
		private static string _getTexteXml(string script, string function)
		{
			// Removes the function name and the opening parenthesis, and drops the last character
			// on the assumption that it is the closing parenthesis. For "SwitchCodeConvention[x]",
			// of 23 characters, this keeps 23 - 20 - 2 = 1 character from index 21, which is "x".
			// A script shorter than the name plus 2 throws.
			string contenuXml = script.Substring(function.Length + 1, script.Length - function.Length - 2);
			return _formatCrochetsToXml(contenuXml);
		}

		/// <summary>
		/// regarde si le script commence avec un switch convention
		/// </summary>
		/// <param name="script"></param>
		/// <returns></returns>
		public static bool IsSwitchScript(string script)
		{
			// Throws on a null script.
			if(script.StartsWith(SwitchCodeConvention))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Filtre le script suivant la convention collective trouvée dans le profil du bulletin, sauf si le code est passé en paramètre
		/// </summary>
		/// <param name="script"></param>
		/// <param name="profil"></param>
		/// <param name="param"></param>
		/// <param name="key"></param>
		/// <returns></returns>
		public static string FiltreScript(string script, IProfil profil, string param, string key)
		{
			// The switch is only resolved during payslip calculation or when a param is supplied.
			// Otherwise the raw script is returned unchanged.
			if (!String.IsNullOrEmpty(script) && (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.EnCalculBulletin || !string.IsNullOrEmpty(param)))
			{
				if(script.StartsWith(SwitchCodeConvention))
				{
					// Returns null when no code is found or when no key matches, instead of
					// returning the script.
					return _switchCodeConvention(_getTexteXml(script, SwitchCodeConvention), profil, param, key);
				}
			}
			return script;
		}

		/// <summary>
		/// Réecrit le Xml du switch code convention si il existe en mettant ou sinon en créant le code paramètre
		/// en prenant en compte la clé spécifiée du script donnée.
		/// S'il n'y a pas de clé spécifiée ou de script valide donné ou pas de paramètre fournit, la valeur est retournée.
		/// </summary>
		/// <param name="script"></param>
		/// <param name="param"></param>
		/// <param name="key"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public static string EcritSwitch(string script, string param, string key, string value)
		{
			// Without a key or a param there is no switch to write, so the value alone is
			// returned.
			if(string.IsNullOrEmpty(key) || string.IsNullOrEmpty(param))
			{
				return value;
			}
			string contenuXml = null;
			// A script without the prefix is discarded, and a new switch holding only the key is
			// built.
			if(script != null && script.StartsWith(SwitchCodeConvention))
			{
				contenuXml = _getTexteXml(script, SwitchCodeConvention);
			}
			// présence de la clé recherchée dans le xml
			bool hasKeyInXml = false;
			using(StringWriter sw = new StringWriter())
			{
				using(XmlTextWriter writer = new XmlTextWriter(sw))
				{
					writer.WriteStartElement("SWITCH");
					if(!string.IsNullOrEmpty(contenuXml))
					{
						using(StringReader sr = new StringReader(contenuXml))
						{
							XmlTextReader reader = new XmlTextReader(sr);
                            reader.DtdProcessing = DtdProcessing.Prohibit;
                            XmlDocument doc = new XmlDocument();
							doc.Load(reader);
							XmlNode root = doc.DocumentElement;
							// Only child elements are copied, with their inner text, so comments
							// and attributes are lost when the switch is rewritten.
							foreach(XmlNode xnode in root.ChildNodes)
							{
								if(xnode.NodeType == XmlNodeType.Element)
								{
									if(xnode.Name == _formatKeyForXml(key))
									{
										// cle trouvée donc on la modifie
										writer.WriteElementString(_formatKeyForXml(key), value);
										hasKeyInXml = true;
									}
									else
									{
										writer.WriteElementString(xnode.Name, xnode.InnerText);		
									}
								}
							}
						}
					}
					// When the key is missing it is appended after the existing keys, so its
					// position follows the order of insertion.
					if(!hasKeyInXml)
					{
						// clé non trouvée donc on l'ajoute
						writer.WriteElementString(_formatKeyForXml(key), value);
					}
					writer.WriteEndElement();
					// The param is used as the function name, and the XML is turned back into
					// bracket form, for example
					// "SwitchCodeConvention([SWITCH][Key_X]v[/Key_X][/SWITCH])".
					return param + "(" + _formatXmlToCrochets(sw.ToString()) + ")";
				}
			}
		}
	}
}
