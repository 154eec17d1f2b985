using System;
using System.Collections.Generic;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN {
    /// <summary>
    /// Liste des groupes DSN mis en cache (pendant de ListDADSUGroupesCached).
    /// </summary>
    [Serializable]
    public class ListDSNGroupesCached : List<DSNGroupeCached> {
        public ListDSNGroupesCached() {
        }

        public ListDSNGroupesCached(IEnumerable<DSNGroupeCached> groupes) {
            AddRange(groupes);
        }

        /// <summary>
        /// Returns the first group with this number, or null when none.
        /// </summary>
        public DSNGroupeCached FindByNumero(string numero) {
            return Find(item => item.Numero == numero);
        }

        /// <summary>
        /// Returns the first group with this number and key, or null when none.
        /// </summary>
        public DSNGroupeCached FindByNumeroEtCle(string numero, string cle) {
            return Find(item => item.Numero == numero && item.Cle == cle);
        }

        public ListDSNGroupesCached FindAllByNumero(string numero) {
            return new ListDSNGroupesCached(FindAll(item => item.Numero == numero));
        }

        public DSNGroupeCached FindInstanceId(Guid instanceId) {
            return Find(item => item.InstanceId == instanceId);
        }

        /// <summary>
        /// Child groups are linked to their parent by the parent's InstanceId.
        /// </summary>
        public ListDSNGroupesCached FindAllByGroupeParent(DSNGroupeCached groupeParent) {
            return new ListDSNGroupesCached(FindAll(item => item.IdParent.HasValue && item.IdParent == groupeParent.InstanceId));
        }
    }

    /// <summary>
    /// Liste des rubriques DSN mises en cache (pendant de ListDADSURubriquesCached).
    /// </summary>
    [Serializable]
    public class ListDSNRubriquesCached : List<DSNRubriqueCached> {
        public ListDSNRubriquesCached() {
        }

        public ListDSNRubriquesCached(IEnumerable<DSNRubriqueCached> rubriques) {
            AddRange(rubriques);
        }

        /// <summary>
        /// Matches on the parent group reference, as ListDADSURubriquesCached.FindAllByGroupe does.
        /// </summary>
        public ListDSNRubriquesCached FindAllByGroupeParent(DSNGroupeCached groupeParent) {
            return new ListDSNRubriquesCached(FindAll(item => item.DsnGroupeParentCached == groupeParent));
        }
    }
}
