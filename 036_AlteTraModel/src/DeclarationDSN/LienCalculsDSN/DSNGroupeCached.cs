/*
 * Takes a copy of a DSN group's identifying and period data, so it can be kept and sorted without
 * the source object. The two main constructors copy number, key, instance id, period bounds,
 * payroll object id, order and status from an IDSNGroupeAncetre. They link the copy to a parent
 * copy through that parent's InstanceId and record which group interface the source matched.
 * Period bounds are turned into DateTime values on first read, and instances sort by Numero, then
 * Cle, then Ordre.
 */
using System;
using Valdera.Kernel;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN {
    /**
     * Cette classe représente le cache d'une DSNGroupe.
     * */
    [Serializable]
    public class DSNGroupeCached : IComparable<DSNGroupeCached> {
        /// <summary>
        /// Records which interface _ctor matched on the source group; Inconnu is the first value,
        /// so an instance built with the parameterless constructor reports Inconnu.
        /// </summary>
        internal enum OrigineDSNGroupeAncetre { Inconnu, IDSNGroupe, IDSNGroupeEnvoi, IDSNGroupeDeclaration, IDSNGroupeEtablissement, IDSNGroupeSalarie, IDSNGroupeSalarieContratTravail, IDSNGroupeSalarieAbsence }

        /// <inheritdoc cref="IDSNGroupeEnvoi" />
        private string _numero;

        /// <inheritdoc cref="IDSNGroupeEnvoi" />
        private string _cle;

        /// <inheritdoc cref="IDSNGroupeEnvoi" />
        private StatutGroupeDSN _statutGroupe;

        /// <inheritdoc cref="IDSNGroupeSalarieContratTravail" />
        private DateTime? _debutPeriodeAsDateTime = null;

        /// <inheritdoc cref="IDSNGroupeSalarieContratTravail" />
        private DateTime? _finPeriodeAsDateTime = null;

        /// <summary>
        /// Holds the source group's InstanceId, which child copies read to fill their own
        /// _idParent.
        /// </summary>
        private Guid? _instanceId = null;
        private Guid? _idParent = null;

        /// <summary>
        /// Leaves every field at its default: null strings, zero Ordre and Origine Inconnu.
        /// </summary>
        public DSNGroupeCached() {

        }
        internal OrigineDSNGroupeAncetre Origine { get; private set; }
        public String Numero {
            get {
                return _numero;
            }
            set {
                _numero = value;
            }
        }
        public String Cle {
            get {
                return _cle;
            }
            set {
                _cle = value;
            }
        }
        public String CodeRubriquePaie { get; private set; }

        public Int32 Ordre { get; private set; }
        public StatutGroupeDSN StatutGroupe {
            get {
                return _statutGroupe;
            }
            set {
                _statutGroupe = value;
            }
        }
        public UbiDate DebutPeriode { get; private set; }
        public UbiDate FinPeriode { get; private set; }
        /// <summary>
        /// Converts DebutPeriode and stores the result in _debutPeriodeAsDateTime; while that
        /// result has no value, each read calls the conversion again.
        /// </summary>
        public DateTime? DebutPeriodeAsDateTime {
            get {
                if (!_debutPeriodeAsDateTime.HasValue) {
                    _debutPeriodeAsDateTime = UbiDate.ToNullableDateTime(DebutPeriode);
                }
                if (_debutPeriodeAsDateTime.HasValue) {
                    return _debutPeriodeAsDateTime.Value;
                } else {
                    return null;
                }
            }
        }
        public DateTime? FinPeriodeAsDateTime {
            get {
                if (!_finPeriodeAsDateTime.HasValue) {
                    _finPeriodeAsDateTime = UbiDate.ToNullableDateTime(FinPeriode);
                }
                if (_finPeriodeAsDateTime.HasValue) {
                    return _finPeriodeAsDateTime.Value;
                } else {
                    return null;
                }
            }
        }

        public Guid? IdObjetPaie { get; private set; }
        public Guid? InstanceId {
            get {
                return _instanceId;
            }
            set {
                _instanceId = value;
            }
        }

        public Guid? IdParent {
            get {
                return _idParent;
            }
            set {
                _idParent = value;
            }
        }

        /// <summary>
        /// Builds a top-level copy, so IdParent stays null.
        /// </summary>
        public DSNGroupeCached(IDSNGroupeEnvoi groupe, String cle) {
            _ctor(groupe, cle, null);
        }
        public DSNGroupeCached(IDSNGroupeAncetre groupe, String cle, DSNGroupeCached dsnGroupeParentCached) {
            _ctor(groupe, cle, dsnGroupeParentCached);
        }

        /// <summary>
        /// Shared body of both constructors; every value is read from the group as it is at
        /// construction and is not refreshed afterwards.
        /// </summary>
        private void _ctor(IDSNGroupeAncetre groupe, String cle, DSNGroupeCached dsnGroupeParentCached) {
            Numero = groupe.Numero;
            // A null key becomes an empty string, so Cle.CompareTo in CompareTo never runs on a
            // null Cle.
            Cle = (cle != null) ? cle : "";
            InstanceId = groupe.InstanceId;
            DebutPeriode = groupe.DebutPeriode;
            FinPeriode = groupe.FinPeriode;
            IdObjetPaie = groupe.IdObjetPaie;
            // Without a parent copy, or with a parent whose InstanceId is null, IdParent is null.
            _idParent = (dsnGroupeParentCached != null) ? dsnGroupeParentCached.InstanceId : null;
            // Reset here so that only an IDSNGroupe source, handled below, carries a payroll
            // rubric code.
            CodeRubriquePaie = null;
            Ordre = groupe.Ordre;
            _statutGroupe = groupe.StatutGroupe;
            // The checks run in order and the first match wins, so a source implementing several
            // of these interfaces gets the earliest one listed.
            if (groupe is IDSNGroupe) {
                Origine = OrigineDSNGroupeAncetre.IDSNGroupe;
                CodeRubriquePaie = (((IDSNGroupe)groupe).CodeRubriquePaie);
            } else if (groupe is IDSNGroupeEnvoi) {
                Origine = OrigineDSNGroupeAncetre.IDSNGroupeEnvoi;
            } else if (groupe is IDSNGroupeDeclaration) {
                Origine = OrigineDSNGroupeAncetre.IDSNGroupeDeclaration;
            } else if (groupe is IDSNGroupeEtablissement) {
                Origine = OrigineDSNGroupeAncetre.IDSNGroupeEtablissement;
            } else if (groupe is IDSNGroupeSalarie) {
                Origine = OrigineDSNGroupeAncetre.IDSNGroupeSalarie;
            } else if (groupe is IDSNGroupeSalarieContratTravail) {
                Origine = OrigineDSNGroupeAncetre.IDSNGroupeSalarieContratTravail;
            } else if (groupe is IDSNGroupeSalarieAbsence) {
                Origine = OrigineDSNGroupeAncetre.IDSNGroupeSalarieAbsence;
            } else {
                Origine = OrigineDSNGroupeAncetre.Inconnu;
            }
        }

        /// <summary>
        /// Returns at the first differing key. Example: with equal Numero and Cle, Ordre 3 against
        /// Ordre 5 gives -2, so this instance sorts first.
        /// </summary>
        public int CompareTo(DSNGroupeCached other) {
            int nCompareResult = Numero.CompareTo(other.Numero);
            if (nCompareResult != 0) {
                return nCompareResult;
            }
            nCompareResult = Cle.CompareTo(other.Cle);
            if (nCompareResult != 0) {
                return nCompareResult;
            }
            return Ordre - other.Ordre;
        }
    }
}
