/*
 * Holds one loaded DSN cahier technique for a VersionDSN_Cahier and exposes its rubriques, tables
 * and group cardinalities. The version is required at construction, but nothing is read until
 * LectureXml is called or the Version setter receives a different value. Until then the list
 * properties return null and the static helpers must not be called. The bool overload marks the
 * cahier as PASRAU before its XML is read.
 */
using System;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.VueCahierTechnique.DSN;
using AlteTra.CalculsDADSU.Main.DSN;
using System.Collections.Generic;

namespace AlteTra.CalculsDADSU.Main
{
    [Serializable]
    public class CahierTechniqueDSNManager
    {
        #region Propriétés

        private VersionDSN_Cahier _version;

        /// <summary>
        /// Loaded cahier; null until a LectureXml overload has run, and replaced by each later
        /// call.
        /// </summary>
        private AlteTra.CalculsDADSU.Main.DSN.DSNBase _dsn;

        #endregion
        #region Constructeurs
        public CahierTechniqueDSNManager(VersionDSN_Cahier version)
        {
            _version = version;
        }

        #endregion

        #region Rubriques

        public ListeSxxBases ListeBases
        {
            get
            {
                if (_dsn == null)
                {
                    return null;
                }
                else
                {
                    return _dsn.ListeRubriquesCahierTechnique;
                }
            }
        }

        /// <summary>
        /// Reads _dsn directly, so the given manager must already be loaded.
        /// </summary>
        public static List<SxxBase> ListeRacines(CahierTechniqueDSNManager cahier)
        {
            return cahier._dsn.ListeRubriquesCahierTechnique.FindRacines();
        }

        public static List<SxxBase> ListeDonnees(CahierTechniqueDSNManager cahier)
        {
            return cahier._dsn.ListeRubriquesCahierTechnique.FindAllDonnees();
        }

        /// <summary>
        /// Returns every group at any depth, whereas ListeHierarchiqueGroupes keeps only those
        /// without a parent.
        /// </summary>
        public static List<SxxBase> ListeGroupes(CahierTechniqueDSNManager cahier)
        {
            return cahier._dsn.ListeRubriquesCahierTechnique.FindAllGroupes();
        }

        public static List<SxxBase> ListeHierarchiqueGroupes(CahierTechniqueDSNManager cahier)
        {
            return cahier._dsn.ListeRubriquesCahierTechnique.FindAllGroupes().FindAll(delegate(SxxBase item) { return item.Parent == null; });
        }

        public ListeSxxTables ListeTables
        {
            get
            {
                if (_dsn == null)
                {
                    return null;
                }
                else
                {
                    return _dsn.ListeTables;
                }
            }
        }

        public ListesSxxGroupesCardinalites ListesGroupesCardinalites
        {
            get
            {
                if (_dsn == null)
                {
                    return null;
                }
                else
                {
                    return _dsn.ListesGroupesCardinalites;
                }
            }
        }
        #endregion
        #region Propriétés
        public VersionDSN_Cahier Version
        {
            get
            {
                return _version;
            }
            set
            {
                if (_version != value)
                {
                    _version = value;
                    // Reloads only on an actual change, and does so through the overload that
                    // takes no PASRAU flag.
                    LectureXml();
                }
            }
        }
        #endregion

        #region Méthodes Publiques


        public void LectureXml()
        {
            // Affectation de la dsn
            _dsn = new DSNCahierTechnique(Version);
            _dsn.LectureXMLs(null, MessageDADSU_Cahier.Aucun);

        }

        public void LectureXml(bool dsnPASRAU)
        {
            // Affectation de la dsn
            _dsn = new DSNCahierTechnique(Version);
            // EstPASRAU is set before LectureXMLs so the flag is already in place while the XML is
            // read.
            _dsn.EstPASRAU = dsnPASRAU;
            _dsn.LectureXMLs(null, MessageDADSU_Cahier.Aucun);

        }
        /// <summary>
        /// Appel de tri de liste en cas de modification
        /// </summary>
        public void Refresh()
        {
            // Re-sorts both lists after changes; a LectureXml overload must have run first.
            _dsn.ListeRubriquesCahierTechnique.Sort();
            _dsn.ListeTables.Sort();
        }
        #endregion
    }
}
