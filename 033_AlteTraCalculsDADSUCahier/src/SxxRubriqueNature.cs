using System;
using System.Collections.Generic;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    #region SxxRubriqueNature
    /// <summary>
    /// Rubrique nature
    /// </summary>
    [Serializable]
    public class SxxRubriqueNature
    {
        /// <summary>
        /// Dictionnaire des libellés sur les valeurs de rubriques
        /// </summary>
        public Dictionary<string, string> LibellesRubriqueValeur { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Liste des numéro des rubriques valeurs
        /// </summary>
        public List<string> NumerosRubriqueValeur { get; } = new List<string>();

        /// <summary>
        /// Liste des rubriques valeur non significatives pour l'affichage
        /// </summary>
        public List<string> RubriquesValeursNonSignificatives { get; } = new List<string>();

        private SxxRubriqueNature()
        {
        }

        /// <summary>
        /// Numéro du groupe des valeurs
        /// </summary>
        public string NumeroGroupe { get; }
        private static string _getNumeroGroupeFromXml(XmlElement element)
        {
            return element.GetAttribute("NumeroGroupe");
        }

        /// <summary>
        /// Numéro de la rubrique nature
        /// </summary>
        public string NumeroRubriqueNature { get; }
        private static string _getNumeroRubriqueNatureFromXml(XmlElement element)
        {
            return element.GetAttribute("NumeroRubriqueNature");
        }

        /// <summary>
        /// Numéro de la rubrique unité
        /// </summary>
        public string NumeroRubriqueUnite { get; }
        private static string _getNumeroRubriqueUniteFromXml(XmlElement element)
        {
            return element.GetAttribute("NumeroRubriqueUnite");
        }

      
		/// <summary>
		/// Only children named NumeroRubriqueValeur are kept. A number listed twice with a
		/// LibelleTableau makes Dictionary.Add throw.
		/// </summary>
		private void _fillNumerosRubriqueValeurFromXml(XmlElement element)
		{
		    foreach (XmlNode node in element)
		    {
		        if (node.NodeType == XmlNodeType.Element)
		        {
		            if (node.Name == "NumeroRubriqueValeur")
		            {
		                string number = node.InnerText;
		                NumerosRubriqueValeur.Add(number);

		                string libelleTableau = ((XmlElement)node).GetAttribute("LibelleTableau");
		                if (!String.IsNullOrEmpty(libelleTableau))
		                {
		                    LibellesRubriqueValeur.Add(number, libelleTableau);
		                }

		                string nonSignificative = ((XmlElement)node).GetAttribute("NonSignificative");
		                // Compared case-insensitively, so "true" or "True" both mark the value as
		                // not significant.
		                if (!String.IsNullOrEmpty(nonSignificative) && (nonSignificative.ToUpperInvariant() == "TRUE"))
		                {
		                    RubriquesValeursNonSignificatives.Add(number);
		                }
		            }
		        }
		    }

		}
		
		/// <summary>
		/// With a null element every number stays null and the lists stay empty.
		/// </summary>
		internal SxxRubriqueNature(XmlElement element)
        {
            if (element != null)
            {
                NumeroGroupe = _getNumeroGroupeFromXml(element);
                NumeroRubriqueNature = _getNumeroRubriqueNatureFromXml(element);
                NumeroRubriqueUnite = _getNumeroRubriqueUniteFromXml(element);
				_fillNumerosRubriqueValeurFromXml(element);
            }
        }

        /// <summary>
        /// Indique si le numéro de rubrique fait partie du groupe de la rubrique nature ou non
        /// </summary>
        /// <param name="numeroRubrique">Numero de rubrique</param>
        /// <returns>true si le numéro fait partie</returns>
        public bool NumeroRubriqueEstPresent(string numeroRubrique)
        {
            // The group, nature and unit numbers count as members as well as the value numbers.
            if ((numeroRubrique == NumeroGroupe) || (numeroRubrique == NumeroRubriqueNature) || (numeroRubrique == NumeroRubriqueUnite))
                return true;

            if (NumerosRubriqueValeur.Find(
                delegate (string numero) { return numero == numeroRubrique; }) != null)
            {
                return true;
            }

            return false;
        }

        #endregion
    }

    #region ListeSxxRubriqueNature
    /// <summary>
    /// Liste d'objets SxxRubriqueNature
    /// </summary>
    [Serializable]
    public class ListeSxxRubriqueNature : Dictionary<string, SxxRubriqueNature>
    {
        public ListeSxxRubriqueNature() { }
        public ListeSxxRubriqueNature(TypeListeRubriqueNature typeListe) { TypeListe = typeListe; }
        public TypeListeRubriqueNature? TypeListe { get; }

        private void _addRubriqueNature(XmlElement element)
        {
            var motif = new SxxRubriqueNature(element);
            // Keyed by NumeroGroupe: a second entry with the same group throws, and an element
            // without the attribute is keyed by the empty string.
            Add(motif.NumeroGroupe, motif);
        }

        /// <summary>
        /// Recherche un Rubrique par son code
        /// </summary>
        /// <param name="numeroGroupe">Le code à rechercher</param>
        /// <returns>L'élément trouvé. Null si non trouvé</returns>
        public SxxRubriqueNature FindRubriqueNatureByNumeroGroupe(string numeroGroupe)
        {
            SxxRubriqueNature found;
            if (TryGetValue(numeroGroupe, out found))
                return found;
            return null;
        }

        /// <summary>
        /// Entries sit two levels down: each child element of the parent is a container whose own
        /// child elements are the entries.
        /// </summary>
        internal void FillRubriquesNature(XmlElement elementParent)
        {
            foreach (XmlNode node in elementParent)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    foreach (XmlNode subNode in (XmlElement)node)
                    {
                        if (subNode.NodeType == XmlNodeType.Element)
                        {
                            var element = (XmlElement)subNode;
                            _addRubriqueNature(element);
                        }
                    }
                }
            }
        }

        #endregion
    }
}
