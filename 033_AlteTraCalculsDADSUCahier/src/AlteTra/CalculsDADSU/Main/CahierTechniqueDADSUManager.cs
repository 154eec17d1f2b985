/*
 * Holds one loaded DADSU cahier technique for a chosen VersionDADSU_Cahier and exposes its
 * rubriques, tables and group cardinalities. Nothing is read until LectureXml runs, either when
 * called directly or through the Version setter when the version changes. Until then the list
 * properties return null and the static helpers cannot be used. CompareControlesNorme loads two
 * versions side by side and walks the group tree of the second from its roots. It matches groups,
 * data and controls in the first by numero and control code, and collects a row wherever the error
 * text for a control differs between the two versions.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.CalculsDADSU.VueCahierTechnique.DSN;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Main
{
    [Serializable]
    public class CahierTechniqueDADSUManager
    {
        /// <summary>
        /// Loaded cahier; null until LectureXml has run, and replaced as a whole by each later
        /// call.
        /// </summary>
        private DADSUBase _dadsu;

        /// <summary>
        /// Without an explicit version, the manager targets DADSUVersion.CurrentCahierVersion.
        /// </summary>
        private VersionDADSU_Cahier _version = DADSUVersion.CurrentCahierVersion;
        #region Constructeurs
        public CahierTechniqueDADSUManager()
        {
            
        }
        public CahierTechniqueDADSUManager(VersionDADSU_Cahier version)
        {
            _version = version;
        }
        #endregion

        #region Rubriques
        /// <summary>
        /// Returns null while nothing is loaded instead of throwing, so callers can test for the
        /// not-yet-read state.
        /// </summary>
        public ListeSxxBases ListeBases
        {
            get
            {
                if (_dadsu == null)
                {
                    return null;
                }
                else
                {
                    return _dadsu.ListeRubriquesCahierTechnique;
                }
            }
        }

        /// <summary>
        /// Unlike the properties, these static helpers read _dadsu directly, so the given manager
        /// must already be loaded.
        /// </summary>
        public static List<SxxBase> ListeRacines(CahierTechniqueDADSUManager cahier)
        {
            return cahier._dadsu.ListeRubriquesCahierTechnique.FindRacines();
        }

        public static List<SxxBase> ListeDonnees(CahierTechniqueDADSUManager cahier)
        {
            return cahier._dadsu.ListeRubriquesCahierTechnique.FindAllDonnees();
        }

        public static List<SxxBase> ListeHierarchiqueGroupes(CahierTechniqueDADSUManager cahier)
        {
            // Keeps only groups whose Parent is null, the tops of the group hierarchies; nested
            // groups are reached through their parents.
            return cahier._dadsu.ListeRubriquesCahierTechnique.FindAllGroupes().FindAll(delegate(SxxBase item) { return item.Parent == null; });
        }

        public ListeSxxTables ListeTables
        {
            get
            {
                if (_dadsu == null)
                {
                    return null;
                }
                else
                {
                    return _dadsu.ListeTables;
                }
            }
        }

        public ListesSxxGroupesCardinalites ListesGroupesCardinalites
        {
            get
            {
                if (_dadsu == null)
                {
                    return null;
                }
                else
                {
                    return _dadsu.ListesGroupesCardinalites;
                }
            }
        }
        #endregion
        #region Propriétés
        public VersionDADSU_Cahier Version
        {
            get
            {
                return _version;
            }
            set
            {
                // Reloads only on an actual change; assigning the current version keeps the loaded
                // data and does not reread the XML.
                if (_version != value)
                {
                    _version = value;
                    LectureXml();
                }
            }
        }
        #endregion

        #region Méthodes Publiques


        /// <summary>
        /// Builds a fresh DADSUCahierTechnique for the current version and reads its XML, replacing
        /// any lists loaded before.
        /// </summary>
        public void LectureXml()
        {
            // Affectation de la dadsu
            _dadsu = new DADSUCahierTechnique(Version);
            _dadsu.LectureXMLs(null, MessageDADSU_Cahier.Aucun);

        }
        /// <summary>
        /// Appel de tri de liste en cas de modification
        /// </summary>
        public void Refresh()
        {
            // Re-sorts both lists so rubriques or tables changed after loading are back in order;
            // LectureXml must have run first.
            _dadsu.ListeRubriquesCahierTechnique.Sort();
            _dadsu.ListeTables.Sort();
        }

        #region comparaison


        /// <summary>
        /// Appends a row {numero, control code, version-1 text, version-2 text} to sb when the
        /// error texts differ. Both texts are looked up with controleNorme2's CodeErreur, so the
        /// row shows how the wording of that one code changed between the versions.
        /// </summary>
        private static void _compareControles(List<string[]> sb, string numero, SxxControle controleNorme2, SxxControle controleNorme1, string versionNorme1, string versionNorme2)
        {
            string texteErreurNorme2 = DADSUBase.GetTexteErreurRubrique(versionNorme2, controleNorme2.CodeErreur, true);

            string texteErreurNorme1 = DADSUBase.GetTexteErreurRubrique(versionNorme1, controleNorme2.CodeErreur, true);

            if (texteErreurNorme2 != texteErreurNorme1)
            {
                sb.Add(new string[] { numero, controleNorme2.CodeControle, texteErreurNorme1, texteErreurNorme2 });
            }
        }

        private static void _compareControlesGroupe(List<string[]> sb,
            SxxGroupe groupeNorme2,
            ListeSxxBases rubriquesNorme1,
            string versionNorme1, string versionNorme2)
        {
            // A group absent from version 1 ends the comparison for it and for its whole subtree,
            // because the recursion below is never reached.
            SxxGroupe groupeNorme1 = rubriquesNorme1.FindByNumero(groupeNorme2.Numero) as SxxGroupe;
            if (groupeNorme1 == null) return;

            foreach (SxxControleGroupe controleGroupeNorme2 in groupeNorme2.Controles)
            {
                // Controls are paired by CodeControle; a control that exists only in version 2 has
                // no counterpart and is skipped.
                SxxControleGroupe controleGroupe = groupeNorme1.Controles.Find(delegate(SxxControleGroupe item) { return item.CodeControle.CompareTo(controleGroupeNorme2.CodeControle) == 0; });
                if (controleGroupe != null)
                {
                    _compareControles(sb, groupeNorme2.Numero, controleGroupeNorme2, controleGroupe, versionNorme1, versionNorme2);
                }
            }

            foreach (SxxBase sxx in groupeNorme2.Enfants)
            {
                SxxDonnee donneeNorme2 = sxx as SxxDonnee;
                if (donneeNorme2 != null)
                {
                    // Data are looked up by numero in the full version-1 list, not only among the
                    // children of the matching version-1 group.
                    SxxDonnee donneeNorme1 = rubriquesNorme1.FindByNumero(donneeNorme2.Numero) as SxxDonnee;
                    if (donneeNorme1 != null)
                    {
                        foreach (SxxControleDonnee controleDonneeNorme2 in donneeNorme2.Controles)
                        {
                            SxxControleDonnee controleDonneeNorme1 = donneeNorme1.Controles.Find(delegate(SxxControleDonnee item) { return item.CodeControle.CompareTo(controleDonneeNorme2.CodeControle) == 0; });
                            if (controleDonneeNorme1 != null)
                            {
                                _compareControles(sb, donneeNorme2.Numero, controleDonneeNorme2, controleDonneeNorme1, versionNorme1, versionNorme2);
                            }
                        }
                    }
                }
                else
                {
                    // Any child that is not an SxxDonnee is handled as a nested group and compared
                    // recursively against the same version-1 list.
                    _compareControlesGroupe(sb, sxx as SxxGroupe,
                        rubriquesNorme1, versionNorme1, versionNorme2);
                }
            }
        }

        public static void CompareControlesNorme(List<string[]> sb,
            VersionDADSU_Cahier norme1, VersionDADSU_Cahier norme2)
        {
            CahierTechniqueDADSUManager _cahier1 = new CahierTechniqueDADSUManager();
            // The setter reloads only if norme1 differs from the default version, so LectureXml is
            // also called explicitly to make sure the cahier is read. When the setter did reload,
            // the XML is read a second time.
            _cahier1.Version = norme1;
            _cahier1.LectureXml();

            CahierTechniqueDADSUManager _cahier2 = new CahierTechniqueDADSUManager();
            _cahier2.Version = norme2;
            _cahier2.LectureXml();

            // Walks from the roots of version 2, so groups present only in version 1 never produce
            // rows.
            foreach (SxxBase racinesNorme2 in ListeRacines(_cahier2))
            {
                SxxGroupe groupeNorme2 = racinesNorme2 as SxxGroupe;
                // The ToString forms of the versions are passed on to GetTexteErreurRubrique to
                // select each version's error texts.
                _compareControlesGroupe(sb, groupeNorme2, _cahier1.ListeBases,
                    norme1.ToString(), norme2.ToString());
            }
        }
        #endregion

        #endregion
    }
}
