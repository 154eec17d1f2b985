/*
 * Groups lists of nature items by list type and looks items up by group number.
 * FillRubriquesNature creates one list per child element whose name matches a
 * TypeListeRubriqueNature value, then lets that list fill itself from the element. The Find
 * methods read those lists back using the enum's name as the key.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
	#region Classes communes entre fichiers

	[Serializable]
	public class ListesSxxRubriqueNature : Dictionary<string, ListeSxxRubriqueNature>
	{
		public ListesSxxRubriqueNature()
			: base() { }

		public SxxRubriqueNature FindRubriqueNatureByNumeroGroupe(string numeroGroupe)
		{
			// Enum.GetValues yields Activite, Inactivite, Honoraire in declaration order. A group
			// number present in several lists therefore resolves to the Activite entry first. A
			// list that was never created is skipped, and null means no list holds the number.
			foreach (TypeListeRubriqueNature typeListe in Enum.GetValues(typeof(TypeListeRubriqueNature)))
			{
				SxxRubriqueNature rubriqueNature = FindRubriqueNatureByNumeroGroupe(typeListe, numeroGroupe);
				if (rubriqueNature != null)
					return rubriqueNature;
			}
			return null;
		}

		public SxxRubriqueNature FindRubriqueNatureByNumeroGroupe(TypeListeRubriqueNature typeListe, string numeroGroupe)
		{
			ListeSxxRubriqueNature liste = FindListeRubriqueNature(typeListe);
			if (liste == null)
				return null;
			return liste.FindRubriqueNatureByNumeroGroupe(numeroGroupe);
		}

		public ListeSxxRubriqueNature FindListeRubriqueNature(TypeListeRubriqueNature typeListe)
		{
			// Keys are the enum names as text, the same strings FillRubriquesNature takes from
			// element names, so lookups succeed only for lists whose element name matched the enum
			// name exactly.
			string strTypeListe = typeListe.ToString();
			return _FindListeRubriqueNature(strTypeListe);
		}

		private ListeSxxRubriqueNature _FindListeRubriqueNature(string typeListe)
		{
			ListeSxxRubriqueNature listeSxxRubriqueNature;
			if (TryGetValue(typeListe, out listeSxxRubriqueNature))
				return listeSxxRubriqueNature;
			return null;
		}

		private TypeListeRubriqueNature? _ConvertStringToTypeListe(string typeListe)
		{
			try
			{
				// Enum.Parse is case-sensitive here, and any name that does not match throws; the
				// catch turns that into null, so FillRubriquesNature ignores the element.
				return (TypeListeRubriqueNature)Enum.Parse(typeof(TypeListeRubriqueNature), typeListe);
			}
			catch (Exception)
			{
				return null;
			}
		}

		internal void FillRubriquesNature(XmlElement elementParent)
		{
			foreach (XmlNode node in elementParent)
				if (node.NodeType == XmlNodeType.Element)
				{
					XmlElement element = (XmlElement)node;
					TypeListeRubriqueNature? typeListe = _ConvertStringToTypeListe(element.Name);
					if (typeListe.HasValue)
					{
						// A second element with the same name reuses the list already stored under
						// that name and fills it again, instead of replacing it with a new list.
						ListeSxxRubriqueNature listeRubriqueNature = _FindListeRubriqueNature(element.Name);
						if (listeRubriqueNature == null)
						{
							// On crée la liste.
			        listeRubriqueNature = new ListeSxxRubriqueNature(typeListe.Value);
							Add(element.Name, listeRubriqueNature);
						}
						// On la remplit.
						if (listeRubriqueNature != null)
							listeRubriqueNature.FillRubriquesNature(element);
		      }
				}
		}
	}

	public enum TypeListeRubriqueNature
	{
    Activite,
    Inactivite,
    Honoraire
	}

	#endregion
}
