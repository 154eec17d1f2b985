/*
 * Looks up the parent nature of a pay item in a correspondence list. The list is loaded once from
 * the declaration manager and cached in a static field. GetNatureParent lends its manager to the
 * loader for the call, then drops it.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN {
    [Serializable]
    public struct DSNCorrespondanceRubrique {
        public string Numero { get; set; }
        public string Nature { get; set; }
        public string NatureParent { get; set; }

        /// <summary>
        /// True only when all three texts are null or empty, which is the case for the default
        /// value that List.Find returns when nothing matches.
        /// </summary>
        public bool IsEmpty {
            get { return (string.IsNullOrEmpty(this.Numero) && string.IsNullOrEmpty(this.Nature) && string.IsNullOrEmpty(this.NatureParent)); }
        }

        public DSNCorrespondanceRubrique(string numero, string nature, string natureParent) {
            Numero = numero;
            Nature = nature;
            NatureParent = natureParent;
        }
    }
    public static class DSNCorrespondancesRubriques {
        private static IPaieMainManager _mainManager;
        private static List<DSNCorrespondanceRubrique> _correspondances;

        private static List<DSNCorrespondanceRubrique> _correspondancesRubriques {
            get {
                if (_correspondances == null) {
                    // Loaded on first use with the manager set by GetNatureParent. Later calls
                    // reuse this list even with another manager, and a null result is retried on
                    // the next call.
                    _correspondances = _mainManager.DeclarationDSNManager.GetCorrespondancesRubriques();
                }
                return _correspondances;
            }
        }

        public static string GetNatureParent(string numeroRubrique, string nature, IPaieMainManager mainManager) {
            string natureParent = null;
            _mainManager = mainManager;
            if (_correspondancesRubriques != null) {
                // Case-sensitive match on number and nature; only the first match is used, and
                // null is returned when none matches.
                var correspondanceTrouvee = _correspondancesRubriques.Find(x => x.Numero == numeroRubrique && x.Nature == nature);
                if (!correspondanceTrouvee.IsEmpty) {
                    natureParent = correspondanceTrouvee.NatureParent;
                }
            }
            _mainManager = null;
            return natureParent;
        }
    }
}
