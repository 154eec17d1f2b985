/*
 * Builds the list rows and column sets for several kinds of DSN records: work-stoppage (arrêt)
 * records, their reprise rows, amorçage records and employee share-action records. Each list
 * builder reads every record from mainManager.DeclarationDSNManager and runs it through some of
 * these filters: employee, already declared, date period or signalability. Records that pass are
 * wrapped in a view object, and the list is sorted with the view's CompareTo. The Exist methods
 * use the creation filters but stop at the first match, so a caller can check for pending work
 * without building views. A record counts as declared when PaieQueriesHelper finds a DSN entry of
 * a given NatureDSN for the record's InstanceId.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.VueCahierTechnique.DSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN
{
    public static partial class DSNListeHelper
    {
        #region Classe VueSalarieArretTravailDSN

        public partial class VueSalarieArretTravailDSN : IComparable<VueSalarieArretTravailDSN>
        {
            #region Méthodes "fill"

            /// <summary>
            /// Fills the view's properties from the arrêt record. It then derives the display-only
            /// fields: the motif label, Commentaire, the reprise motif label and the employee's
            /// identity.
            /// </summary>
            private void _fillSalarieArretTravailDSN(
            NatureDSN nature,
            ISalarieArretTravailDSN arret,
            SxxTable tableMotifsReprise,
            IPaieMainManager mainManager)
            {
                // Exclu is kept on the view because RemplitListeArretsTravail does not drop
                // excluded records. The creation builders skip excluded records before any view is
                // built.
                Exclu = arret.Exclu;

                // InstanceId is the key used by GetSalarieArretTravailDSNFromVue to reload the
                // record, and by the empty-id test at the start of CompareTo.
                IdArret = arret.InstanceId;

                MotifArret = arret.MotifArret;
                // The label is derived from the enum value assigned on the line above, so this
                // line must stay after that assignment.
                MotifArretLibelle = MotifArret.GetLabelFromEnum();

                DernierJourTravaille = arret.DernierJourTravaille;
                DateDebut = arret.DateDebut;
                DateFinPrevisionnelle = arret.DateFinPrevisionnelle;
                DateValidite = arret.DateValidite;

                RepriseAnticipee = arret.RepriseAnticipee;
                DateReprise = arret.DateReprise;

                Prolongation = arret.Prolongation;

                Subrogation = arret.Subrogation;
                DateDebutSubrogation = arret.DateDebutSubrogation;
                DateFinSubrogation = arret.DateFinSubrogation;

                // The creation builders read these flags from the record itself, not from the
                // view.
                NePasSignaler = arret.NePasSignaler;
                NePasSignalerReprise = arret.NePasSignalerReprise;

                Nature = nature;
                // Commentaire separates the two row kinds in the combined arrêt/reprise list and
                // is the last sort key in CompareTo. Any other NatureDSN leaves it null, and that
                // last comparison then returns 0.
                Commentaire =
                    nature == NatureDSN.RepriseArretTravail ?
                    "Reprise" :
                    nature == NatureDSN.ArretTravail ?
                    "Arrêt" :
                    null;

                // When the reprise code is null or empty, MotifReprise is left unset. When a code
                // is present but the table is null, the null-conditional also yields null.
                if (!string.IsNullOrEmpty(arret.MotifReprise))
                {
                    MotifReprise = tableMotifsReprise?.LibelleFromCode(arret.MotifReprise);
                }

                // The employee code and names are filled only when both the DADSU link and its
                // Salarie exist. Otherwise they stay unset, and CompareTo treats the null code as
                // an empty string, which sorts before any real code.
                ISalarieDADSU salarieDadsu = arret.SalarieDADSU;
                if (salarieDadsu != null)
                {
                    ISalarie salarie = salarieDadsu.Salarie;
                    if (salarie != null)
                    {
                        CodeSalarie = salarie.Code;
                        NomSalarie = salarie.Nom;
                        PrenomSalarie = salarie.Prenom;
                    }
                }
            }
            #endregion MÉTHODES "fill"

            /// <summary>
            /// All construction goes through the fill method. nature decides whether the same
            /// record is shown as an arrêt row or as a reprise row.
            /// </summary>
            public VueSalarieArretTravailDSN(
            NatureDSN nature,
            ISalarieArretTravailDSN arret,
            SxxTable tableMotifsReprise,
            IPaieMainManager mainManager)
            {
                _fillSalarieArretTravailDSN(nature, arret, tableMotifsReprise, mainManager);
            }

            /// <summary>
            /// Accès au SalarieArretTravailDSN associé
            /// </summary>
            public ISalarieArretTravailDSN GetSalarieArretTravailDSNFromVue(IPaieMainManager mainManager)
            {
                // Reloads the source record using the IdArret captured at fill time. This is for
                // callers that need the full entity rather than the display values held by the
                // view.
                return mainManager.DeclarationDSNManager.GetSalarieArretTravailDSNByPK(IdArret);
            }

            /// <summary>
            /// Comparaison de vues Salarie Arret Travail DSN
            /// </summary>
            public int CompareTo(VueSalarieArretTravailDSN other)
            {
                // A view whose IdArret is Guid.Empty compares equal to every other view, so its
                // place after Sort does not depend on the keys below.
                Guid idSalarieDeclarationDSN = IdArret;

                if (idSalarieDeclarationDSN == Guid.Empty)
                {
                    return 0;
                }

                // Null codes become empty strings so the comparison can run. string.CompareTo
                // compares by culture, not ordinally.
                string codeSalarie = CodeSalarie == null ? string.Empty : CodeSalarie;
                string codeSalarieOther = other.CodeSalarie == null ? string.Empty : other.CodeSalarie;

                // First key: employee code ascending, e.g. "A10" comes before "B02".
                int comparison = codeSalarie.CompareTo(codeSalarieOther);
                if (comparison != 0)
                {
                    return comparison;
                }

                // Second key: dernier jour travaillé descending. For one employee, an arrêt whose
                // DJT is the 20th comes before one whose DJT is the 5th of the same month.
                comparison = DernierJourTravaille.CompareTo(other.DernierJourTravaille);
                if (comparison != 0)
                {
                    // attention, "-1 * comparison" pour ordonner en descendant.
                    return -1 * comparison;
                }

                // The last key separates the two rows that one record can produce in the combined
                // list. With equal code and DJT, "Arrêt" sorts before "Reprise", so the arrêt row
                // comes just ahead of its reprise. A null Commentaire on either side makes the
                // rows equal.
                return (Commentaire != null && other.Commentaire != null) ?
                    Commentaire.CompareTo(other.Commentaire) :
                    0;
            }
        }
        #endregion Classe VueSalarieArretTravailDSN

        #region Classe ListeVuesSalarieArretTravailDSN

        /// <summary>
        /// A sortable list of arrêt views. The static builders below fill it and end with Sort, so
        /// its order comes from VueSalarieArretTravailDSN.CompareTo.
        /// </summary>
        public class ListeVuesSalarieArretTravailDSN : List<VueSalarieArretTravailDSN>
        {
            /// <summary>
            /// Adds a view with NatureDSN.ArretTravail. AddReprise builds a view from the same
            /// record with NatureDSN.RepriseArretTravail, which changes only Nature and
            /// Commentaire.
            /// </summary>
            private void AddArret(
            ISalarieArretTravailDSN arret,
                            SxxTable tableMotifReprise,
                            IPaieMainManager mainManager)
            {
                Add(new VueSalarieArretTravailDSN(NatureDSN.ArretTravail, arret, tableMotifReprise, mainManager));
            }

            private void AddReprise(
            ISalarieArretTravailDSN arret,
                            SxxTable tableMotifReprise,
                            IPaieMainManager mainManager)
            {
                Add(new VueSalarieArretTravailDSN(NatureDSN.RepriseArretTravail, arret, tableMotifReprise, mainManager));
            }

            /// <summary>
            /// Builds the consultation list of arrêts, filtered by employee, declared status and
            /// the selection period. declares and nonDeclares choose which declared states are
            /// kept. versionDsnCahier selects the technical specification from which the reprise
            /// motif labels are read.
            /// </summary>
            public static ListeVuesSalarieArretTravailDSN RemplitListeArretsTravail(
            IPaieMainManager mainManager,
                 bool filtreSalariesActive, Predicate<string> estSalarieAutorise,
                 UbiDate dateDebutSelection, UbiDate dateFinSelection,
                 bool declares, bool nonDeclares,
                 VersionDSN_Cahier versionDsnCahier)
            {
                // The same dictionary is passed to every FindMatriculeSalarieDadsu call made
                // during this loop.
                Dictionary<Guid, string> matriculesByIdSalarieDadsu = new Dictionary<Guid, string>();

                ListeVuesSalarieArretTravailDSN returnValue = new ListeVuesSalarieArretTravailDSN();

                // The specification is loaded with LectureXMLs before its S21.G00.60.011 table is
                // requested. That table is used only to turn reprise codes into labels in each
                // view.
                DSNCahierTechnique cahierTechnique = new DSNCahierTechnique(versionDsnCahier);
                cahierTechnique.LectureXMLs(null);
                SxxTable tableMotifsReprise = cahierTechnique.GetTableByNumero("S21.G00.60.011");

                foreach (ISalarieArretTravailDSN arret in mainManager.DeclarationDSNManager.GetAllSalarieArretTravailDSNs())
                {
                    // The employee filter applies only when it is switched on and a predicate is
                    // supplied. A null predicate with the filter on keeps every employee.
                    if (filtreSalariesActive && estSalarieAutorise != null)
                    {
                        string matricule = FindMatriculeSalarieDadsu(matriculesByIdSalarieDadsu, arret.IdSalarieDadsu, mainManager);
                        if (!estSalarieAutorise(matricule))
                        {
                            continue;
                        }
                    }

                    // This block is skipped when both flags are true, so no declared-status query
                    // is made. An arrêt counts as declared if either its arrêt or its reprise has
                    // a DSN entry. The reprise query runs only when the arrêt query finds nothing.
                    if (!declares || !nonDeclares)
                    {
                        bool dejaSignale = _dejaSignaleArret(arret.InstanceId, mainManager);
                        if (!dejaSignale)
                        {
                            dejaSignale = _dejaSignaleReprise(arret.InstanceId, mainManager);
                        }

                        // Example: declares=true with nonDeclares=false drops an arrêt that has no
                        // DSN entry. declares=false with nonDeclares=true drops one already
                        // declared. With both flags false, every arrêt is dropped.
                        if ((dejaSignale && !declares) || (!dejaSignale && !nonDeclares))
                        {
                            continue;
                        }
                    }

                    // An arrêt without DatePriseEnCompte passes this test whatever the selection.
                    // Otherwise both ends are inclusive, so a date equal to dateFinSelection still
                    // passes.
                    if (arret.DatePriseEnCompte == null ||
                        (arret.DatePriseEnCompte >= dateDebutSelection &&
                        arret.DatePriseEnCompte <= dateFinSelection))
                    {
                        returnValue.AddArret(arret, tableMotifsReprise, mainManager);
                    }
                }

                // Sorts by employee code ascending, then latest DJT first, then Commentaire.
                returnValue.Sort();
                return returnValue;
            }

            /// <summary>
            /// Builds the rows to signal when creating a DSN; one record can give an arrêt row, a
            /// reprise row, both or neither. tous bypasses the already-declared checks. addArrets
            /// and addReprises choose which row kinds are considered.
            /// </summary>
            public static ListeVuesSalarieArretTravailDSN RemplitListeArretsTravailEtReprisesPourCreationSignalement(
            IPaieMainManager mainManager,
                 bool filtreSalariesActive, Predicate<string> estSalarieAutorise,
                 bool tous, bool addArrets, bool addReprises,
                 VersionDSN_Cahier versionDsnCahier
                 )
            {
                Dictionary<Guid, string> matriculesByIdSalarieDadsu = new Dictionary<Guid, string>();

                ListeVuesSalarieArretTravailDSN returnValue = new ListeVuesSalarieArretTravailDSN();

                DSNCahierTechnique cahierTechnique = new DSNCahierTechnique(versionDsnCahier);
                cahierTechnique.LectureXMLs(null);
                SxxTable tableMotifReprise = cahierTechnique.GetTableByNumero("S21.G00.60.011");

                foreach (ISalarieArretTravailDSN arret in mainManager.DeclarationDSNManager.GetAllSalarieArretTravailDSNs())
                {
                    // Excluded records, and motifs that DSNCreationHelper lists as never signalled
                    // for this specification version, are dropped before the employee lookup.
                    if (arret.Exclu)
                    {
                        continue;
                    }

                    if (DSNCreationHelper.MotifsArretSansSignalement(arret.MotifArret, versionDsnCahier))
                    {
                        continue;
                    }

                    if (filtreSalariesActive && estSalarieAutorise != null)
                    {
                        string matricule = FindMatriculeSalarieDadsu(matriculesByIdSalarieDadsu, arret.IdSalarieDadsu, mainManager);
                        if (!estSalarieAutorise(matricule))
                        {
                            continue;
                        }
                    }

                    // An arrêt row needs addArrets set and the record not marked NePasSignaler.
                    // Unless tous is set, the record must also have no ArretTravail DSN entry.
                    // Finally, MotifArretASignaler must accept the motif for this version.
                    if (addArrets && !arret.NePasSignaler)
                    {
                        if (tous || !_dejaSignaleArret(arret.InstanceId, mainManager))
                        {
                            if (DSNCreationHelper.MotifArretASignaler(arret.MotifArret, versionDsnCahier, mainManager))
                            {
                                returnValue.AddArret(arret, tableMotifReprise, mainManager);
                            }
                        }
                    }

                    // A reprise row also requires RepriseAnticipee. It is checked separately from
                    // the arrêt row, so a record whose arrêt is already declared can still produce
                    // its reprise row.
                    if (addReprises && arret.RepriseAnticipee && !arret.NePasSignalerReprise)
                    {
                        if (tous || !_dejaSignaleReprise(arret.InstanceId, mainManager))
                        {
                            if (DSNCreationHelper.MotifArretASignaler(arret.MotifArret, versionDsnCahier, mainManager))
                            {
                                returnValue.AddReprise(arret, tableMotifReprise, mainManager);
                            }
                        }
                    }
                }

                // The two rows of one record share code and DJT, so sorting places the "Arrêt" row
                // just before the "Reprise" row.
                returnValue.Sort();
                return returnValue;
            }

            /// <summary>
            /// Returns true at the first record that passes its checks, without building any views.
            /// It reads the specification version from GetVersionCahierFromPaieMainManager instead
            /// of taking it as a parameter. Its only motif test is the DeuilEnfant version check
            /// below, and it does not call MotifArretASignaler.
            /// </summary>
            public static bool ExistArretsTravailEtReprisesPourCreationSignalement(
            IPaieMainManager mainManager,
            bool filtreSalariesActive, Predicate<string> estSalarieAutorise,
                  bool tous, bool addArrets, bool addReprises)
            {
                Dictionary<Guid, string> matriculesByIdSalarieDadsu = new Dictionary<Guid, string>();

                foreach (ISalarieArretTravailDSN arret in mainManager.DeclarationDSNManager.GetAllSalarieArretTravailDSNs())
                {
                    if (!arret.Exclu)
                    {
                        // On ne peut pas déclarer ce motif avant la version 10
                        if (
                        DSNPaieHelper.GetVersionCahierFromPaieMainManager(mainManager) < VersionDSN_Cahier.P24V01
                        &&
                        arret.MotifArret == MotifArretTravailDSN.DeuilEnfant
                        )
                        {
                            // DeuilEnfant records are skipped only while the main manager's
                            // version is lower than P24V01.
                            continue;
                        }

                        if (filtreSalariesActive && estSalarieAutorise != null)
                        {
                            string matricule = FindMatriculeSalarieDadsu(matriculesByIdSalarieDadsu, arret.IdSalarieDadsu, mainManager);
                            if (!estSalarieAutorise(matricule))
                            {
                                continue;
                            }
                        }

                        // An arrêt that passes stops the search at once. The reprise test runs
                        // only when the arrêt test fails.
                        if (addArrets && !arret.NePasSignaler)
                        {
                            if (tous || !_dejaSignaleArret(arret.InstanceId, mainManager))
                            {
                                return true;
                            }
                        }

                        if (addReprises && arret.RepriseAnticipee && !arret.NePasSignalerReprise)
                        {
                            if (tous || !_dejaSignaleReprise(arret.InstanceId, mainManager))
                            {
                                return true;
                            }
                        }
                    }
                }

                // Also reached when there are no records, or when addArrets and addReprises are
                // both false.
                return false;
            }

            /// <summary>
            /// The arrêt and reprise checks differ only in the NatureDSN passed to _dejaSignale.
            /// </summary>
            private static bool _dejaSignaleArret(Guid idArret, IPaieMainManager mainManager)
            {
                return _dejaSignale(NatureDSN.ArretTravail, idArret, mainManager);
            }

            private static bool _dejaSignaleReprise(Guid idArret, IPaieMainManager mainManager)
            {
                return _dejaSignale(NatureDSN.RepriseArretTravail, idArret, mainManager);
            }

            /// <summary>
            /// A record counts as declared when PaieQueriesHelper.GetDSNArretTravail returns an
            /// entry for this nature and id.
            /// </summary>
            private static bool _dejaSignale(NatureDSN nature, Guid idArret, IPaieMainManager mainManager)
            {
                return PaieQueriesHelper.GetDSNArretTravail(
                nature,
                idArret,
                mainManager,
                false
                ) != null;
            }
        }
        #endregion Classe ListeVuesSalarieArretTravailDSN

        #region Classe ListeColonnesArretTravail

        /// <summary>
        /// Column set for the arrêt consultation list. Each InfoColonne pairs a property name of
        /// VueSalarieArretTravailDSN with its header label, width and visibility flags.
        /// </summary>
        public class ListeColonnesArretTravail
        {
            /// <summary>
            /// A public GetEnumerator lets foreach run over an instance even though the class
            /// implements no interface. Columns come out in the order they are yielded.
            /// </summary>
            public IEnumerator<InfoColonne> GetEnumerator()
            {
                yield return new InfoColonne("CodeSalarie", "Matricule", width: 80, visible: true);
                yield return new InfoColonne("NomSalarie", "Nom", width: 150, visible: true);
                yield return new InfoColonne("PrenomSalarie", "Prénom", width: 150, visible: true);
                yield return new InfoColonne("MotifArretLibelle", "Motif d'arrêt", width: 80, visible: true);
                yield return new InfoColonne("DernierJourTravaille", "DJT", width: 82, visible: true);
                yield return new InfoColonne("DateFinPrevisionnelle", "Fin", width: 82, visible: true);
                // Boolean properties pass typeof(bool); the other columns leave out the type
                // argument.
                yield return new InfoColonne("Prolongation", "Prolongation", typeof(bool), width: 80, visible: true);
                yield return new InfoColonne("MotifReprise", "Motif reprise", width: 80, visible: true);
                yield return new InfoColonne("DateReprise", "Date reprise", width: 82, visible: true);
                yield return new InfoColonne("RepriseAnticipee", "Reprise anticipée", typeof(bool), width: 80, visible: true);
                yield return new InfoColonne("DateValidite", "Date validité", width: 82, visible: true);
                // The three subrogation columns have visible set to false and visibleDansMenuListe
                // set to true.
                yield return new InfoColonne("Subrogation", "Subrogation", typeof(bool), width: 80, visible: false, visibleDansMenuListe: true);
                yield return new InfoColonne("DateDebutSubrogation", "Début subrogation", width: 82, visible: false, visibleDansMenuListe: true);
                yield return new InfoColonne("DateFinSubrogation", "Fin subrogation", width: 82, visible: false, visibleDansMenuListe: true);
            }
        }
        #endregion Classe ListeColonnesArretTravail

        #region Classe ListeColonnesArretTravailEtReprise

        /// <summary>
        /// Column set for the combined arrêt and reprise list. It starts with Commentaire under the
        /// "Type" header, so each row reads "Arrêt" or "Reprise". It adds DateDebut and leaves out
        /// Prolongation.
        /// </summary>
        public class ListeColonnesArretTravailEtReprise
        {
            public IEnumerator<InfoColonne> GetEnumerator()
            {
                yield return new InfoColonne("Commentaire", "Type", width: 70, visible: true);

                yield return new InfoColonne("CodeSalarie", "Matricule", width: 80, visible: true);
                yield return new InfoColonne("NomSalarie", "Nom", width: 150, visible: true);
                yield return new InfoColonne("PrenomSalarie", "Prénom", width: 150, visible: true);
                yield return new InfoColonne("MotifArretLibelle", "Motif d'arrêt", width: 80, visible: true);
                yield return new InfoColonne("DernierJourTravaille", "DJT", width: 82, visible: true);
                // DateDebut is flagged not visible with visibleDansMenuListe, like the subrogation
                // columns below.
                yield return new InfoColonne("DateDebut", "Début", width: 82, visible: false, visibleDansMenuListe: true);

                yield return new InfoColonne("DateFinPrevisionnelle", "Fin", width: 82, visible: true);
                yield return new InfoColonne("RepriseAnticipee", "Reprise anticipée", typeof(bool), width: 80, visible: true);
                yield return new InfoColonne("DateReprise", "Date reprise", width: 82, visible: true);
                yield return new InfoColonne("MotifReprise", "Motif reprise", width: 80, visible: true);
                yield return new InfoColonne("DateValidite", "Date validité", width: 82, visible: true);

                yield return new InfoColonne("Subrogation", "Subrogation", typeof(bool), width: 80, visible: false, visibleDansMenuListe: true);
                yield return new InfoColonne("DateDebutSubrogation", "Début subrogation", width: 82, visible: false, visibleDansMenuListe: true);
                yield return new InfoColonne("DateFinSubrogation", "Fin subrogation", width: 82, visible: false, visibleDansMenuListe: true);
            }
        }
        #endregion Classe ListeColonnesArretTravailEtReprise

        #region Classe VueSalarieAmorcageDonneesDSN

        /// <summary>
        /// View of one amorçage record, built like the arrêt view: values are read from the record
        /// at construction, and InstanceId is kept for reloading. Views are ordered by employee
        /// code, then Commentaire.
        /// </summary>
        public class VueSalarieAmorcageDonneesDSN : IComparable<VueSalarieAmorcageDonneesDSN>
        {
            /// <summary>
            /// Exclu, the names, NatureAmorcage, Nature and Commentaire have private setters, so
            /// only the fill method sets them. The id, code, date and NePasSignaler can also be set
            /// from outside.
            /// </summary>
            public bool Exclu
            {
                get; private set;
            }

            public Guid IdAmorcage
            {
                get; set;
            }

            public string CodeSalarie
            {
                get; set;
            }
            public string NomSalarie
            {
                get; private set;
            }
            public string PrenomSalarie
            {
                get; private set;
            }

            public string NatureAmorcage
            {
                get; private set;
            }
            public UbiDate DateEvenement
            {
                get; set;
            }

            public bool NePasSignaler
            {
                get; set;
            }

            public NatureDSN Nature
            {
                get; private set;
            }

            public string Commentaire
            {
                get; private set;
            }

            #region Méthodes "fill"

            private void _fillSalarieAmorcageDonneesVariablesDSN(
            NatureDSN nature,
            ISalarieAmorcageDonneesVariablesDSN amorcage,
            IPaieMainManager mainManager)
            {
                Exclu = amorcage.Exclu;

                IdAmorcage = amorcage.InstanceId;

                NePasSignaler = amorcage.NePasSignaler;

                DateEvenement = amorcage.DateEvenement;
                // Stores the enum's display label, not the enum value.
                NatureAmorcage = amorcage.NatureAmorcage.GetLabelFromEnum();

                Nature = nature;
                // Every amorçage view gets the same Commentaire, so the last key of CompareTo
                // never separates two amorçage views.
                Commentaire = "Amorçage";

                // Same null-guarded identity fill as the arrêt view. Without a DADSU link or a
                // Salarie, the code stays null and sorts as an empty string.
                ISalarieDADSU salarieDadsu = amorcage.SalarieDADSU;
                if (salarieDadsu != null)
                {
                    ISalarie salarie = salarieDadsu.Salarie;
                    if (salarie != null)
                    {
                        CodeSalarie = salarie.Code;
                        NomSalarie = salarie.Nom;
                        PrenomSalarie = salarie.Prenom;
                    }
                }
            }
            #endregion MÉTHODES "fill"

            /// <summary>
            /// nature is stored as given; the list's AddAmorcage passes NatureDSN.SignalAmorcage.
            /// </summary>
            public VueSalarieAmorcageDonneesDSN(
            NatureDSN nature,
            ISalarieAmorcageDonneesVariablesDSN amorcage,
            IPaieMainManager mainManager)
            {
                _fillSalarieAmorcageDonneesVariablesDSN(nature, amorcage, mainManager);
            }

            /// <summary>
            /// Accès au ISalarieAmorcageDonneesVariablesDSN associé
            /// </summary>
            public ISalarieAmorcageDonneesVariablesDSN GetSalarieAmorcageDonneesVariablesDSNFromVue(IPaieMainManager mainManager)
            {
                // Reloads the source amorçage record by IdAmorcage from the DSN declaration
                // manager.
                return mainManager.DeclarationDSNManager.GetSalarieAmorcageDonneesVariablesDSN(IdAmorcage);
            }

            /// <summary>
            /// Because Commentaire is the same on every view, the order in practice comes from the
            /// employee code alone. A view with an empty IdAmorcage compares equal to all others.
            /// </summary>
            public int CompareTo(VueSalarieAmorcageDonneesDSN other)
            {
                Guid idSalarieDeclarationDSN = this.IdAmorcage;

                if (idSalarieDeclarationDSN == Guid.Empty)
                {
                    return 0;
                }

                string codeSalarie = CodeSalarie == null ? string.Empty : CodeSalarie;
                string codeSalarieOther = other.CodeSalarie == null ? string.Empty : other.CodeSalarie;

                int comparison = codeSalarie.CompareTo(codeSalarieOther);
                if (comparison != 0)
                {
                    return comparison;
                }

                return (Commentaire != null && other.Commentaire != null) ?
                    Commentaire.CompareTo(other.Commentaire) :
                    0;
            }
        }
        #endregion Classe VueSalarieAmorcageDonneesDSN

        #region Classe ListeVuesAmorcageDonneesDSN

        /// <summary>
        /// Sortable list of amorçage views, filled by the static builders below and ordered by
        /// VueSalarieAmorcageDonneesDSN.CompareTo.
        /// </summary>
        public class ListeVuesAmorcageDonneesDSN : List<VueSalarieAmorcageDonneesDSN>
        {
            private void AddAmorcage(
            ISalarieAmorcageDonneesVariablesDSN amorcage,
            IPaieMainManager mainManager)
            {
                Add(new VueSalarieAmorcageDonneesDSN(NatureDSN.SignalAmorcage, amorcage, mainManager));
            }

            /// <summary>
            /// Consultation list for amorçage records. It uses the same employee, declared-status
            /// and inclusive date filters as RemplitListeArretsTravail, but reads no technical
            /// specification.
            /// </summary>
            public static ListeVuesAmorcageDonneesDSN RemplitListeAmorcageDonneesVariables(
            IPaieMainManager mainManager,
            bool filtreSalariesActive, Predicate<string> estSalarieAutorise,
            UbiDate dateDebutSelection, UbiDate dateFinSelection,
            bool declares, bool nonDeclares)
            {
                Dictionary<Guid, string> matriculesByIdSalarieDadsu = new Dictionary<Guid, string>();

                ListeVuesAmorcageDonneesDSN returnValue = new ListeVuesAmorcageDonneesDSN();

                foreach (ISalarieAmorcageDonneesVariablesDSN amorcage in mainManager.DeclarationDSNManager.GetAllSalarieAmorcageDonneesVariablesDSNs())
                {
                    if (filtreSalariesActive && estSalarieAutorise != null)
                    {
                        string matricule = FindMatriculeSalarieDadsu(matriculesByIdSalarieDadsu, amorcage.IdSalarieDadsu, mainManager);
                        if (!estSalarieAutorise(matricule))
                        {
                            continue;
                        }
                    }

                    // Same rule as the arrêt list: with both flags true no query is made, and with
                    // both false every record is dropped.
                    if (!declares || !nonDeclares)
                    {
                        bool dejaSignale = _dejaSignaleAmorcage(amorcage.InstanceId, mainManager);
                        if (!dejaSignale)
                        {
                            dejaSignale = _dejaSignaleReprise(amorcage.InstanceId, mainManager);
                        }

                        if ((dejaSignale && !declares) || (!dejaSignale && !nonDeclares))
                        {
                            continue;
                        }
                    }

                    // Records without DatePriseEnCompte pass. Others must fall between the two
                    // selection dates, both inclusive.
                    if (amorcage.DatePriseEnCompte == null ||
                        (amorcage.DatePriseEnCompte >= dateDebutSelection &&
                        amorcage.DatePriseEnCompte <= dateFinSelection))
                    {
                        returnValue.AddAmorcage(amorcage, mainManager);
                    }
                }

                returnValue.Sort();
                return returnValue;
            }

            /// <summary>
            /// Builds the amorçage rows to signal, leaving out excluded records and those marked
            /// NePasSignaler. Unless tous is set, records that already have a SignalAmorcage DSN
            /// entry are left out too. When addAmorcage is false, the list stays empty.
            /// </summary>
            public static ListeVuesAmorcageDonneesDSN RemplitListeAmorcageDonneesVariablesPourCreationSignalement(
            IPaieMainManager mainManager,
                 bool filtreSalariesActive, Predicate<string> estSalarieAutorise,
                 bool tous, bool addAmorcage)
            {
                Dictionary<Guid, string> matriculesByIdSalarieDadsu = new Dictionary<Guid, string>();

                ListeVuesAmorcageDonneesDSN returnValue = new ListeVuesAmorcageDonneesDSN();

                foreach (ISalarieAmorcageDonneesVariablesDSN amorcage in mainManager.DeclarationDSNManager.GetAllSalarieAmorcageDonneesVariablesDSNs())
                {
                    if (amorcage.Exclu)
                    {
                        continue;
                    }

                    if (filtreSalariesActive && estSalarieAutorise != null)
                    {
                        string matricule = FindMatriculeSalarieDadsu(matriculesByIdSalarieDadsu, amorcage.IdSalarieDadsu, mainManager);
                        if (!estSalarieAutorise(matricule))
                        {
                            continue;
                        }
                    }

                    // Unlike the arrêt builder, no motif or specification-version test applies
                    // here.
                    if (addAmorcage && !amorcage.NePasSignaler)
                    {
                        if (tous || !_dejaSignaleAmorcage(amorcage.InstanceId, mainManager))
                        {
                            returnValue.AddAmorcage(amorcage, mainManager);
                        }
                    }
                }

                returnValue.Sort();
                return returnValue;
            }

            /// <summary>
            /// Applies the same checks as
            /// RemplitListeAmorcageDonneesVariablesPourCreationSignalement and returns true at the
            /// first record that passes, without building any view.
            /// </summary>
            public static bool ExistAmorcageDonneesVariablesPourCreationSignalement(
            IPaieMainManager mainManager,
            bool filtreSalariesActive, Predicate<string> estSalarieAutorise,
                  bool tous, bool addAmorcage)
            {
                Dictionary<Guid, string> matriculesByIdSalarieDadsu = new Dictionary<Guid, string>();

                foreach (ISalarieAmorcageDonneesVariablesDSN amorcage in mainManager.DeclarationDSNManager.GetAllSalarieAmorcageDonneesVariablesDSNs())
                {
                    if (!amorcage.Exclu)
                    {
                        if (filtreSalariesActive && estSalarieAutorise != null)
                        {
                            string matricule = FindMatriculeSalarieDadsu(matriculesByIdSalarieDadsu, amorcage.IdSalarieDadsu, mainManager);
                            if (!estSalarieAutorise(matricule))
                            {
                                continue;
                            }
                        }

                        if (addAmorcage && !amorcage.NePasSignaler)
                        {
                            if (tous || !_dejaSignaleAmorcage(amorcage.InstanceId, mainManager))
                            {
                                return true;
                            }
                        }
                    }
                }

                // Also the result when addAmorcage is false, or when every record is excluded or
                // filtered out.
                return false;
            }

            private static bool _dejaSignaleAmorcage(Guid idAmorcage, IPaieMainManager mainManager)
            {
                return _dejaSignale(NatureDSN.SignalAmorcage, idAmorcage, mainManager);
            }

            private static bool _dejaSignaleReprise(Guid idAmorcage, IPaieMainManager mainManager)
            {
                return _dejaSignale(NatureDSN.SignalAmorcage, idAmorcage, mainManager);
            }

            /// <summary>
            /// A record counts as declared when PaieQueriesHelper.GetDSNAmorcageDonneeVariable
            /// returns an entry for this nature and id.
            /// </summary>
            private static bool _dejaSignale(NatureDSN nature, Guid idAmorcage, IPaieMainManager mainManager)
            {
                return PaieQueriesHelper.GetDSNAmorcageDonneeVariable(
                nature,
                idAmorcage,
                mainManager,
                false
                ) != null;
            }
        }
        #endregion Classe ListeVuesAmorcageDonneesDSN

        #region Classe ListeColonnesAmorcageDonneesVariables

        /// <summary>
        /// Columns for the amorçage list, all visible, with the event date first. The names match
        /// properties of VueSalarieAmorcageDonneesDSN.
        /// </summary>
        public class ListeColonnesAmorcageDonneesVariables
        {
            public IEnumerator<InfoColonne> GetEnumerator()
            {
                yield return new InfoColonne("DateEvenement", "Date", width: 92, visible: true);
                yield return new InfoColonne("CodeSalarie", "Matricule", width: 120, visible: true);
                yield return new InfoColonne("NomSalarie", "Nom", width: 200, visible: true);
                yield return new InfoColonne("PrenomSalarie", "Prénom", width: 200, visible: true);
                yield return new InfoColonne("NatureAmorcage", "Nature Amorcage", width: 150, visible: true);
            }
        }
        #endregion Classe ListeColonnesAmorcageDonneesVariables

        #region Classe VueSalarieActionsDSN

        /// <summary>
        /// ViewClass FilterElement SalarieActions
        /// </summary>
        public partial class VueSalarieActionsDSN : IComparable<VueSalarieActionsDSN>
        {
            /// <summary>
            /// Salarie action id
            /// </summary>
            public Guid IdSalarieAction
            {
                // Set only inside the class, from the action's InstanceId in
                // FillSalarieActionsDSN.
                get;
                private set;
            }

            /// <summary>
            /// Code établissement
            /// </summary>
            public string CodeEtablissement
            {
                get; private set;
            }

            /// <summary>
            /// Intitulé établissement
            /// </summary>
            public string IntituleEtablissement
            {
                get; private set;
            }

            /// <summary>
            /// Code salarié
            /// </summary>
            public string CodeSalarie
            {
                get; set;
            }

            /// <summary>
            /// Nom
            /// </summary>
            public string NomSalarie
            {
                get; private set;
            }

            /// <summary>
            /// Prénom
            /// </summary>
            public string PrenomSalarie
            {
                get; private set;
            }

            /// <summary>
            /// Date Déclaration
            /// </summary>
            public UbiDate DateDSN
            {
                get; set;
            }

            /// <summary>
            /// Date Déclaration en string
            /// </summary>
            public string StrDateDSN
            {
                // Filled from DateDSN by PaieOutils.LibelleMoisAnnee during FillSalarieActionsDSN.
                // Setting DateDSN later does not refresh it.
                get; set;
            }

            /// <summary>
            /// Code Contexte
            /// </summary>
            public string StrCodeContexte
            {
                // Holds the text returned by DSNPaieHelper.ActionsSalarieCodeContexteToFullString,
                // not the raw context code.
                get; set;
            }

            /// <summary>
            /// Date d'acquisition définitive
            /// </summary>
            public UbiDate DateAcquisitionDefinitive
            {
                get; set;
            }

            /// <summary>
            /// Date d'attribution
            /// </summary>
            public UbiDate DateAttribution
            {
                get; set;
            }

            /// <summary>
            /// Fraction du gain d'acquisition, en %
            /// </summary>
            public decimal? FractionGainAcquisitionFr
            {
                // Nullable, and taken as is from the action record, so null passes through
                // unchanged.
                get; set;
            }

            /// <summary>
            /// Nombre d'actions
            /// </summary>
            public int NombreActions
            {
                get; set;
            }

            /// <summary>
            /// Valeur unitaire d'une action
            /// </summary>
            public decimal ValeurUnitaireAction
            {
                get; set;
            }

            /// <summary>
            /// Identifiant national du salarié auquel l'entreprise a attribué des actions
            /// </summary>
            public string IdentifiantNIR
            {
                get; set;
            }

            /// <summary>
            /// Identifiant non signifiant attribué par la Sécurité sociale
            /// </summary>
            public string IdentifiantNTT
            {
                get; set;
            }

            #region Remplissage de la vue

            /// <summary>
            /// Remplissage d'un view class pour l'entité ISalarieActionsDSN
            /// </summary>
            /// <param name="action">Entité SalarieActionsDSN</param>
            /// <param name="mainManager">Main manager</param>
            private void FillSalarieActionsDSN(ISalarieActionsDSN action, IPaieMainManager mainManager)
            {
                // Finds the employee by the action's MatriculeSalarie through the salaries
                // manager. If none is found, the establishment and identity properties stay unset,
                // but the action fields below are still filled.
                ISalarie salarie = mainManager.SalariesManager.GetSalarieBySK(action.MatriculeSalarie);

                if (salarie != null)
                {
                    CodeSalarie = salarie.Code;
                    // The establishment is reached through the employee's SalariePoste, and its
                    // RaisonSociale is shown as the intitulé.
                    IEtablissement etab = salarie.SalariePoste.Etablissement;
                    CodeEtablissement = etab.Code;
                    IntituleEtablissement = etab.RaisonSociale;
                    NomSalarie = salarie.Nom;
                    PrenomSalarie = salarie.Prenom;
                }

                // These values come from the action itself and are set whether or not the employee
                // was found.
                IdSalarieAction = action.InstanceId;
                DateDSN = action.DateDSN;
                // DateDSN is kept both as a date and as the month-year label built by
                // PaieOutils.LibelleMoisAnnee.
                StrDateDSN = PaieOutils.LibelleMoisAnnee(action.DateDSN);
                StrCodeContexte = DSNPaieHelper.ActionsSalarieCodeContexteToFullString(action.CodeContexte);
                DateAcquisitionDefinitive = action.DateAcquisitionDefinitive;
                DateAttribution = action.DateAttribution;
                FractionGainAcquisitionFr = action.FractionGainAcquisitionFr;
                NombreActions = action.NombreActions;
                ValeurUnitaireAction = action.ValeurUnitaireAction;
                IdentifiantNIR = action.IdentifiantNIR;
                IdentifiantNTT = action.IdentifiantNTT;
            }
            #endregion Remplissage de la vue
        }
        #endregion Classe VueSalarieActionsDSN
    }
}
