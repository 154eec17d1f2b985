using System;
using System.Collections.Generic;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    #region SxxMotif
    /// <summary>
    /// Classe présentant un couple de motifs
    /// </summary>
    [Serializable]
    public class SxxMotif
    {
        /// <summary>
        /// Type de motifs
        /// </summary>
        public enum TypeMotif
        {
            DebutSeul, FinSeul, AmisDebutFin, AmisFinDebut,
            Entree = DebutSeul,
            Sortie = FinSeul,
            Encadrement,
            Changement,
            Performance,
            Autre,
            Contrat,
            Debut = DebutSeul,
            Fin = FinSeul,
            PostChangement = Changement,
            FinAvecEnTraitement = AmisFinDebut,
            FinSansTraitement = FinSeul,
        }

        /// <summary>
        /// Code du motif de Début
        /// </summary>
        public string CodeDebut { get; }
        internal static string GetCodeDebutFromXml(XmlElement element)
        {
            return element.GetAttribute("CodeDebut");
        }

        /// <summary>
        /// Code du motif de fin
        /// </summary>
        public string CodeFin { get; }
        internal static string GetCodeFinFromXml(XmlElement element)
        {
            return element.GetAttribute("CodeFin");
        }

        /// <summary>
        /// Indique si la période est isolée
        /// </summary>
        public bool PeriodeIsolee { get; }
        internal static bool GetPeriodeIsoleeFromXml(XmlElement element)
        {
            var stringValue = element.GetAttribute("PeriodeIsolee");
            // Only the exact text "1" means true; "true" or any other value reads as false.
            return !String.IsNullOrEmpty(stringValue) && (stringValue == "1");
        }

        /// <summary>
        /// Indique le nombre de jours utilisé si la période est isolée
        /// </summary>
        public int? NombreJoursPeriode { get; }
        /// <summary>
        /// An absent or non-numeric attribute gives null, not 0.
        /// </summary>
        internal static int? GetNombreJoursPeriodeFromXml(XmlElement element)
        {
            string sValue = element.GetAttribute("NombreJoursPeriode");
            int value = 0;
            if (Int32.TryParse(sValue, out value))
                return value;
            else
                return null;
        }

        /// <summary>
        /// Indique si le motif inclut l'interruption
        /// </summary>
        public bool? AvecInterruptionDefaut { get; } = false;
        /// <summary>
        /// Null when the attribute is absent, so callers can tell "not set" from "0". A null
        /// element leaves the initializer value false instead.
        /// </summary>
        internal static bool? GetAvecInterruptionDefautFromXml(XmlElement element)
        {
            var stringValue = element.GetAttribute("AvecInterruptionDefaut");
            if (!String.IsNullOrEmpty(stringValue))
                return (stringValue == "1");
            else
                return null;
        }

        /// <summary>
        /// Read from the "Sens" attribute and used only to order a couple whose two codes are both
        /// set or both empty.
        /// </summary>
        private readonly string _sens;

        internal static string GetSensFromXml(XmlElement element)
        {
            return element.GetAttribute("Sens");
        }

        /// <summary>
        /// Type du motif
        /// </summary>
        public TypeMotif Type
        {
            // Order matters: the one-sided cases are tested first; any other couple is
            // AmisFinDebut unless Sens is exactly "DebutFin", which includes a motif with both
            // codes empty.
            get
            {
                // Si les deux codes sont remplis, c'est un couple Debut+Fin ou isole
                if (!String.IsNullOrEmpty(CodeDebut) && (String.IsNullOrEmpty(CodeFin)))
                    return TypeMotif.DebutSeul;
                else if ((String.IsNullOrEmpty(CodeDebut)) && (!String.IsNullOrEmpty(CodeFin)))
                    return TypeMotif.FinSeul;
                else if (!string.IsNullOrEmpty(_sens) && (_sens == "DebutFin"))
                    return TypeMotif.AmisDebutFin;

                return TypeMotif.AmisFinDebut;
            }
        }

        /// <summary>
        /// Motif pour les périodes de portabilité
        /// </summary>
        public const string MotifDebut_Portabilite = "143";

        /// <summary>
        /// Motif pour les périodes de portabilité
        /// </summary>
        public const string MotifFin_Portabilite = "144";

        /// <summary>
        /// A null element leaves both codes null, so Type reports AmisFinDebut.
        /// </summary>
        internal SxxMotif(XmlElement element)
        {
            if (element != null)
            {
                CodeDebut = GetCodeDebutFromXml(element);
                CodeFin = GetCodeFinFromXml(element);
                PeriodeIsolee = GetPeriodeIsoleeFromXml(element);
                NombreJoursPeriode = GetNombreJoursPeriodeFromXml(element);
                AvecInterruptionDefaut = GetAvecInterruptionDefautFromXml(element);
                _sens = GetSensFromXml(element);
            }
        }

        #endregion
    }

    #region ListeSxxMotifs
    /// <summary>
    /// Liste d'objets SxxMotif
    /// </summary>
    [Serializable]
    public class ListeSxxMotifs : List<SxxMotif>
    {
        private SxxMotif _addMotif(XmlElement element)
        {
            var motif = new SxxMotif(element);
            Add(motif);
            return motif;
        }

        private SxxMotif _motifDefaut;
        private string _codeMotifDefaut;
        
        /// <summary>
        /// Retourne l'élément défini comme étant l'élément par défaut
        /// </summary>
        public SxxMotif MotifDefaut
        {
            get
            {
                // Resolved lazily on first read and cached; a missing default leaves it null and
                // the search is repeated on each read.
                if (_motifDefaut == null)
                    _motifDefaut = FindMotifByCode(_codeMotifDefaut);
                return _motifDefaut;
            }
        }

        /// <summary>
        /// Recherche un Motif par son code
        /// </summary>
        /// <param name="code">Le code à rechercher</param>
        /// <returns>L'élément trouvé. Null si non trouvé</returns>
        public SxxMotif FindMotifByCode(string code)
        {
            // Matches either code and returns the first hit in document order, so a code used as
            // both start and end resolves to the earlier entry.
            return Find(item => item.CodeDebut == code || item.CodeFin == code);
        }

        /// <summary>
        /// Recherche un Motif par son code de début
        /// </summary>
        /// <param name="code">Le code à rechercher</param>
        /// <returns>L'élément trouvé. Null si non trouvé</returns>
        public SxxMotif FindMotifByCodeDebut(string code)
        {
            return Find(item => item.CodeDebut == code);
        }

        /// <summary>
        /// Recherche un Motif par son code de Fin
        /// </summary>
        /// <param name="code">Le code à rechercher</param>
        /// <returns>L'élément trouvé. Null si non trouvé</returns>
        public SxxMotif FindMotifByCodeFin(string code)
        {
            return Find(item => item.CodeFin == code);
        }

        /// <summary>
        /// Every child element becomes a motif, whatever its name; text and comment nodes are
        /// skipped. Calling it again appends without clearing.
        /// </summary>
        internal void FillMotifs(XmlElement elementParent)
        {
            _codeMotifDefaut = elementParent.GetAttribute("CodeMotifDefaut");

            foreach (XmlNode node in elementParent)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    var element = (XmlElement)node;
                    _addMotif(element);
                }
            }
        }

        #endregion
    }
}
