/*
 * Loads named lookup tables from an XML file in the application's Resources/DTSMSA folder as soon
 * as an instance is built, and lets callers fetch one by name. ChargeXml clears ListeTables, opens
 * the file and walks the root's child elements. Each element with a non-empty name becomes a
 * DTSMSATable. Elements under that table's Valeurs children that have a non-empty code become its
 * lines.
 */
using System;
using System.IO;
using System.Xml;


namespace AlteTra.Model.DeclarationMSA
{
	[Serializable]
	public class TablesProtocoleMSA
	{
		internal ListeDTSMSATables ListeTables = new ListeDTSMSATables();

		/// <summary>
		/// NomTablesXml is virtual and is read here, so an override runs before any derived
		/// constructor body.
		/// </summary>
		public TablesProtocoleMSA()
		{
			ChargeXml();
		}

		/// <summary>
		/// Uses case-sensitive equality and returns the first match. It returns null when the name
		/// is absent or the file never loaded.
		/// </summary>
		public DTSMSATable GetTable(string nomTable)
		{
			DTSMSATable aRetourner = null;
			foreach (DTSMSATable table in ListeTables)
			{
				if (table.Nom == nomTable)
				{
					aRetourner = table;
					break;
				}
			}
			return aRetourner;
		}

		protected static string RacineResourcesXml
		{
			// The trailing separator lets file names be appended directly.
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "DTSMSA") + Path.DirectorySeparatorChar; }
		}



		/// <summary>
		/// Retourne le nom du fichier xml générant les tables de noms du protocole
		/// </summary>
		protected virtual string NomTablesXml
		{
			get { return RacineResourcesXml + "DTSMSA_Protocole4T2013_Listes.xml"; }
		}



		private DTSMSATable AddTable(XmlElement element)
		{
			DTSMSATable aRetourner = null;
			if (!String.IsNullOrEmpty(DTSMSATable.GetNomFromXml(element)))
			{
				aRetourner = new DTSMSATable(element);
				ListeTables.Add(aRetourner);
			}
			return aRetourner;
		}

		private void GetLignesTable(XmlElement elementParent, DTSMSATable table)
		{
			foreach (XmlNode node in elementParent)
			{
				if (node.NodeType == XmlNodeType.Element)
				{
					var element = (XmlElement)node;
					if (!String.IsNullOrEmpty(DTSMSALigneTable.GetCodeFromXml(element)))
					{
						table.Valeurs.Add(new DTSMSALigneTable(element));
					}
				}
			}
		}

		private void GetTables(XmlElement elementParent)
		{
			foreach (XmlNode node in elementParent)
			{
				if (node.NodeType == XmlNodeType.Element)
				{
					var element = (XmlElement)node;
					var table = AddTable(element);
					if (table != null)
					{
						foreach (XmlNode node2 in element)
						{
							if (node2.NodeType == XmlNodeType.Element)
							{
								var element2 = (XmlElement)node2;
								// Only children named exactly "Valeurs" are read; several of them
								// all append to one table.
								if (element2.Name == "Valeurs")
								{
									GetLignesTable(element2, table);
								}
							}
						}
					}
				}
			}
		}

		private XmlDocument GetXmlDocumentFichier(string nom)
		{
			// A missing file yields null, and ChargeXml then leaves ListeTables empty.
			if (!File.Exists(nom)) return null;

			XmlDocument doc = new XmlDocument();
			try
			{
				doc.Load(nom);
			}
			catch
			{
			}
			return doc;
		}

		private void ChargeXml()
		{
			// Clearing first keeps a repeated load from duplicating tables.
			ListeTables.Clear();

			XmlDocument doc = GetXmlDocumentFichier(NomTablesXml);
			if (doc != null && doc.DocumentElement != null)
			{
				GetTables(doc.DocumentElement);
			}
		}
	}
}
