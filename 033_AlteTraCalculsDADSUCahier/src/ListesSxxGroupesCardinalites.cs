/*
 * Loads a cardinality tree from XML and answers, for a numbered group, which SxxCardinalite
 * applies to a message, periodicity and set of population codes. Group nodes nest message,
 * periodicity and population-code levels; each reads an optional Cardinalite attribute and
 * registers children under every '|'-separated Code, message and periodicity children without Code
 * becoming a catch-all. A lookup either walks one path, using the parent's value when a child is
 * missing or has none, or, in dadsu mode with no code, merges every value in the group's subtree.
 * Results for several codes are merged.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using System.Xml;
using AlteTra.CalculsDADSU.Main;
using System.Collections;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Empty after construction; only Load fills the two dictionaries, and lookups on an instance
    /// never loaded return new SxxCardinalite().
    /// </summary>
    [Serializable]
    public class ListesSxxGroupesCardinalites
    {
        /// <summary>
        /// Base tree node: stores this level's own value and defines three hooks that subclasses
        /// override to expose their children, which the two generic walks below use without knowing
        /// the level.
        /// </summary>
        private class _niveauCardinalite
        {
            /// <summary>
            /// Null when the element has no Cardinalite attribute, which makes GetCardinaliteCode
            /// return null here so the parent uses its own value.
            /// </summary>
            private readonly SxxCardinalite _cardinalite;

            /// <summary>
            /// Set on a periodicity node that registered at least one population code and copied
            /// upward by the message and group constructors after building each child, so the group
            /// flag tells whether any population filter exists below it.
            /// </summary>
            public bool ExisteFiltreCodePopulation { get; protected set; }

            public _niveauCardinalite(XmlElement element)
            {
                // GetAttribute returns an empty string for a missing attribute, so absent and
                // empty both give a null value.
                string lCardinaliteString = element.GetAttribute("Cardinalite");
                if (!string.IsNullOrEmpty(lCardinaliteString))
                {
                    _cardinalite = new SxxCardinalite(lCardinaliteString);
                }
                else
                {
                    _cardinalite = null;
                }
            }

            /// <summary>
            /// Splits the Code attribute on '|', so "01|02" gives two keys for the same child node;
            /// an empty or missing attribute gives an empty array, which message and periodicity
            /// levels treat as the catch-all child and the population level as nothing to register.
            /// </summary>
            protected string[] getCodesSousElement(XmlElement element)
            {
                string lCodeString = element.GetAttribute("Code");
                return
                    !string.IsNullOrEmpty(lCodeString)
                    ? lCodeString.Split('|')
                    : new string[0];
            }

            /// <summary>
            /// The first non-null value is wrapped in a new SxxCardinalite and later ones are
            /// merged into that object, so Merge never runs on a node's stored _cardinalite; null
            /// input leaves the accumulator as it was.
            /// </summary>
            private void _ajouteCardinalite(ref SxxCardinalite cardinalite, SxxCardinalite autre)
            {
                if (autre != null)
                {
                    if (cardinalite == null)
                    {
                        cardinalite = new SxxCardinalite(autre);
                    }
                    else
                    {
                        cardinalite.Merge(autre);
                    }
                }
            }

            /// <summary>
            /// Leaf default: no keyed children, so GetCardinaliteMax sees only this node's value.
            /// </summary>
            protected virtual IEnumerable GetSousNiveaux()
            {
                return null;
            }

            protected virtual _niveauCardinalite GetSousNiveauGlobal()
            {
                return null;
            }

            /// <summary>
            /// Merges this node's value with the maximum of every keyed child and of the catch-all
            /// child, recursively. Example without deeper levels: a group with no value whose
            /// message A holds a and whose catch-all message holds b returns a new object from a
            /// with b merged in. A child registered under two codes appears twice in Values and is
            /// merged twice.
            /// </summary>
            protected SxxCardinalite GetCardinaliteMax()
            {
                SxxCardinalite cardinaliteMax = _cardinalite != null ? new SxxCardinalite(_cardinalite) : null;
                IEnumerable sousNiveaux = GetSousNiveaux();
                if (sousNiveaux != null)
                {
                    foreach (_niveauCardinalite sousNiveau in sousNiveaux)
                    {
                        _ajouteCardinalite(ref cardinaliteMax, sousNiveau.GetCardinaliteMax());
                    }
                }

                // The catch-all child is not in the dictionary, so it is added separately.
                _niveauCardinalite sousNiveauGlobal = GetSousNiveauGlobal();
                if (sousNiveauGlobal != null)
                {
                    _ajouteCardinalite(ref cardinaliteMax, sousNiveauGlobal.GetCardinaliteMax());
                }

                return cardinaliteMax;
            }

            /// <summary>
            /// Leaf default: no child for any argument, so the descent stops here.
            /// </summary>
            protected virtual _niveauCardinalite GetSousNiveau(object arg)
            {
                return null;
            }

            /// <summary>
            /// Recherche la cardinalité correspondant aux arguments, niveau par niveau
            /// </summary>
            /// <param name="args"> Les arguments sont dans le sens : "Message", "Periodicité", "CodePopulation"</param>
            /// <returns></returns>
            protected SxxCardinalite GetCardinaliteCode(params object[] args)
            {
                if (args != null && args.Length > 0)
                {
                    _niveauCardinalite sousNiveau = GetSousNiveau(args[0]);
                    if (sousNiveau != null)
                    {
                        // Copies args minus the first entry; with one argument left this is an
                        // empty array, ending the descent at the child.
                        object[] argsSousNiveau = new object[args.Length-1];
                        for (int lIndex = 1; lIndex < args.Length; lIndex++)
                        {
                            argsSousNiveau[lIndex - 1] = args[lIndex];
                        }
                        // Recherche sur le sous-niveau
                        SxxCardinalite lCardinaliteSousNiveau = sousNiveau.GetCardinaliteCode(argsSousNiveau);
                        if (lCardinaliteSousNiveau != null)
                        {
                            return lCardinaliteSousNiveau;
                        }
                    }
                }
                
                // Reached with no arguments, no matching child, or no value on the child path; may
                // be null.
                return _cardinalite;
            }

        }

        private class _niveauCodePopulationCardinalite : _niveauCardinalite
        {
            public _niveauCodePopulationCardinalite(XmlElement element)
                : base(element)
            {
            }
        }

        private class _niveauPeriodiciteCardinalite : _niveauCardinalite
        {
            /// <summary>
            /// One entry per population code; Add throws ArgumentException if a code repeats within
            /// the same Periodicite element.
            /// </summary>
            private readonly Dictionary<string, _niveauCodePopulationCardinalite> _codesPopulationsCardinalite =
                new Dictionary<string, _niveauCodePopulationCardinalite>();

            public _niveauPeriodiciteCardinalite(XmlElement element)
                : base(element)
            {
                // Non-element nodes such as text and comments are skipped; only CodePopulation
                // elements become children.
                foreach (XmlNode nodePopulation in element)
                {
                    if (nodePopulation.NodeType == XmlNodeType.Element)
                    {
                        XmlElement elementPopulation = (XmlElement)nodePopulation;
                        if (elementPopulation.Name == "CodePopulation")
                        {
                            foreach (string lPopulationString in getCodesSousElement(elementPopulation))
                            {
                                _codesPopulationsCardinalite.Add(lPopulationString, new _niveauCodePopulationCardinalite(elementPopulation));
                                // Set only when a code is registered, so a CodePopulation element
                                // without Code is ignored and marks no filter.
                                ExisteFiltreCodePopulation = true;
                            }
                        }
                    }
                }
            }

            protected override IEnumerable GetSousNiveaux()
            {
                return _codesPopulationsCardinalite.Values;
            }

            private _niveauCodePopulationCardinalite _getSousNiveau(string code)
            {
                _niveauCodePopulationCardinalite lCodePopulationCardinalite = null;
                // A null, empty or unknown code gives null; there is no catch-all population
                // child, so the periodicity's own value is used.
                if (!string.IsNullOrEmpty(code) && _codesPopulationsCardinalite.TryGetValue(code, out lCodePopulationCardinalite))
                {
                    return lCodePopulationCardinalite;
                }

                return null;
            }

            protected override _niveauCardinalite GetSousNiveau(object arg)
            {
                return _getSousNiveau((string)arg);
            }
        }

        private class _niveauMessageCardinalite : _niveauCardinalite
        {
            /// <summary>
            /// Child for a Periodicite element without Code; if several exist, the last one read
            /// replaces the earlier ones.
            /// </summary>
            private readonly _niveauPeriodiciteCardinalite _periodiciteGlobaleCardinalite;
            private readonly Dictionary<PeriodiciteDADSU_Cahier, _niveauPeriodiciteCardinalite> _periodicitesCardinalite =
                new Dictionary<PeriodiciteDADSU_Cahier, _niveauPeriodiciteCardinalite>();

            public _niveauMessageCardinalite(XmlElement element)
                : base(element)
            {
                foreach (XmlNode nodePeriodicite in element)
                {
                    if (nodePeriodicite.NodeType == XmlNodeType.Element)
                    {
                        XmlElement elementPeriodicite = (XmlElement)nodePeriodicite;
                        if (elementPeriodicite.Name == "Periodicite")
                        {
                            _niveauPeriodiciteCardinalite lNiveauPeriodiciteCardinalite = new _niveauPeriodiciteCardinalite(elementPeriodicite);
                            if (lNiveauPeriodiciteCardinalite.ExisteFiltreCodePopulation)
                            {
                                ExisteFiltreCodePopulation = true;
                            }

                            bool lsansPeriodicite = true;
                            foreach (string periodiciteString in getCodesSousElement(elementPeriodicite))
                            {
                                // Every listed periodicity shares the same node; a periodicity
                                // listed twice under this Message element makes Add throw.
                                _periodicitesCardinalite.Add(SxxBase.PeriodiciteStringToEnum(periodiciteString), lNiveauPeriodiciteCardinalite);
                                lsansPeriodicite = false;
                            }
                            if (lsansPeriodicite)
                            {
                                _periodiciteGlobaleCardinalite = lNiveauPeriodiciteCardinalite;
                            }
                        }
                    }
                }
            }

            protected override IEnumerable GetSousNiveaux()
            {
                return _periodicitesCardinalite.Values;
            }

            protected override _niveauCardinalite GetSousNiveauGlobal()
            {
                return _periodiciteGlobaleCardinalite;
            }

            private _niveauPeriodiciteCardinalite _getSousNiveau(PeriodiciteDADSU_Cahier periodicite)
            {
                _niveauPeriodiciteCardinalite periodiciteCardinalite = null;
                // Exact periodicity first, otherwise the catch-all child, which may be null.
                if (_periodicitesCardinalite.TryGetValue(periodicite, out periodiciteCardinalite))
                {
                    return periodiciteCardinalite;
                }
                // Sinon on prend la valeur globale
                return _periodiciteGlobaleCardinalite;
            }

            protected override _niveauCardinalite GetSousNiveau(object arg)
            {
                return _getSousNiveau((PeriodiciteDADSU_Cahier)arg);
            }
        }

        private class _niveauGroupeCardinalite : _niveauCardinalite
        {
            private readonly _niveauMessageCardinalite _messageGlobalCardinalite;
            private readonly Dictionary<MessageDADSU_Cahier, _niveauMessageCardinalite> _messagesCardinalite =
                new Dictionary<MessageDADSU_Cahier, _niveauMessageCardinalite>();

            /// <summary>
            /// dadsu selects how Code values become MessageDADSU_Cahier keys: MessageStringToEnum
            /// when true, otherwise NatureDSNStringToEnum cast to that enum.
            /// </summary>
            public _niveauGroupeCardinalite(XmlElement element, bool dadsu)
                : base(element)
            {
                foreach (XmlNode nodeMessage in element)
                {
                    if (nodeMessage.NodeType == XmlNodeType.Element)
                    {
                        XmlElement elementMessage = (XmlElement)nodeMessage;
                        if (elementMessage.Name == "Message")
                        {
                            _niveauMessageCardinalite lNiveauMessageCardinalite = new _niveauMessageCardinalite(elementMessage);
                            if (lNiveauMessageCardinalite.ExisteFiltreCodePopulation)
                            {
                                ExisteFiltreCodePopulation = true;
                            }

                            bool lsansMessage = true;
                            foreach (string messageString in getCodesSousElement(elementMessage))
                            {
                                if (dadsu)
                                {
                                    _messagesCardinalite.Add(SxxBase.MessageStringToEnum(messageString), lNiveauMessageCardinalite);
                                }
                                else
                                {
                                    _messagesCardinalite.Add((MessageDADSU_Cahier)SxxBase.NatureDSNStringToEnum(messageString), lNiveauMessageCardinalite);
                                }
                                lsansMessage = false;
                            }
                            // A Message element without codes becomes the catch-all child; a later
                            // one replaces an earlier one.
                            if (lsansMessage)
                            {
                                _messageGlobalCardinalite = lNiveauMessageCardinalite;
                            }
                        }
                    }
                }
            }

            protected override IEnumerable GetSousNiveaux()
            {
                return _messagesCardinalite.Values;
            }

            protected override _niveauCardinalite GetSousNiveauGlobal()
            {
                return _messageGlobalCardinalite;
            }

            private _niveauMessageCardinalite _getSousNiveau(MessageDADSU_Cahier message)
            {
                _niveauMessageCardinalite messageCardinalite = null;
                // Exact message first, otherwise the catch-all message, which may be null.
                if (_messagesCardinalite.TryGetValue(message, out messageCardinalite))
                {
                    return messageCardinalite;
                }
                // Sinon on prend la valeur globale
                return _messageGlobalCardinalite;
            }

            protected override _niveauCardinalite GetSousNiveau(object arg)
            {
                return _getSousNiveau((MessageDADSU_Cahier)arg);
            }


            /// <summary>
            /// In dadsu mode a null or empty code merges every value in the group subtree;
            /// otherwise the message, periodicity and code path is followed. Outside dadsu mode a
            /// null code finds no population child, so the periodicity's value or an ancestor's is
            /// returned.
            /// </summary>
            private SxxCardinalite _getCardinalite(MessageDADSU_Cahier message, 
                                                    PeriodiciteDADSU_Cahier periodicite,
                                                    string code,
                                                    bool dadsu)
            {
                if (string.IsNullOrEmpty(code) && dadsu)
                {
                    // Voir ce qui est possible partout si pas de code population
                    return GetCardinaliteMax();
                }
                else
                {
                    return GetCardinaliteCode(message, periodicite, code);
                }
            }


            /// <summary>
            /// Merges per-code results: codes "01" and "02" give a new object built from the first
            /// non-null result with the second merged in. A null or empty list makes one lookup
            /// with a null code; when every lookup gives null the result is new SxxCardinalite(0,
            /// 0).
            /// </summary>
            internal SxxCardinalite  GetCardinalite(MessageDADSU_Cahier message,
                                                    PeriodiciteDADSU_Cahier periodicite,
                                                    List<string> codesPopulationDemandes,
                                                    bool dadsu)
            {
                SxxCardinalite cardinalite = null;
                if (codesPopulationDemandes != null && codesPopulationDemandes.Count > 0)
                {
                    // On va chercher les cardinalités de chaque code population
                    foreach (string lCodePopulation in codesPopulationDemandes)
                    {
                        SxxCardinalite cardinaliteSousElement = _getCardinalite(message, periodicite, lCodePopulation, dadsu);
                        if (cardinaliteSousElement != null)
                        {
                            if (cardinalite != null)
                            {
                                cardinalite.Merge(cardinaliteSousElement);
                            }
                            else
                            {
                                // Wrapped in a new instance so later Merge calls act on this
                                // object rather than on the one returned by the tree.
                                cardinalite = new SxxCardinalite(cardinaliteSousElement);
                            }
                        }
                    }
                }
                else
                {
                    cardinalite = _getCardinalite(message, periodicite, null, dadsu);
                }

                if (cardinalite == null)
                {
                    return new SxxCardinalite(0, 0);
                }
                
                return cardinalite;
            }

           
        }

        /// <summary>
        /// Message to '|'-separated population codes from CodesPopulation; filled only in dadsu
        /// mode and only for messages carrying that attribute.
        /// </summary>
        private Dictionary<MessageDADSU_Cahier, string> _listeMessages;
        /// <summary>
        /// Group nodes keyed by their Numero attribute; a repeated Numero makes Add throw.
        /// </summary>
        private Dictionary<string, _niveauGroupeCardinalite> _listeGroupes; 

        public ListesSxxGroupesCardinalites()
        {
        }

        /// <summary>
        /// Replaces both tables on each call, so a second Load discards earlier content. A Messages
        /// child is read only in dadsu mode; otherwise it fails the Groupes test too and is
        /// ignored.
        /// </summary>
        public void Load(XmlElement elementParent, bool dadsu)
        {
            _listeMessages = new Dictionary<MessageDADSU_Cahier, string>();
            _listeGroupes = new Dictionary<string, _niveauGroupeCardinalite>();

            foreach (XmlNode nodeListe in elementParent)
            {
                if (nodeListe.NodeType == XmlNodeType.Element)
                {
                    XmlElement elementListe = (XmlElement)nodeListe;

                    if (elementListe.Name == "Messages" && dadsu)
                    {
                        _loadMessages(elementListe);
                    }
                    else if(elementListe.Name == "Groupes")
                    {
                        _loadGroupes(elementListe, dadsu);
                    }
                }
            }
        }

        private void _loadMessages(XmlElement elementParent)
        {
            foreach (XmlNode nodeMessage in elementParent)
            {
                if (nodeMessage.NodeType == XmlNodeType.Element)
                {
                    XmlElement elementMessage = (XmlElement)nodeMessage;
                    if (elementMessage.Name == "Message")
                    {
                        // Messages without CodesPopulation are not stored, so lookups for them get
                        // no imposed codes.
                        string lCodePopulation = elementMessage.GetAttribute("CodesPopulation");
                        if (!string.IsNullOrEmpty(lCodePopulation))
                        {
                            // A message code appearing twice with codes makes Add throw
                            // ArgumentException.
                            MessageDADSU_Cahier lMessage = SxxBase.MessageStringToEnum(elementMessage.GetAttribute("Code"));
                            _listeMessages.Add(lMessage, lCodePopulation);
                        }
                    }
                }
            }
        }

        private void _loadGroupes(XmlElement elementParent, bool dadsu)
        {
            foreach (XmlNode nodeGroupe in elementParent)
            {
                if (nodeGroupe.NodeType == XmlNodeType.Element)
                {
                    // Every element child of Groupes is taken as a group, whatever its name.
                    XmlElement elementGroupe = (XmlElement)nodeGroupe;
                    string numeroGroupe = elementGroupe.GetAttribute("Numero");

                    _niveauGroupeCardinalite lGroupeCardinalite = new _niveauGroupeCardinalite(elementGroupe, dadsu);
                    _listeGroupes.Add(numeroGroupe, lGroupeCardinalite);
                }
            }
        }


        #region recherche des cardinalités

        /// <summary>
        /// Null before Load or for an unknown number.
        /// </summary>
        private _niveauGroupeCardinalite _findGroupeCardinalite(string numero)
        {
            if (_listeGroupes != null)
            {
                _niveauGroupeCardinalite groupeCardinalite = null;
                if (_listeGroupes.TryGetValue(numero, out groupeCardinalite))
                {
                    return groupeCardinalite;
                }
            }
            return null;
        }


        /// <summary>
        /// Passes no population codes: in dadsu mode the answer merges every value in the group,
        /// otherwise it is the path value for this message and periodicity; an unknown group gives
        /// new SxxCardinalite().
        /// </summary>
        public SxxCardinalite GetCardinalite(string numero, 
                                        MessageDADSU_Cahier message, 
                                        PeriodiciteDADSU_Cahier periodicite, 
                                        bool dadsu)
        {
            _niveauGroupeCardinalite groupeCardinalite =_findGroupeCardinalite(numero);
            if(groupeCardinalite != null)
            {
                return groupeCardinalite.GetCardinalite(message, periodicite, null, dadsu);
            }
            return new SxxCardinalite();
        }


        /// <summary>
        /// Recherche la cardinalité en fonction du groupe correspondant
        /// </summary>
        /// <param name="numero"></param>
        /// <param name="message"></param>
        /// <param name="periodicite"></param>
        /// <param name="groupe"></param>
        /// <param name="action"> Ajout ou modification d'un bulletin, d'un individu, etc</param>
        /// <returns></returns>
        public SxxCardinalite GetCardinalite(string numero, 
                                        MessageDADSU_Cahier message, 
                                        PeriodiciteDADSU_Cahier periodicite,
                                        RubriqueGroupe groupe,
                                        List<RubriqueBase> rubriquesFiltrees,
                                        SxxBase.Action action,
                                        bool dadsu)
        {
            _niveauGroupeCardinalite groupeCardinalite = _findGroupeCardinalite(numero);
            if(groupeCardinalite != null)
            {
                if(dadsu)
                {
                    List<string> lCodesPopulationDemandes = new List<string>();
                    // Group has population filters: groupe.RemplitCodesPopulation fills the list
                    // from the message, the filtered rubriques and the action.
                    if(groupeCardinalite.ExisteFiltreCodePopulation)
                    {
                        // Récupération des codes populations des groupes
                        groupe.RemplitCodesPopulation(lCodesPopulationDemandes, message, rubriquesFiltrees, action);
                    }
                    else
                    {
                        // Cas d'un code population imposé ('01' ou '02, '03') pour un message particulier
                        string lCodesPopulationString;
                        // No filters in the group: use the codes imposed for this message, so
                        // "01|02" becomes "01" and "02". With no population children in the group,
                        // each code's lookup stops at the periodicity level or above.
                        if (_listeMessages.TryGetValue(message, out lCodesPopulationString))
                        {
                            foreach (string codePopulation in lCodesPopulationString.Split('|'))
                            {
                                lCodesPopulationDemandes.Add(codePopulation);
                            }
                        }
                    }

                    // If no code was found the list is empty and the answer merges every value in
                    // the group.
                    return groupeCardinalite.GetCardinalite(message, periodicite, lCodesPopulationDemandes, dadsu);
                }
                else
                {
                    // Outside dadsu mode population codes are ignored and one path lookup with a
                    // null code is made.
                    return groupeCardinalite.GetCardinalite(message, periodicite, null, dadsu);
                }
                
            }

            return new SxxCardinalite();
        }

      

        /// <summary>
        /// Uses the overload without population codes; SxxCardinalite.IsForbidden decides what
        /// counts as forbidden.
        /// </summary>
        public bool EstInterdit(string numero, 
                                        MessageDADSU_Cahier message, 
                                        PeriodiciteDADSU_Cahier periodicite,
                                        bool dadsu)
        {
            return GetCardinalite(numero, message, periodicite, dadsu).IsForbidden();
        }
        
        #endregion
    }
}
