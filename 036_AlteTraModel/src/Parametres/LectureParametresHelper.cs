using System;
using System.IO;
using System.Reflection;
using System.Xml;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Parametres
{
	public static class LectureParametresHelper
	{
		/// <summary>Retourne le chemin sur les resources XML du projet</summary>
		private static string CheminResourcesXml()
		{
			// CodeBase gives a file URI of the assembly's original location, which is unescaped
			// back to a local path so that spaces and similar characters resolve.
			string uriFichierXml = Assembly.GetExecutingAssembly().CodeBase;
			UriBuilder uriFichier = new UriBuilder(uriFichierXml);
			string nomFichierXml = Uri.UnescapeDataString(uriFichier.Path);
			string nomRepertoireXml = Path.GetDirectoryName(nomFichierXml);
			// XML files are expected in a "Parametres" folder beside the assembly, with a trailing
			// separator (the system's) so the file name can be appended directly.
			return Path.Combine(nomRepertoireXml, "Parametres") + Path.DirectorySeparatorChar;
		}

		/// <summary>Ajoute la propriété d'un element XML à l'objet parent en fonction du nom de la propriété et d'une conversion du type</summary>
		private static void AddPropriete(XmlElement element, object objetParent)
		{
			string nomPropriete = element.Name;
			string value = element.InnerText;
			// Empty elements are skipped, so the property keeps its prior value instead of being
			// reset.
			if (string.IsNullOrEmpty(value))
			{
				return;
			}

			// Element names must match public property names exactly; unmatched elements are
			// ignored without error.
			var nomPropriete2 = objetParent.GetType()
				.GetProperty(nomPropriete);
			if (nomPropriete2 != null)
			{
				object proprieteValeur = null;
				if (typeof(bool).IsAssignableFrom(nomPropriete2.PropertyType))
				{
					// Convert throws on text that does not parse, so one bad value stops the whole
					// load.
					proprieteValeur = Convert.ToBoolean(value);
				}
				else if (typeof(int).IsAssignableFrom(nomPropriete2.PropertyType))
				{
					proprieteValeur = Convert.ToInt32(value);
				}
				else if (typeof(decimal).IsAssignableFrom(nomPropriete2.PropertyType))
				{
					proprieteValeur = Convert.ToDecimal(value);
				}
				else if (UbiType.IsEnum(nomPropriete2.PropertyType))
				{
					// Enum values are parsed through the kernel domain for that enum type rather
					// than Enum.Parse.
					proprieteValeur = UbiCSharpEnum.Domain.MakeDomain(nomPropriete2.PropertyType)
						.ParseValue(value);
				}
				else
				{
					proprieteValeur = value;
				}

				nomPropriete2.SetValue(objetParent, proprieteValeur, null);
			}
		}

		/// <summary>Parcours tous les noeuds de l'element et lit
		///	- soit la valeur des propriétés sur l'objet parent sauf si celui ci est nul
		///	- soit la valeur de la propriété sur l'objet de la liste objetsacharger dont le nom est identique
		///</summary>
		private static void LectureNoeuds(XmlElement elementParent, object objetParent, object[] objetsACharger)
		{
			foreach (XmlNode node in elementParent)
			{
				if (node.NodeType == XmlNodeType.Element)
				{
					XmlElement element = (XmlElement)node;
					// At the root level the element names are class names; inside a class element
					// they are property names, so nesting goes only one level deep.
					if (objetParent != null)
					{
						AddPropriete(element, objetParent);
					}
					else
					{
						// A l'aide du nom des éléments qui sont les noms des classes
						// on va lire tous les noeuds de ces classes
						string nomElement = element.Name;
						if (!string.IsNullOrEmpty(nomElement))
						{
							object objetpourlecturedexmlouNull = null;
							foreach (object objetpourlecturedexml in objetsACharger)
							{
								// Only the short type name is compared, and the first object in
								// the list with that name wins.
								if (objetpourlecturedexml.GetType().Name == nomElement)
								{
									objetpourlecturedexmlouNull = objetpourlecturedexml;
									break;
								}
							}

							if (objetpourlecturedexmlouNull != null)
							{
								LectureNoeuds(element, objetpourlecturedexmlouNull, objetsACharger);
							}
						}
					}
				}
			}
		}

		/// <summary>Méthode de chargements des paramètres de Xml vers une classe </summary>
		/// <param name="objetsACharger">Objets de type classe sur lequels les propriétés doivent être lues</param>
		/// <param name="nameXML">Nom du fichier XML</param>
		public static void LoadResources(object[] objetsACharger, string nameXML)
		{
			XmlDocument documentXml = new XmlDocument();
			// A null resolver stops the document from fetching external DTDs or entities while
			// loading.
			documentXml.XmlResolver = null;
			documentXml.Load(CheminResourcesXml() + nameXML);
			XmlElement elementParent = documentXml.DocumentElement;
			LectureNoeuds(elementParent, null, objetsACharger);
		}
	}
}
