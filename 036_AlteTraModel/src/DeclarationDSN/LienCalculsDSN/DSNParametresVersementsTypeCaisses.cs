/*
 * Tells, for a recipient organism type, whether last-month payment detail is to be sent. The
 * parameter rows are fetched once through the main manager and cached in a static list.
 * GetDetailDernierMois holds the given manager in a static field for the length of the call, so
 * the lazy property can load the rows, and then clears it.
 */
using System;
using System.Collections.Generic;

using Valdera.Kernel.Domains;
using Valdera.Script;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    [Serializable]
    public struct DSNParametresVersementsCaisses
    {
        public string TypeOrganisme { get; set; }

        public string DetailDernierMois { get; set; }

        public TypeOrganismeEnum TypeOrganismeAsEnum
        {
            get { return (TypeOrganismeEnum)PaieUbiquisHelper.StringToEnum(typeof(TypeOrganismeEnum), this.TypeOrganisme); }
        }

        public DSNParametresVersementsCaisses(string typeOrganisme, string detailDernierMois)
            : this()
        {
            this.TypeOrganisme = typeOrganisme;
            this.DetailDernierMois = detailDernierMois;
        }
    }

    /// <summary>
    /// Cette classe contient les paramètres DSN des types de caisses
    /// </summary>
    public static class DSNParametresVersementsTypeCaisses
    {
        #region VARIABLES
        private static IPaieMainManager _mainManager = null;
        private static List<DSNParametresVersementsCaisses> _parametres = null;
        #endregion

        #region REFERENCES
        private static List<DSNParametresVersementsCaisses> _parametresVersementsTypeCaisses
        {
            get
            {
                // Loaded on first use only, and later calls reuse the cached list even when a
                // different manager is passed. A null result is retried on the next call.
                if (_parametres == null)
                    _parametres = _mainManager.DeclarationDSNManager.GetParametresVersementsTypeCaisses();
                return _parametres;
            }
        }
        #endregion

        #region METHODES PUBLIQUES

        /// <summary>
        /// On récupère le fait que l'on doit envoyer le détail des versements pour le dernier mois avec cette paramètre fonctionnel
        /// </summary>
        /// <param name="typeOrganisme">Type d'organisme de destinataire</param>
        /// <returns>1 Valeur</returns>
        public static bool? GetDetailDernierMois(TypeOrganismeEnum typeOrganisme, IPaieMainManager mainManager)
        {
            bool? result = null;

            // Must be set before the property is read, because a first load goes through this
            // field.
            _mainManager = mainManager;

            if (_parametresVersementsTypeCaisses != null)
            {
                string typeOrganismeStr = UbiCSharpEnum.Domain.GetEnumLabel(typeOrganisme);
                // When no row matches, Find returns a default struct whose DetailDernierMois is
                // null, so the result is false. It is null only when the list itself is null.
                result = _parametresVersementsTypeCaisses.Find(delegate(DSNParametresVersementsCaisses x) { return x.TypeOrganisme == typeOrganismeStr; }).DetailDernierMois == "1";
            }

            _mainManager = null;

            return result;
        }

        #endregion
    }
}
