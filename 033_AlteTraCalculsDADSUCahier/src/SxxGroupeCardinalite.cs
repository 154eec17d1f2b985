/*
 * Reads a tree of cardinalities from XML and resolves the one that applies to a given message,
 * periodicity and population code. The tree holds the root element's own Cardinalite, then child
 * Message elements, under them Periodicite elements, and under those CodePopulation elements, each
 * keyed by its Code attribute. _findCardinalite walks that tree and keeps the deepest cardinality
 * found. CreateSxxGroupePeriodeCardinalite packs the result for one message and periodicity into
 * an SxxGroupePeriodeCardinalite, adding per-code entries when they differ.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	internal class SxxGroupeCardinalite
	{
		#region _itemWithCardinaliteCodePopulation

  	[Serializable]
		private class _itemCardinalite
		{
  	  #region Proprietes

			private SxxCardinalite _cardinalite;
			/// <summary>
			/// Child nodes keyed by code; stays null rather than empty when the element has no
			/// child of the searched name.
			/// </summary>
			private Dictionary<string, _itemCardinalite> _childItems;

			private _itemCardinalite() { }

			internal SxxCardinalite Cardinalite { get { return _cardinalite; } }
			internal Dictionary<string, _itemCardinalite> ChildsItems { get { return _childItems; } }

  	  #endregion

  	  #region Constructions et Initialisations

			public _itemCardinalite(XmlElement elementParent, params string[] elementsNames)
				: this()
			{
				// Chargement des noms d'éléments XML à rechercher enfant de elementParent.
				string[] childElementsNames = null;
				// elementsNames lists the element names for each level below this one. The first
				// is searched among the children here and the rest is passed down, so (Message,
				// Periodicite, CodePopulation) becomes (Periodicite, CodePopulation) one level
				// down and null at the last level.
				if ((elementsNames != null) && (elementsNames.Length > 1))
				{
					childElementsNames = new string[elementsNames.Length - 1];
					for (int i = 1; i < elementsNames.Length; i++)
						childElementsNames[i - 1] = elementsNames[i];
				}

				// Lecture de la Cardinalite
				string strCardinalite = elementParent.GetAttribute("Cardinalite");
				// A missing attribute gives an empty string, so a node without Cardinalite keeps
				// null and lets a shallower level's value apply.
				if ((strCardinalite != null) && (!string.IsNullOrEmpty(strCardinalite)))
					_cardinalite = new SxxCardinalite(strCardinalite);
				else
					_cardinalite = null;

				// Noeuds enfants.
				_childItems = null;
				foreach (XmlNode node in elementParent)
					if (node.NodeType == XmlNodeType.Element)
					{
						XmlElement element = (XmlElement)node;
						if (element.Name == elementsNames[0])
						{
							if (_childItems == null)
								_childItems = new Dictionary<string, _itemCardinalite>();
							// Code(s)
							string codes = element.GetAttribute("Code");
							// A Code such as 01|02 registers one node per code, each built
							// separately from the same element, so they match in content but are
							// not the same instance. An element without Code is stored under the
							// empty string, which _findCardinalite uses as a fallback. Repeating a
							// code among siblings makes Dictionary.Add throw ArgumentException.
							string[] codesTab = codes.Split(new char[] { '|' });
							foreach (string code in codesTab)
							{
								_childItems.Add(code, new _itemCardinalite(element, childElementsNames));
							}
						}
					}
			}

  	  #endregion
		}

		#endregion

  	#region Proprietes

		private _itemCardinalite _defaultCardinalite;

		private SxxGroupeCardinalite() { }

  	#endregion

  	#region Constructions et Initialisations

		internal SxxGroupeCardinalite(XmlElement elementParent)
			:this()
		{
			_defaultCardinalite = new _itemCardinalite(elementParent, "Message", "Periodicite", "CodePopulation");
		}
		
		#endregion

  	#region Méthodes

		/// <summary>
		/// Per-code cardinalities are kept only when they differ. If every code resolves to the same
		/// instance as the message and periodicity level, that single cardinality is used instead.
		/// </summary>
		internal SxxGroupePeriodeCardinalite CreateSxxGroupePeriodeCardinalite(MessageDADSU_Cahier message, PeriodiciteDADSU_Cahier periodicite, string codesPopulationAutorises)
		{
			SxxGroupePeriodeCardinalite grp =  new SxxGroupePeriodeCardinalite(message, periodicite);

			// Le plus souvent, il n'y a pas homogenéite des codesPopulationAutorises
			// en cardinalité pour les messages.
			if ((codesPopulationAutorises != null) 
				&& (!string.IsNullOrEmpty(codesPopulationAutorises)))
			{
				bool CodePopulationCardinaliteHomogene = true;
				SxxCardinalite cPreviousCardinalite = null;
				Dictionary<string, SxxCardinalite> cCardinaliteCodePopulation = new Dictionary<string, SxxCardinalite>();
				string[] codes = codesPopulationAutorises.Split(new char[] { '|' });
				foreach(string codePopulation in codes)
				{
					SxxCardinalite cardinaliteCodePopulation = _findCardinalite(message, periodicite, codePopulation);
					cCardinaliteCodePopulation.Add(codePopulation, cardinaliteCodePopulation);

					// Comparison is by reference, so codes count as equal only when they resolve
					// to the same object, typically because they all fall back to the
					// periodicity-level node.
					if ((cPreviousCardinalite != null) && (!object.ReferenceEquals(cPreviousCardinalite, cardinaliteCodePopulation)))
						CodePopulationCardinaliteHomogene = false;
					cPreviousCardinalite = cardinaliteCodePopulation;
				}

				// Example: with codes 13|40 and neither having its own node, both return the
				// periodicity-level instance, so no dictionary is stored and the else branch below
				// uses that instance. If only 13 has its own node, the dictionary is kept.
				if ((!CodePopulationCardinaliteHomogene)
					|| (!object.ReferenceEquals(cPreviousCardinalite, _findCardinalite(message, periodicite))))
					grp.CardinaliteCodesPopulationAutorises = cCardinaliteCodePopulation;
			}

			// On calcule une Cardinalite incluant toutes les sous-cardinalités "codePopulation".
			if ((grp.CardinaliteCodesPopulationAutorises != null) 
				&& (grp.CardinaliteCodesPopulationAutorises.Count > 0))
			{
				foreach (KeyValuePair<string, SxxCardinalite> sousCardi in grp.CardinaliteCodesPopulationAutorises)
				{
					// The overall cardinality starts as a new object built from the first per-code
					// entry, and the others are merged into it, so Merge is never called on a tree
					// node.
					if (grp.Cardinalite == null)
						grp.Cardinalite = new SxxCardinalite(sousCardi.Value);
					else
						grp.Cardinalite.Merge(sousCardi.Value);
				}
			}
			else
				grp.Cardinalite = _findCardinalite(message, periodicite);

			return grp;
		}

		private SxxCardinalite _findCardinalite(MessageDADSU_Cahier message, PeriodiciteDADSU_Cahier periodicite)
		{
			return _findCardinalite(message, periodicite, null);
		}

		private SxxCardinalite _findCardinalite(MessageDADSU_Cahier message, PeriodiciteDADSU_Cahier periodicite, string codePopulation)
		{
			if (_defaultCardinalite == null)
				return null;

			string strMessage = SxxBase.MessageEnumToString(message);
			string strPeriodicite = SxxBase.PeriodiciteEnumToString(periodicite);

			// Resolution order is root, then Message (exact name, else the empty-code entry), then
			// Periodicite the same way, then CodePopulation by exact code only. Each level with
			// its own cardinality overrides the one before. When no level defines one, a new 0:0
			// is returned, a fresh object on each call, so it never matches another by reference.
			SxxCardinalite foundCardinalite = _defaultCardinalite.Cardinalite;
			if (_defaultCardinalite.ChildsItems != null)
			{
				// Le message d'abord s'il existe.
				_itemCardinalite item = null;

				if (!_defaultCardinalite.ChildsItems.TryGetValue(strMessage, out item))
					_defaultCardinalite.ChildsItems.TryGetValue("", out item);
				
				if (item != null)
				{
					if (item.Cardinalite != null)
						foundCardinalite = item.Cardinalite;

					if (item.ChildsItems != null)
					{
						// La périodicité
						_itemCardinalite item0 = null;
						if (!item.ChildsItems.TryGetValue(strPeriodicite, out item0))
							item.ChildsItems.TryGetValue("", out item0);

						if (item0 != null)
						{
							if (item0.Cardinalite != null)
								foundCardinalite = item0.Cardinalite;

							if (item0.ChildsItems != null)
							{
								// Le Code Population
								if (codePopulation != null)
								{
									_itemCardinalite item1;
									// A population code without its own node keeps the
									// periodicity-level result; unlike the levels above, there is
									// no empty-code fallback here.
									item0.ChildsItems.TryGetValue(codePopulation, out item1);
									if ((item1 != null) && (item1.Cardinalite != null))
										foundCardinalite = item1.Cardinalite;
								}
							}
						}
					}
				}
			}

			// Si rien trouvé, on renvoi 0:0 en réponse.
			if (foundCardinalite == null)
				return new SxxCardinalite(0, 0);

			return foundCardinalite;
		}


  	#endregion
  }
}
