/*
 * Reads a payroll import stream with an XmlTextReader and writes each recognised top-level element
 * into the data model, one transaction per object. Importe drives the loop. Date and flag elements
 * update local state that later objects use. Each object element is first gathered into an
 * ElementsImport tree by ImporteObjet, then passed to a dedicated Importe* method that runs the
 * matching *ImportHelperBis, commits, and updates the per-category counters and durations. The
 * calculation setup is purged lazily on the first ParametrageVariable and finally after the loop,
 * with regularisations and user-modified data carried between those steps in instance fields.
 * Importe ends by optionally creating monthly DSN, linking versements to establishments, and
 * appending a text report built from the counters.
 */
using AlteTra.Velnefen.Bulletins;
using AlteTra.Velnefen.Main;
using AlteTra.Velnefen.Salaries;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using AlteTra.Model.ImportPaie;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Xml;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using UbiDate = Valdera.Kernel.DateTime.UbiDate;
using HelperDossier = AlteTra.Velnefen.Dossier;
using HelperSalaries = AlteTra.Velnefen.Salaries;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Helper pour importer en lot des données.
    /// </summary>
    /// <remarks></remarks>
	internal class ImportDonneesHelper
    {
        //variable
        //temps
        private TimeSpan _dureeCaisses = TimeSpan.Zero;
        /// <summary>
        /// Each duration is a wall-clock span taken with DateTime.Now and summed per category. It
        /// includes failed attempts, because the clock is read before the transaction opens and the
        /// difference is added after it whatever the commit result. Durations appear only in the
        /// detailed report. None of these fields is ever reset, so calling Importe twice on one
        /// instance adds the second run to the first.
        /// </summary>
        private TimeSpan _dureeEtablissements = TimeSpan.Zero;
        private TimeSpan _dureeSalaries = TimeSpan.Zero;
        private TimeSpan _dureeDADSU = TimeSpan.Zero;
        private TimeSpan _dureeAED = TimeSpan.Zero;
        private TimeSpan _dureeDSNAmorcageDonnees = TimeSpan.Zero;
        private TimeSpan _dureeDSNArretTravail = TimeSpan.Zero;
        private TimeSpan _dureeCICE = TimeSpan.Zero;
        private TimeSpan _dureeRubriques = TimeSpan.Zero;
        private TimeSpan _dureeVariables = TimeSpan.Zero;
        private TimeSpan _dureeBulletins = TimeSpan.Zero;
        private TimeSpan _dureeEmetteurDADSU = TimeSpan.Zero;
        private TimeSpan _dureeParametragesCalcul = TimeSpan.Zero;

        //caisses
        private int _nbCaisses;
        /// <summary>
        /// Fields suffixed Xml count elements reached in the stream, success or not. The unsuffixed
        /// counterpart counts only objects whose commit produced no error. The report prints them
        /// as committed/read: for example, five Caisse elements with one failing commit give
        /// "Caisses : 4/5".
        /// </summary>
        private int _nbCaissesXml;
        /// <summary>
        /// Summed from the helper's sub-object count, and only after a successful commit, so
        /// addresses of failed caisses are never counted.
        /// </summary>
        private int _nbCaissesAdresse;

        //etablissements
        private int _nbEtablissements;
        private int _nbEtablissementsXml;
        private int _nbEtablissementsAdresse;
        /// <summary>
        /// Besides the report, a non-zero value makes Importe link external contract versements to
        /// establishments once the loop ends.
        /// </summary>
        private int _nbEtablissementsContrats;
        private int _nbEtablissementsVariables;

        //salaries
        private int _nbSalaries;
        /// <summary>
        /// Each salarié sub-counter below is fed by the matching getter of SalarieImportHelperBis
        /// after a successful commit only.
        /// </summary>
        private int _nbSalariesXml;
        private int _nbSalariesAbsences;
        private int _nbSalariesAdresse;
        private int _nbSalariesArretsTravail;
        private int _nbSalariesChangementsSituation;
        private int _nbSalariesChomage;
        private int _nbSalariesContrats;
        private int _nbSalariesContratsTravail;
        private int _nbSalariesHistoriques;
        private int _nbSalariesLieuxTravail;
        private int _nbSalariesVariables;

        //dadsu
        private int _nbDADSU;
        private int _nbDADSUXml;

        //attestation employeur
        private int _nbAED;
        private int _nbAEDXml;

        //variables DSN
        private int _nbDSNAmorcageDonnees;
        private int _nbDSNAmorcageDonneesXml;

        //arrêt de travail dsn
        private int _nbDSNArretTravail;
        private int _nbDSNArretTravailXml;

        //cice
        private int _nbCICE;
        private int _nbCICEXml;

        //rubriques
        private int _nbRubriques;
        private int _nbRubriquesXml;

        //variables
        private int _nbVariables;
        private int _nbVariablesXml;

        //bulletin
        private int _nbBulletins;
        private int _nbBulletinsXml;
        /// <summary>
        /// The cumul counters are totals over all committed bulletins, not per bulletin.
        /// </summary>
        private int _nbBulletinsCumulsDADSU;
        private int _nbBulletinsCumulsDSIJ;
        private int _nbBulletinsRubriques;
        private int _nbBulletinsVariables;
        /// <summary>
        /// The two Max fields keep the largest rubrique and variable counts seen on any single
        /// committed bulletin, for the detailed report.
        /// </summary>
        private int _nbBulletinsRubriquesMax;
        private int _nbBulletinsVariablesMax;
        /// <summary>
        /// Null until the first committed bulletin; afterwards the earliest DateDebut among
        /// committed bulletins.
        /// </summary>
        private UbiDate _periodeMin;
        /// <summary>
        /// Null until the first committed bulletin; afterwards the latest DateFin among committed
        /// bulletins. Together with _periodeMin it gives the period shown in the report.
        /// </summary>
        private UbiDate _periodeMax;

        //emetteur DADSU
        private int _nbEmetteurDADSU;
        private int _nbEmetteurDADSUXml;
        /// <summary>
        /// For the emitter, the detailed report only says whether any address or contact was
        /// imported; these totals are tested against zero and never printed.
        /// </summary>
        private int _nbEmetteurDADSUAdresse;
        private int _nbEmetteurDADSUContact;

        //paramétrage calcul
        private int _nbParametragesCalcul;
        /// <summary>
        /// The same committed/read pair as for the other categories, plus rubrique and variable
        /// association totals taken from ParametrageCalculImportHelperBis.
        /// </summary>
        private int _nbParametragesCalculXml;
        private int _nbParametragesCalculRubriques;
        private int _nbParametragesCalculVariables;

        /// <summary>
        /// Progress mode given by the caller. Only the value 1 makes AfficheProgressionAndStop
        /// report progress and honour a stop request. It is also passed unchanged to the automatic
        /// monthly DSN creation.
        /// </summary>
        private readonly byte _asyncProgress;

        /// <summary>
        /// Liste des rubriques du cahier technique
        /// </summary>
        private ListeSxxBases _listeRubriquesCahierTechnique;

        /// <summary>
        /// Liste des données de paramétrage calcul pour paie externe modifiées par l'utilisateur
        /// </summary>
        private readonly List<ICalculDonnee> _calculsDonneesPaieExterneModifieesUtilisateur
            = new List<ICalculDonnee>();

        /// <summary>
        /// Données (calculs/regularisations) de régularisation à re-créer après import. 
        /// </summary>
        private readonly Dictionary<string, List<Guid>> _regularisationsCalculs = new Dictionary<string, List<Guid>>();

        /// <summary>
        /// Initialise une nouvelle instance de la classe.
        /// </summary>
        /// <param name="asyncProgress"></param>
        /// <remarks></remarks>
        public ImportDonneesHelper(byte asyncProgress)
        {
            // Counters, durations and the purge state start empty. One instance is meant to carry
            // a single import run through Importe.
            _asyncProgress = asyncProgress;
        }

        #region Importe Objet
        /// <summary>
        /// Importe un element.
        /// </summary>
        /// <param name="_xtr">Xtr.</param>
        /// <param name="currentElement">Current element.</param>
        /// <param name="elementsParent">Elements parent.</param>
        /// <remarks></remarks>
		private void ImporteObjet(XmlTextReader _xtr, string currentElement, ElementsImport elementsParent)
        {
            // Local to each recursion frame. It stays null unless a Text node is read directly
            // inside the element this frame opened, which is how a leaf value is told apart from a
            // sub-object.
            string currentValue = null;
            // Consumes nodes from the shared reader. When this call returns, the reader sits on
            // the EndElement that closed the element, so the caller continues just after it.
            while (_xtr.Read())
            {
                switch (_xtr.NodeType)
                {
                    case XmlNodeType.Element:
                        // An empty element such as <X/> produces no EndElement. Recursing into it
                        // would consume the parent's closing tag, so it is skipped and adds
                        // neither a value nor a child.
                        if (!_xtr.IsEmptyElement)
                        {
                            // The new node keeps a reference to its parent. The parent decides on
                            // the child's EndElement whether the child becomes a value or a
                            // sub-object.
                            ElementsImport elementsFils = new ElementsImport(_xtr.Name, elementsParent);
                            // The recursive call returns once the child element is closed, so
                            // deeper elements never reach this frame's switch.
                            ImporteObjet(_xtr, _xtr.Name, elementsFils);
                        }
                        break;
                    case XmlNodeType.Text:
                        // If an element held several text nodes, only the last one is kept.
                        currentValue = _xtr.Value;
                        break;
                    // XmlTextReader.Read does not stop on attribute nodes, so attribute values
                    // never enter the tree.
                    case XmlNodeType.Attribute:
                        break;
                    case XmlNodeType.EndElement:
                        // The root node passed in by Importe has no parent. Its EndElement only
                        // ends the recursion, leaving the values and children its direct children
                        // have already added to it.
                        if (elementsParent.Parent != null)
                        {
                            if (currentValue != null)
                            {
                                if (currentValue != string.Empty)
                                {
                                    // Leaf text becomes a value of the parent under the
                                    // upper-cased element name. For example,
                                    // <Salarie><Nom>X</Nom></Salarie> stores "NOM" → "X" in the
                                    // Salarie node's Valeurs; the leaf node itself is not kept.
                                    elementsParent.Parent.Valeurs.Add(currentElement.ToUpperInvariant(), currentValue);
                                }
                                else
                                {
                                    //vide, on l'ajoute pas
                                }
                            }
                            else
                            {
                                // An element with no direct text, such as
                                // <Adresse><Ville>Y</Ville></Adresse>, is attached as a child node
                                // of its parent. In that example the Adresse node holds "VILLE" →
                                // "Y" and is added to the Salarie node's Elements.
                                elementsParent.Parent.Elements.Add(elementsParent);
                            }
                        }
                        // Any EndElement seen here belongs to the element that opened this frame,
                        // because nested ones are consumed by the recursive calls, so the frame
                        // ends.
                        return;
                }
            }
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Calls the getter of every byte-array or memo property of a model object through
        /// reflection and discards the result. Whatever loading the getter performs therefore
        /// happens here, before the caller opens its import transaction.
        /// </summary>
        private static void PreloadProperties(PaieObject objetPaie)
        {
            // The factory's property list decides which properties are touched; a property is
            // chosen only by its domain, compared with the default domains of UbiByteArray and
            // UbiMemo.
            foreach (UbiProperty prop in objetPaie.GetFactory().Properties)
            {
                if (prop.Domain == UbiByteArray.DefaultDomain || prop.Domain == UbiMemo.DefaultDomain)
                {
                    // Looks up the CLR property with the same name as the model property, so the
                    // two names must match.
                    PropertyInfo p = objetPaie.GetType().GetProperty(prop.Name);
                    object value = p.GetValue(objetPaie, null);
                }
            }
        }
        #endregion

        #region Importe une caisse
        /// <summary>
        /// Importe une caisse.
        /// </summary>
        /// <param name="elements">Elements.</param>
        /// <param name="mainManager">Main manager.</param>
        /// <param name="errorContainer">Error container.</param>
        /// <remarks></remarks>
        private void ImporteCaisse(ElementsImport elements, IPaieMainManager mainManager, UbiErrorContainer errorContainer)
        {
            /* comptage */
            _nbCaissesXml++;
            // Timing starts before the transaction, so the duration covers the transfer, the
            // commit and any cancellation.
            DateTime temps = DateTime.Now;

            /* import */
            using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
            {
                // The helper is created and disposed inside the transaction scope, so its whole
                // transfer belongs to this one commit.
                using (CaisseImportHelperBis helper = new CaisseImportHelperBis(elements, mainManager))
                {
                    // Writes the collected element values into model objects within the open
                    // scope; nothing is persisted until Commit.
                    helper.TransfertPaie(null);

                    UbiErrorContainer err = new UbiErrorContainer();
                    // A fresh container collects this commit's errors alone, so success is judged
                    // per caisse and earlier errors in the caller's container do not count.
                    scope.Commit(err, true);

                    // On failure the errors are forwarded to the caller and the helper's transfer
                    // is cancelled. Counters are left unchanged, so a failing caisse shows only in
                    // the read count.
                    if (err.ErrorCount > 0)
                    {
                        errorContainer.CopyFrom(err);
                        helper.CancelTransfert();
                    }
                    else
                    {
                        /* comptage */
                        _nbCaisses++;
                        // Sub-object counts are read from the helper only after a successful
                        // commit.
                        _nbCaissesAdresse += helper.GetAdresseCount();
                    }
                }
            }

            /* comptage */
            _dureeCaisses += DateTime.Now - temps;
        }
        #endregion

        #region Importe un etablissement
        /// <summary>
        /// Importe un etablissement.
        /// </summary>
        /// <param name="debutPeriode">Debut periode.</param>
        /// <param name="finPeriode">Fin periode.</param>
        /// <param name="elements">Elements.</param>
        /// <param name="mainManager">Main manager.</param>
        /// <param name="errorContainer">Error container.</param>
        /// <param name="dadsuCahierTechnique">Dadsu cahier technique.</param>
        /// <remarks></remarks>
		private void ImporteEtablissement(UbiDate debutPeriode, UbiDate finPeriode, ElementsImport elements, IPaieMainManager mainManager, UbiErrorContainer errorContainer, AlteTra.CalculsDADSU.VueCahierTechnique.DADSUCahierTechnique dadsuCahierTechnique)
        {
            /* comptage */
            _nbEtablissementsXml++;
            DateTime temps = DateTime.Now;

            /* import */
		    using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
		    {
                // The period dates are the values of the last DateDebutPeriode and DateFinPeriode
                // read before this element, or null if none came earlier. The cahier technique is
                // the one Importe loaded once for the whole run.
                using (EtablissementImportHelperBis helper = new EtablissementImportHelperBis(debutPeriode, finPeriode, elements, mainManager, dadsuCahierTechnique))
				{ 
                    // Same sequence as for caisses: transfer, commit into a private container,
                    // then either cancel and report the errors or count the result.
                    helper.TransfertPaie(null);
			    
			        UbiErrorContainer err = new UbiErrorContainer();
                    scope.Commit(err, true);

                    if (err.ErrorCount > 0)
                    {
                        errorContainer.CopyFrom(err);
                        helper.CancelTransfert();
                    }
                    else
                    {
                        /* comptage */
                        _nbEtablissements++;
                        _nbEtablissementsAdresse += helper.GetAdresseCount();
                        // A non-zero contract total later triggers
                        // ContratExterneVersementImportHelperBis in Importe.
                        _nbEtablissementsContrats += helper.GetContratsCount();
                        _nbEtablissementsVariables += helper.GetVariablesCount();
                    }
                }
            }

            /* comptage */
            _dureeEtablissements += DateTime.Now - temps;
        }
        #endregion

        #region Importe un salarie
        /// <summary>
        /// Importe un salarie.
        /// </summary>
        /// <param name="debutPeriode">Debut periode.</param>
        /// <param name="finPeriode">Fin periode.</param>
        /// <param name="dateDebutPeriodeBulletin"> </param>
        /// <param name="dateFinPeriodeBulletin"> </param>
        /// <param name="elements">Elements.</param>
        /// <param name="mainManager">Main manager.</param>
        /// <param name="errorContainer">Error container.</param>
        /// <param name="dadsuCahierTechnique">Dadsu cahier technique.</param>
        /// <remarks></remarks>
        private void ImporteSalarie(UbiDate debutPeriode, UbiDate finPeriode, UbiDate dateDebutPeriodeBulletin, UbiDate dateFinPeriodeBulletin, ElementsImport elements, IPaieMainManager mainManager, UbiErrorContainer errorContainer, AlteTra.CalculsDADSU.VueCahierTechnique.DADSUCahierTechnique dadsuCahierTechnique)
        {
            /* comptage */
            _nbSalariesXml++;
            DateTime temps = DateTime.Now;

            // The existing salarié is searched from the element's top-level values before any
            // transaction opens. A null result is passed to the helper as is.
            ISalarie salarie = SalarieImportHelperBis.TrouveSalarie(elements.Valeurs, mainManager);

            /* preload des properties L du salarié */
            if(salarie != null)
            {
                // Large properties of the found salarié and of its poste are preloaded outside the
                // import transaction.
                PreloadProperties(salarie as SalarieObject);
                ISalariePoste poste = salarie.SalariePoste;
                // A salarié may have no poste, in which case only the salarié itself is preloaded.
                if (poste != null)
                {
                    PreloadProperties(poste as SalariePosteObject);
                }
            }

            /* import */ 
            using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
		    {
                // The helper receives both date pairs, the payroll period and the bulletin period,
                // as last read from the stream, together with the salarié found above.
                using (SalarieImportHelperBis helper = new SalarieImportHelperBis(salarie, debutPeriode, finPeriode, dateDebutPeriodeBulletin, dateFinPeriodeBulletin, elements, mainManager, dadsuCahierTechnique))
				{ 
                    helper.TransfertPaie(null);
			    
			        UbiErrorContainer err = new UbiErrorContainer();
                    // The commit covers everything the helper wrote for this salarié, so a single
                    // error rejects the whole salarié with its sub-objects.
                    scope.Commit(err, true);

                    if (err.ErrorCount > 0)
                    {
                        errorContainer.CopyFrom(err);
                        helper.CancelTransfert();
                    }
                    else
                    {
                        /* comptage */
                        _nbSalaries++;
                        // The ten sub-totals are added only for a committed salarié. In the
                        // detailed report each one appears only when non-zero.
                        _nbSalariesAbsences += helper.GetAbsencesCount();
                        _nbSalariesAdresse += helper.GetAdresseCount();
                        _nbSalariesArretsTravail += helper.GetArretsTravailCount();
                        _nbSalariesChangementsSituation += helper.GetChangementsSituationCount();
                        _nbSalariesChomage += helper.GetChomagesCount();
                        _nbSalariesContrats += helper.GetContratsCount();
                        _nbSalariesContratsTravail += helper.GetContratsTravailCount();
                        _nbSalariesHistoriques += helper.GetHistoriquesCount();
                        _nbSalariesLieuxTravail += helper.GetLieuxTravailCount();
                        _nbSalariesVariables += helper.GetVariablesCount();
                    }
                }
            }

            /* comptage */
            _dureeSalaries += DateTime.Now - temps;
        }
        #endregion

        #region Importe une DADSU
        /// <summary>
        /// Importe une DADSU.
        /// </summary>
        /// <param name="elements">Elements.</param>
        /// <param name="mainManager">Main manager.</param>
        /// <param name="errorContainer">Error container.</param>
        /// <remarks></remarks>
        private void ImporteDadsu(ElementsImport elements, IPaieMainManager mainManager, UbiErrorContainer errorContainer)
        {
            /* comptage */
            _nbDADSUXml++;
            DateTime temps = DateTime.Now;

            /* import */
            using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
            {
                // A DADSU element is transferred and committed alone; only the committed and read
                // totals are kept, with no sub-counts.
                using (DADSUImportHelperBis helper = new DADSUImportHelperBis(elements, mainManager))
                {
                    helper.TransfertPaie(null);

                    UbiErrorContainer err = new UbiErrorContainer();
                    scope.Commit(err, true);

                    if (err.ErrorCount > 0)
                    {
                        errorContainer.CopyFrom(err);
                        helper.CancelTransfert();
                    }
                    else
                    {
                        /* comptage */
                        _nbDADSU++;
                    }
                }
            }

            /* comptage */
            _dureeDADSU += DateTime.Now - temps;
        }
        #endregion

        #region Importe un AED
        /// <summary>
        /// Importe un AED.
        /// </summary>
        /// <param name="elements">Elements.</param>
        /// <param name="mainManager">Main manager.</param>
        /// <param name="errorContainer">Error container.</param>
        /// <remarks></remarks>
        private void ImporteAed(ElementsImport elements, IPaieMainManager mainManager, UbiErrorContainer errorContainer)
        {
            /* comptage */
            _nbAEDXml++;
            DateTime temps = DateTime.Now;

            /* import */
            using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
            {
                // An attestation employeur follows the same pattern as a DADSU, with its own
                // counters and duration.
                using (AEDImportHelperBis helper = new AEDImportHelperBis(elements, mainManager))
                {
                    helper.TransfertPaie(null);

                    UbiErrorContainer err = new UbiErrorContainer();
                    scope.Commit(err, true);

                    if (err.ErrorCount > 0)
                    {
                        errorContainer.CopyFrom(err);
                        helper.CancelTransfert();
                    }
                    else
                    {
                        /* comptage */
                        _nbAED++;
                    }
                }
            }

            /* comptage */
            _dureeAED += DateTime.Now - temps;
        }
        #endregion

        #region Importe des variables DSN
        /// <summary>
        /// Importe une variable DSN.
        /// </summary>
        /// <param name="elements">Elements.</param>
        /// <param name="mainManager">Main manager.</param>
        /// <param name="errorContainer">Error container.</param>
        /// <remarks></remarks>
        private void DSNAmorcageDonneesVariables(ElementsImport elements, IPaieMainManager mainManager, UbiErrorContainer errorContainer)
        {
            /* comptage */
            _nbDSNAmorcageDonneesXml++;
            DateTime temps = DateTime.Now;

            /* import */
            using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
            {
                // DSN amorçage data go through DSNAmorcagelImportHelperBis in their own
                // transaction and are counted as DSN amorçage in the report.
                using (DSNAmorcagelImportHelperBis helper = new DSNAmorcagelImportHelperBis(elements, mainManager))
                {
                    helper.TransfertPaie(null);

                    UbiErrorContainer err = new UbiErrorContainer();
                    scope.Commit(err, true);

                    if (err.ErrorCount > 0)
                    {
                        errorContainer.CopyFrom(err);
                        helper.CancelTransfert();
                    }
                    else
                    {
                        /* comptage */
                        _nbDSNAmorcageDonnees++;
                    }
                }
            }

            /* comptage */
            _dureeDSNAmorcageDonnees += DateTime.Now - temps;
        }

        #endregion

        #region Importe un DSN arrêt de travail

        /// <summary>
        /// Importe un arrêt de travail en DSN.
        /// </summary>
        /// <param name="elements">Elements.</param>
        /// <param name="mainManager">Main manager.</param>
        /// <param name="errorContainer">Error container.</param>
        /// <remarks></remarks>
        private void ImporteDsnArretTravail(ElementsImport elements, IPaieMainManager mainManager, UbiErrorContainer errorContainer)
        {
            /* comptage */
            _nbDSNArretTravailXml++;
            DateTime temps = DateTime.Now;

            /* import */
            using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
            {
                // A DSN arrêt de travail is imported in its own transaction; only the committed
                // and read totals are kept.
                using (DSNArretTravailImportHelperBis helper = new DSNArretTravailImportHelperBis(elements, mainManager))
                {
                    helper.TransfertPaie(null);

                    UbiErrorContainer err = new UbiErrorContainer();
                    scope.Commit(err, true);

                    if (err.ErrorCount > 0)
                    {
                        errorContainer.CopyFrom(err);
                        helper.CancelTransfert();
                    }
                    else
                    {
                        /* comptage */
                        _nbDSNArretTravail++;
                    }
                }
            }

            /* comptage */
            _dureeDSNArretTravail += DateTime.Now - temps;
        }

        #endregion

        #region Importe un coordonee net entreprise DSN
        /// <summary>
        /// Importe une coordonnée net entreprise DSN.
        /// </summary>
        /// <param name="elements">Elements.</param>
        /// <param name="mainManager">Main manager.</param>
        /// <param name="errorContainer">Error container.</param>
        /// <remarks></remarks>
        private void ImporteTripleNetEntrepriseDsn(ElementsImport elements, IPaieMainManager mainManager, UbiErrorContainer errorContainer)
        {
            /* import */
            using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
            {
                // Unlike the other object imports, no counter or duration is kept here, so this
                // element never appears in the report; only its errors reach the caller.
                using (DSNTripleNetEntrepriseImportHelperBis helper = new DSNTripleNetEntrepriseImportHelperBis(elements, mainManager))
                {
                    helper.TransfertPaie(null);

                    UbiErrorContainer err = new UbiErrorContainer();
                    scope.Commit(err, true);

                    if (err.ErrorCount > 0)
                    {
                        errorContainer.CopyFrom(err);
                        helper.CancelTransfert();
                    }
                }
            }
        }
        #endregion

        #region Importe un CICE
        /// <summary>
        /// Importe un CICE.
        /// </summary>
        /// <param name="elements">Elements.</param>
        /// <param name="mainManager">Main manager.</param>
        /// <param name="errorContainer">Error container.</param>
        /// <remarks></remarks>
        private void ImporteCice(ElementsImport elements, IPaieMainManager mainManager, UbiErrorContainer errorContainer)
        {
            /* comptage */
            _nbCICEXml++;
            DateTime temps = DateTime.Now;

            /* import */
            using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
            {
                // A CICE is committed on its own and counted only on success.
                using (CICEImportHelperBis helper = new CICEImportHelperBis(elements, mainManager))
                {
                    helper.TransfertPaie(null);

                    UbiErrorContainer err = new UbiErrorContainer();
                    scope.Commit(err, true);

                    if (err.ErrorCount > 0)
                    {
                        errorContainer.CopyFrom(err);
                        helper.CancelTransfert();
                    }
                    else
                    {
                        /* comptage */
                        _nbCICE++;
                    }
                }
            }

            /* comptage */
            _dureeCICE += DateTime.Now - temps;
        }
        #endregion

        #region Importe rubrique
        /// <summary>
        /// Importe une rubrique.
        /// </summary>
        /// <param name="elements">Elements.</param>
        /// <param name="mainManager">Main manager.</param>
        /// <param name="errorContainer">Error container.</param>
        /// <remarks></remarks>
        private void ImporteRubrique(ElementsImport elements, IPaieMainManager mainManager, UbiErrorContainer errorContainer)
        {
            /* comptage */
            _nbRubriquesXml++;
            DateTime temps = DateTime.Now;

            /* import */
            using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
            {
                // Each rubrique is committed separately, so one failing rubrique does not prevent
                // the others in the stream.
                using (RubriqueImportHelperBis helper = new RubriqueImportHelperBis(elements, mainManager))
                {
                    helper.TransfertPaie(null);

                    UbiErrorContainer err = new UbiErrorContainer();
                    scope.Commit(err, true);

                    if (err.ErrorCount > 0)
                    {
                        errorContainer.CopyFrom(err);
                        helper.CancelTransfert();
                    }
                    else
                    {
                        /* comptage */
                        _nbRubriques++;
                    }
                }
            }

            /* comptage */
            _dureeRubriques += DateTime.Now - temps;
        }
        #endregion

        #region Importe variable
        /// <summary>
        /// Importe une variable.
        /// </summary>
        /// <param name="elements">Elements.</param>
        /// <param name="mainManager">Main manager.</param>
        /// <param name="errorContainer">Error container.</param>
        /// <remarks></remarks>
        private void ImporteVariable(ElementsImport elements, IPaieMainManager mainManager, UbiErrorContainer errorContainer)
        {
            /* comptage */
            _nbVariablesXml++;
            DateTime temps = DateTime.Now;

            /* import */
            using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
            {
                // Each variable is committed separately with the usual committed/read counting.
                using (VariableImportHelperBis helper = new VariableImportHelperBis(elements, mainManager))
                {
                    helper.TransfertPaie(null);

                    UbiErrorContainer err = new UbiErrorContainer();
                    scope.Commit(err, true);

                    if (err.ErrorCount > 0)
                    {
                        errorContainer.CopyFrom(err);
                        helper.CancelTransfert();
                    }
                    else
                    {
                        /* comptage */
                        _nbVariables++;
                    }
                }
            }

            /* comptage */
            _dureeVariables += DateTime.Now - temps;
        }
        #endregion

        #region Importe bulletin
        /// <summary>
        /// Importe un bulletin.
        /// </summary>
        /// <param name="elements">Elements.</param>
        /// <param name="mainManager">Main manager.</param>
        /// <param name="dateDebutPeriodeBulletin">Date debut periode bulletin.</param>
        /// <param name="dateFinPeriodeBulletin">Date fin periode bulletin.</param>
        /// <param name="errorContainer">Error container.</param>
        /// <remarks></remarks>
        private void ImporteBulletin(ElementsImport elements, IPaieMainManager mainManager, UbiDate dateDebutPeriodeBulletin, UbiDate dateFinPeriodeBulletin, UbiErrorContainer errorContainer)
        {
            /* comptage */
            _nbBulletinsXml++;
            DateTime temps = DateTime.Now;

            // An existing bulletin is searched from the element values before the transaction, as
            // for salariés. Its large properties are then preloaded outside the scope.
            IBulletin bulletin = BulletinImportHelperBis.TrouveBulletin(elements.Valeurs, mainManager);

            /* preload des properties L du bulletin */
            if (bulletin != null)
            {
                PreloadProperties(bulletin as BulletinObject);
            }

            /* import */
            using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
            {
                // Only the bulletin period dates are passed. They come from the last
                // DateDebutPeriodeBulletin and DateFinPeriodeBulletin read before this element.
                using (BulletinImportHelperBis helper = new BulletinImportHelperBis(bulletin, elements, mainManager, dateDebutPeriodeBulletin, dateFinPeriodeBulletin))
                {
                    helper.TransfertPaie(null);

                    UbiErrorContainer err = new UbiErrorContainer();
                    scope.Commit(err, true);

                    if (err.ErrorCount > 0)
                    {
                        errorContainer.CopyFrom(err);
                        helper.CancelTransfert();
                    }
                    else
                    {
                        /* comptage */
                        _nbBulletins++;
                        _nbBulletinsCumulsDADSU += helper.GetCumulsDADSUCount();
                        _nbBulletinsCumulsDSIJ += helper.GetCumulDSIJCount();
                        _nbBulletinsRubriques += helper.GetRubriquesCount();
                        _nbBulletinsVariables += helper.GetVariablesCount();
                        // Keeps the largest per-bulletin counts: bulletins with 12, 30 and 20
                        // rubriques leave the maximum at 30.
                        if (_nbBulletinsRubriquesMax < helper.GetRubriquesCount()) _nbBulletinsRubriquesMax = helper.GetRubriquesCount();
                        if (_nbBulletinsVariablesMax < helper.GetVariablesCount()) _nbBulletinsVariablesMax = helper.GetVariablesCount();

                        // The committed object gives the period; if the helper's Transactable is
                        // not an IBulletin, the period bounds are not updated.
                        IBulletin blt = helper.Transactable as IBulletin;
                        if (blt != null)
                        {
                            // Widens the reported period. For example, bulletins for 01/01–31/01
                            // then 01/03–31/03 leave _periodeMin at 01/01 and _periodeMax at
                            // 31/03; the first committed bulletin sets both because they start as
                            // null.
                            if (_periodeMax == null || _periodeMax < blt.DateFin) _periodeMax = blt.DateFin;
                            if (_periodeMin == null || _periodeMin > blt.DateDebut) _periodeMin = blt.DateDebut;
                        }
                    }
                }
            }

            /* comptage */
            _dureeBulletins += DateTime.Now - temps;
        }
        #endregion

        #region Importe EmetteurDadsu
        /// <summary>
        /// Importe un EmetteurDadsu.
        /// </summary>
        /// <param name="elements">Elements.</param>
        /// <param name="mainManager">Main manager.</param>
        /// <param name="errorContainer">Error container.</param>
        /// <remarks></remarks>
        private void ImporteEmetteurDadsu(ElementsImport elements, IPaieMainManager mainManager, UbiErrorContainer errorContainer)
        {
            /* comptage */
            _nbEmetteurDADSUXml++;
            DateTime temps = DateTime.Now;

            /* import */
            using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
            {
                using (EmetteurDADSUImportHelperBis helper = new EmetteurDADSUImportHelperBis(elements, mainManager))
                {
                    helper.TransfertPaie(null);

                    UbiErrorContainer err = new UbiErrorContainer();
                    scope.Commit(err, true);

                    if (err.ErrorCount > 0)
                    {
                        errorContainer.CopyFrom(err);
                        helper.CancelTransfert();
                    }
                    else
                    {
                        /* comptage */
                        _nbEmetteurDADSU++;
                        // Only the non-zero state of these totals is used, in the detailed report.
                        _nbEmetteurDADSUAdresse += helper.GetAdresseCount();
                        _nbEmetteurDADSUContact += helper.GetContactCount();
                    }
                }
            }

            /* comptage */
            _dureeEmetteurDADSU += DateTime.Now - temps;
        }
        #endregion

        #region Mémorise les regularisations
        /// <summary>
        /// Stocks les regularisations pour pouvoir les recreer après l'import
        /// </summary>
        /// <param name="calcul"></param>
        private void SauveDonneesRegularisations(ICalculDonnee calcul)
        {
            // The null-conditional makes a null regularisation list behave like an empty one:
            // nothing is recorded.
            if (calcul.CalculsDonneesRegularisation?.Count > 0)
            {
                // Entries are grouped by calcul code, and a code's list is created on first use.
                if (!_regularisationsCalculs.ContainsKey(calcul.Code))
                {
                    _regularisationsCalculs.Add(calcul.Code, new List<Guid>());
                }
                foreach (ICalculDonneeRegularisation calculDonneeRegularisation in calcul.CalculsDonneesRegularisation)
                {
                    // Instance ids are appended, never replaced. A code saved twice with two
                    // regularisations each ends with four ids, for example [g1, g2, g3, g4].
                    _regularisationsCalculs[calcul.Code].Add(calculDonneeRegularisation.InstanceId);
                }
            }
        }
        #endregion

        #region Purge paramétrage
        /// <summary>
        /// Purge le paramétrage calcul de sortie de paie
        /// </summary>
        /// <param name="mainManager"></param>
        /// <param name="typeDeclaration"></param>
        /// <param name="errorContainer"></param>
        private void PurgeParametrageCalcul(IPaieMainManager mainManager, TypeDeclarationEnum? typeDeclaration, UbiErrorContainer errorContainer)
        {
            // Every deletion of this pass belongs to one transaction, so they are committed
            // together once the loop has gone through all calcul data.
            using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
            {
                // All calcul data of the dossier are examined, whatever declaration they belong
                // to.
                foreach (ICalculDonnee calcul in mainManager.DeclarationsManager.GetAllCalculDonnees())
                {
                    // Nothing is purged when typeDeclaration is null. For DADSU, CICE, DSN or MSA,
                    // only calculs implementing the matching interface pass. For any other
                    // declaration type, every calcul passes because none of the four clauses
                    // restricts it.
                    if (typeDeclaration.HasValue
                        && (typeDeclaration != TypeDeclarationEnum.DADSU || calcul is Model.DeclarationDADSU.ICalculDADSU)
                        && (typeDeclaration != TypeDeclarationEnum.CICE || calcul is Model.DeclarationCICE.ICalculCICE)
                        && (typeDeclaration != TypeDeclarationEnum.DSN || calcul is Model.DeclarationDSN.ICalculDSN)
                        && (typeDeclaration != TypeDeclarationEnum.MSA || calcul is Model.DeclarationMSA.ICalculMSA))
                    {
                        // Calcul data created by the user are never deleted, neither here nor
                        // later, because they are not added to the kept list.
                        if (calcul.Origine != OrigineObjet.Utilisateur)
                        {
                            bool estModifieeParUtilisateur = false;
                            //s'il y a au moins une association rubrique ou variable modifiée par l'utilisateur, on ne supprime pas la donnée de calcul 
                            foreach (IAssociationCalculDonneeRubrique assoRubrique in calcul.AssociationsCalculDonneeRubrique)
                            {
                                // One rubrique association that is user-created, disabled, or
                                // whose nature or group origin is the user marks the calcul as
                                // modified, and the scan stops there.
                                if (assoRubrique.Origine == OrigineObjet.Utilisateur || assoRubrique.Desactive
                                    || assoRubrique.NatureParentOrigine == OrigineNatureParent.Utilisateur || assoRubrique.OrigineGroupeDonnee == OrigineGroupe.Utilisateur)
                                {
                                    estModifieeParUtilisateur = true;
                                    break;
                                }
                            }
                            if (!estModifieeParUtilisateur)
                            {
                                foreach (IAssociationCalculDonneeVariable assoVariable in calcul.AssociationsCalculDonneeVariable)
                                {
                                    // Variable associations are tested the same way, except that
                                    // they have no group origin to check.
                                    if (assoVariable.Origine == OrigineObjet.Utilisateur || assoVariable.Desactive
                                        || assoVariable.NatureParentOrigine == OrigineNatureParent.Utilisateur)
                                    {
                                        estModifieeParUtilisateur = true;
                                        break;
                                    }
                                }
                            }
                            if (!estModifieeParUtilisateur)
                            {
                                // Regularisation ids are saved before Delete so they can still be
                                // read. They reach ParametrageCalculImportHelperBis through
                                // _regularisationsCalculs, to be recreated after import.
                                SauveDonneesRegularisations(calcul);
                                calcul.Delete();
                            }
                            else
                            {
                                // A calcul kept for its user changes is held in memory. It is
                                // deleted later by PurgeFinalParametrageCalcul unless the stream
                                // imports a calcul that removes it from this list.
                                _calculsDonneesPaieExterneModifieesUtilisateur.Add(calcul);
                            }
                        }
                    }
                }

                UbiErrorContainer err = new UbiErrorContainer();
                scope.Commit(err, true);

                // Purge errors are forwarded but do not stop the import; the parameter helpers
                // still run afterwards.
                if (err.ErrorCount > 0)
                {
                    errorContainer.CopyFrom(err);
                }
            }
        }
        /// <summary>
        /// Deletes the calculs the first purge had kept for their user changes and that no imported
        /// ParametrageVariable took back. Their regularisations are saved first, as in the first
        /// purge. If the first purge never ran, the list is empty and the commit has nothing to
        /// delete.
        /// </summary>
        private void PurgeFinalParametrageCalcul(IPaieMainManager mainManager, UbiErrorContainer errorContainer)
        {
            using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
            {
                foreach (ICalculDonnee calcul in _calculsDonneesPaieExterneModifieesUtilisateur)
                {
                    SauveDonneesRegularisations(calcul);
                    calcul.Delete();
                }

                UbiErrorContainer err = new UbiErrorContainer();
                scope.Commit(err, true);

                if (err.ErrorCount > 0)
                {
                    errorContainer.CopyFrom(err);
                }
            }
        }
        #endregion

        #region Importe paramétrage calcul sortie paie
        /// <summary>
        /// Importe un paramétrage calcul de sortie de paie
        /// </summary>
        /// <param name="purgeParametrage"></param>
        /// <param name="typeDeclaration"></param>
        /// <param name="elements"></param>
        /// <param name="mainManager"></param>
        /// <param name="errorContainer"></param>
        /// <param name="dadsuCahierTechnique"></param>
        /// <param name="marqueLogicielPaie"></param>
        private void ImporteParametrageCalcul(bool purgeParametrage, TypeDeclarationEnum? typeDeclaration, ElementsImport elements, IPaieMainManager mainManager, UbiErrorContainer errorContainer
            , AlteTra.CalculsDADSU.VueCahierTechnique.DADSUCahierTechnique dadsuCahierTechnique
            , string marqueLogicielPaie)
        {
            // Counted and timed like the other categories, but the purge triggered below is
            // included in the duration of the first element.
            _nbParametragesCalculXml++;
            DateTime temps = DateTime.Now;

            // The null field marks the first ParametrageVariable of the run. The cahier list is
            // built once and the first purge runs once, before any parameter element is imported,
            // so calculs brought by this stream are never hit by that purge.
            if (_listeRubriquesCahierTechnique == null)
            {
                _listeRubriquesCahierTechnique = new ListeSxxBases();
                // The rubriques of the cahier technique loaded by Importe are copied into a list
                // that every later call reuses.
                _listeRubriquesCahierTechnique.AddRange(dadsuCahierTechnique.ListeRubriquesCahierTechnique);

                if (purgeParametrage)
                {
                    // The purge flag is the value in force when the first parameter element
                    // arrives, so a ParametrageVariableAction placed after it has no effect on
                    // this purge.
                    PurgeParametrageCalcul(mainManager, typeDeclaration, errorContainer);
                }
            }
            
            using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
            {
                // The helper shares three pieces of state with this class: the cahier rubriques,
                // the kept user-modified calculs, and the saved regularisation ids that it can use
                // to recreate regularisations.
                using (ParametrageCalculImportHelperBis helper = new ParametrageCalculImportHelperBis(purgeParametrage, _listeRubriquesCahierTechnique, _calculsDonneesPaieExterneModifieesUtilisateur, _regularisationsCalculs, elements, mainManager, marqueLogicielPaie))
                {
                    helper.TransfertPaie(null);

                    UbiErrorContainer err = new UbiErrorContainer();
                    scope.Commit(err, true);

                    if (err.ErrorCount > 0)
                    {
                        errorContainer.CopyFrom(err);
                        helper.CancelTransfert();
                    }
                    else
                    {
                        /* comptage */
                        _nbParametragesCalcul++;
                        _nbParametragesCalculRubriques += helper.GetRubriquesCount();
                        _nbParametragesCalculVariables += helper.GetVariablesCount();
                    }

                    // Whatever the commit result, the calcul handled by the helper is taken out of
                    // the kept list, so PurgeFinalParametrageCalcul will not delete it.
                    ICalculDonnee calcul = helper.Transactable as ICalculDonnee;
                    if (_calculsDonneesPaieExterneModifieesUtilisateur.Contains(calcul))
                    {
                        _calculsDonneesPaieExterneModifieesUtilisateur.Remove(calcul);
                    }
                }
            }

            /* comptage */
            _dureeParametragesCalcul += DateTime.Now - temps;
        }
        #endregion

        #region AfficheProgressionAndStop
        /// <summary>
        /// Affiche la progression et/ou si l'utilisateur a demandé l'arrêt de la demande.
        /// </summary>
        /// <param name="elementEnCours">Element en cours.</param>
        /// <param name="nbElementsTotal">Nb elements total.</param>
        /// <remarks></remarks>
        private bool AfficheProgressionAndStop(int elementEnCours, int nbElementsTotal)
        {
            // Without progress mode the method always returns false, so the import can never be
            // interrupted from here.
            if (_asyncProgress != 1)
                return false;

            // The division is integer and happens before the cast, so the percentage is truncated:
            // element 3 of 7 gives 300 / 7 = 42.
            int pourcent = (int)(Math.Truncate((decimal)(elementEnCours * 100 / nbElementsTotal)));
            // Early steps of large lots would otherwise show 0 %: element 1 of 250 gives 100 / 250
            // = 0, raised to 1.
            if (pourcent < 1) pourcent = 1;

            // The progression call receives the "current/total" text and the percentage. Its
            // boolean result becomes the loop's stop flag in Importe.
            return
                PaieOutils.AffichageProgression.Progression_SetInfosAvancementAndStop(_asyncProgress, string.Format("Eléments {0}/{1} ...", elementEnCours, nbElementsTotal), pourcent);
        }
        #endregion

        #region GetMainElementName
        /// <summary>
        /// Retourne le nom d'un element principal ou null.
        /// </summary>
        /// <param name="name">Name.</param>
        /// <remarks></remarks>
		private static string GetMainElementName(string name)
        {
            //element simple
            if (name == "DateMetier")
                return name;
            else if (name == "DateDebutPeriode")
                return name;
            else if (name == "DateFinPeriode")
                return name;
            else if (name == "DateDebutPeriodeBulletin")
                return name;
            else if (name == "DateFinPeriodeBulletin")
                return name;
            else if (name == "ParametrageVariableAction")
                return name;
            else if (name == "DesactiveBTP")
                return name;
            
            //objets paie
            else if (name == "Caisse")
                return name;
            else if (name == "Etablissement")
                return name;
            else if (name == "Salarie")
                return name;
            else if (name == "DADSU")
                return name;
            else if (name == "AttestationEmployeur")
                return name;
            else if (name == "DSNArretTravail")
                return name;
            else if (name == "DSNAmorcageDonnees")
                return name;
            else if (name == "CICE")
                return name;
            else if (name == "Rubrique")
                return name;
            else if (name == "Variable")
                return name;
            else if (name == "Bulletin")
                return name;
            else if (name == "ParametrageVariable")
                return name;
            else if (name == "EmetteurDADSU")
                return name;
            else if (name == "CoordonneesNETEntrepriseDSN")
                return name;

            // Any other name, such as a wrapper root or a field inside an object, yields null.
            // Comparison is ordinal and case-sensitive. The accepted names are the same twenty-one
            // that Importe dispatches on, so the count from GetMainElementsCount matches the
            // progress steps.
            return null;
        }
        #endregion

        #region GetMainElementsCount
        /// <summary>
        /// Retourne le nombre d'elements souches du lot.
        /// </summary>
        /// <param name="xtr">Xtr.</param>
        /// <remarks></remarks>
        public static int GetMainElementsCount(XmlTextReader xtr)
        {
            // Reads the reader to its end, so the same reader cannot then be passed to Importe; a
            // second reader over the stream is needed.
            int count = 0;
            // Name of the top-level element currently open. While it is set, recognised names
            // nested inside it are not counted.
            string openedMainElement = null;

            while (xtr.Read())
            {
                if (xtr.NodeType == XmlNodeType.Element)
                {
                    // A recognised name is counted only when no main element is open. In
                    // <Salarie><Variable>…</Variable></Salarie>, only Salarie counts, which
                    // matches Importe, where ImporteObjet consumes the nested Variable.
                    if (string.IsNullOrEmpty(openedMainElement))
                    {
                        string mainElementName = GetMainElementName(xtr.Name);
                        if (!string.IsNullOrEmpty(mainElementName))
                        {
                            openedMainElement = mainElementName;
                            count++;
                        }
                    }
                }
                else if (xtr.NodeType == XmlNodeType.EndElement)
                {
                    string mainElementName = GetMainElementName(xtr.Name);
                    if (!string.IsNullOrEmpty(mainElementName))
                    {
                        // Only the closing tag with the same name as the open element reopens
                        // counting; closing tags of other recognised names nested inside it leave
                        // it open.
                        if (mainElementName == openedMainElement)
                        {
                            openedMainElement = null;
                        }
                    }
                }
            }

            // For example,
            // <Lot><DateMetier>…</DateMetier><Salarie>…</Salarie><Bulletin>…</Bulletin></Lot>
            // gives 3, since the Lot wrapper is not recognised.
            return count;
        }
        #endregion

        /// <summary>
        /// Importe des donnees a partir d'un flux xml.
        /// </summary>
        /// <param name="_xtr">Xtr.</param>
        /// <param name="mainManager">Main manager.</param>
        /// <param name="typeDeclaration">Type declaration.</param>
        /// <param name="dsnPASRAU">Dsn pasrau.</param>
        /// <param name="natureDeclaration">Nature declaration.</param>
        /// <param name="errorContainer">Error container.</param>
        /// <param name="elementsCount">Elements count.</param>
        /// <param name="rapport">Rapport.</param>
        /// <param name="rapportDetaille">Rapport detaille.</param>
        /// <param name="marqueLogicielPaie">Marque Logiciel Paie</param>
        /// <remarks></remarks>
		public void Importe(XmlTextReader _xtr, IPaieMainManager mainManager, TypeDeclarationEnum? typeDeclaration, bool? dsnPASRAU, short? natureDeclaration, UbiErrorContainer errorContainer, int elementsCount
            , ref string rapport, bool rapportDetaille
            , string marqueLogicielPaie
            )
        {
            // The four dates hold the last value read from their elements. They are passed to
            // later establishments, salariés and bulletins, so a date element must come before the
            // objects that need it in the stream.
            UbiDate debutPeriode = null;
            UbiDate finPeriode = null;
            UbiDate dateDebutPeriodeBulletin = null;
            UbiDate dateFinPeriodeBulletin = null;
            // Purge is the default when no ParametrageVariableAction element appears. It decides
            // both the first purge on the first parameter element and the final purge after the
            // loop.
            bool estPurgeParametrageCalcul = true;

            //on charge le cahier technique pour verifier les rubriques de paramétrage calcul et tous le lot sera en mémoire
            AlteTra.CalculsDADSU.VueCahierTechnique.DADSUCahierTechnique dadsuCahierTechnique = new AlteTra.CalculsDADSU.VueCahierTechnique.DADSUCahierTechnique(AlteTra.CalculsDADSU.Main.DADSUVersion.CurrentCahierVersion);
            // The cahier technique is loaded once per run and handed to every establishment,
            // salarié and parameter import.
            dadsuCahierTechnique.LectureXMLs(null, AlteTra.CalculsDADSU.Main.MessageDADSU_Cahier.Aucun);

            // The dossier's company, when there is one, has its large properties preloaded before
            // any import transaction.
            ISociete societeDossier = mainManager.DossierManager.Societe;
            if (societeDossier != null)
            {
                PreloadProperties(societeDossier as HelperDossier.SocieteObject);
            }

            // Incremented once per recognised element, matching what GetMainElementsCount counts,
            // so it can be compared with elementsCount.
            int nbElementsTraite = 0;
            //parcours JUSQU'A CE QUE :
            // - on ai atteint la fin du flux ou on ait eu une exception
            // - OU on a demandé à annuler le traitement
            bool donneesProgressionAffichees = false;
            // The stop flag is tested before Read, so after a stop request the current element is
            // finished and no further node is read.
            while (!donneesProgressionAffichees && _xtr.Read())
            {
                // The try block covers a single node. An exception is recorded in errorContainer
                // and the loop goes on with the next node, so one bad element does not end the
                // import.
                try
                {
                    // Only start tags trigger work. Unrecognised elements, such as a root wrapper,
                    // fall through, and the loop descends into their children, so recognised
                    // elements may sit inside any wrapper.
                    switch (_xtr.NodeType)
                    {
                        case XmlNodeType.Element:
                            //#region date métier
                            if (_xtr.Name == "DateMetier")
                            {
                                //-----TRAITE DATE
                                string dateString = null;
                                // The value is read by stepping the shared reader once. If the
                                // next node is not text, for example the end tag of an empty date,
                                // the date is left unset and the later end tag is ignored by the
                                // loop.
                                if (_xtr.Read() && _xtr.NodeType == XmlNodeType.Text)
                                {
                                    dateString = _xtr.Value;
                                }

                                // Without a value nothing is written, but the element still counts
                                // as a progress step.
                                if (dateString != null)
                                {
                                    //met à jour la derniere date métier envoyée
                                    using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
                                    {
                                        // The synchronisation record is created on first use, then
                                        // stamped with this date in its own transaction.
                                        IInfosSynchronisation infos = mainManager.LienPaieExterneManager.InfosSynchronisation;
                                        if (infos == null)
                                        {
                                            infos = mainManager.LienPaieExterneManager.CreateInfosSynchronisation();
                                        }
                                        // The string is handed to UbiDate unchanged; if it cannot
                                        // be parsed, any exception is caught by the loop's handler
                                        // and recorded as an error.
                                        infos.DerniereDateMetierEnvoyee = new UbiDate(dateString);

                                        UbiErrorContainer err = new UbiErrorContainer();
                                        scope.Commit(err, true);

                                        if (err.ErrorCount > 0)
                                        {
                                            errorContainer.CopyFrom(err);
                                        }
                                    }
                                }

                                /* affiche la progression */
                                donneesProgressionAffichees = AfficheProgressionAndStop(++nbElementsTraite, elementsCount);
                            }
                            //#endregion
                            //#region debut période de paie
                            else if (_xtr.Name == "DateDebutPeriode")
                            {
                                //-----TRAITE DATE 
                                string dateString = null;
                                if (_xtr.Read() && _xtr.NodeType == XmlNodeType.Text)
                                {
                                    dateString = _xtr.Value;
                                }

                                if (dateString != null)
                                {
                                    // Only the local state changes; nothing is committed for
                                    // period dates.
                                    debutPeriode = new UbiDate(dateString);
                                }

                                /* affiche la progression */
                                donneesProgressionAffichees = AfficheProgressionAndStop(++nbElementsTraite, elementsCount);
                            }
                            //#endregion
                            //#region fin période de paie
                            else if (_xtr.Name == "DateFinPeriode")
                            {
                                //-----TRAITE DATE 
                                string dateString = null;
                                if (_xtr.Read() && _xtr.NodeType == XmlNodeType.Text)
                                {
                                    dateString = _xtr.Value;
                                }

                                if (dateString != null)
                                {
                                    // Later establishments and salariés receive this value as
                                    // their period end.
                                    finPeriode = new UbiDate(dateString);
                                }

                                /* affiche la progression */
                                donneesProgressionAffichees = AfficheProgressionAndStop(++nbElementsTraite, elementsCount);
                            }
                            //#endregion
                            //#region début période de paie bulletins
                            else if (_xtr.Name == "DateDebutPeriodeBulletin")
                            {
                                //-----TRAITE DATE 
                                string dateString = null;
                                if (_xtr.Read() && _xtr.NodeType == XmlNodeType.Text)
                                {
                                    dateString = _xtr.Value;
                                }

                                if (dateString != null)
                                {
                                    // Later salariés and bulletins receive this value as their
                                    // bulletin period start.
                                    dateDebutPeriodeBulletin = new UbiDate(dateString);
                                }

                                /* affiche la progression */
                                donneesProgressionAffichees = AfficheProgressionAndStop(++nbElementsTraite, elementsCount);
                            }
                            //#endregion
                            //#region fin période de paie bulletins
                            else if (_xtr.Name == "DateFinPeriodeBulletin")
                            {
                                //-----TRAITE DATE 
                                string dateString = null;
                                if (_xtr.Read() && _xtr.NodeType == XmlNodeType.Text)
                                {
                                    dateString = _xtr.Value;
                                }

                                if (dateString != null)
                                {
                                    // Besides later salariés and bulletins, this value enables
                                    // automatic monthly DSN creation after the loop when the
                                    // declaration is a DSN of nature 1.
                                    dateFinPeriodeBulletin = new UbiDate(dateString);
                                }

                                /* affiche la progression */
                                donneesProgressionAffichees = AfficheProgressionAndStop(++nbElementsTraite, elementsCount); 
                            }
                            //#endregion
                            //#region action du paramétrage calcul
                            //information sur la purge ou non du paramétrage calcul
                            else if (_xtr.Name == "ParametrageVariableAction")
                            {
                                //-----TRAITE ACTION 
                                string action = null;
                                if (_xtr.Read() && _xtr.NodeType == XmlNodeType.Text)
                                {
                                    action = _xtr.Value;
                                }

                                if (action != null)
                                {
                                    // Every action except Suite turns purging on, so a
                                    // ParametrageVariableAction of Suite keeps existing
                                    // calculation setup.
                                    estPurgeParametrageCalcul = DonneeImportHelperBis.GetAction(action) != ActionImportEnum.Suite;
                                }

                                /* affiche la progression */
                                donneesProgressionAffichees = AfficheProgressionAndStop(++nbElementsTraite, elementsCount);
                            }
                            //#endregion
                            //#region désactivation BTP
                            //information sur la désactivation du BTP pour le CICE de la société
                            else if (_xtr.Name == "DesactiveBTP")
                            {
                                //-----TRAITE ACTION 
                                string action = null;
                                if (_xtr.Read() && _xtr.NodeType == XmlNodeType.Text)
                                {
                                     action = _xtr.Value;
                                }

                                // An empty or missing value leaves the company's setting
                                // untouched.
                                if (!string.IsNullOrEmpty(action))
                                {
                                    //met à jour la désactivation BTP de la société
                                    using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
                                    {
                                        // Without a company nothing is committed and no error is
                                        // raised.
                                        ISociete societe = mainManager.DossierManager.Societe;
                                        if (societe != null)
                                        {
                                            // Only the exact text "1" turns the flag on; any other
                                            // non-empty value, such as "0" or "true", turns it
                                            // off.
                                            societe.CICEDesactiveBTP = (action == "1");

                                            UbiErrorContainer err = new UbiErrorContainer();
                                            scope.Commit(err, true);

                                            if (err.ErrorCount > 0)
                                            {
                                                errorContainer.CopyFrom(err);
                                            }
                                        }
                                    }
                                }

                                /* affiche la progression */
                                donneesProgressionAffichees = AfficheProgressionAndStop(++nbElementsTraite, elementsCount); 
                            }
                            //#endregion
                            //#region import caisse
                            else if (_xtr.Name == "Caisse")
                            {
                                //-----IMPORTE
                                ElementsImport caisseImport = new ElementsImport(_xtr.Name, null);
                                // The element's subtree is gathered into a parentless root node;
                                // when ImporteObjet returns, the reader is on the Caisse end tag.
                                ImporteObjet(_xtr, _xtr.Name, caisseImport);

                                //-----IMPORTE CAISSE
                                ImporteCaisse(caisseImport, mainManager, errorContainer);

                                /* affiche la progression */
                                donneesProgressionAffichees = AfficheProgressionAndStop(++nbElementsTraite, elementsCount);
                            }
                            //#endregion
                            //#region import etablissement
                            else if (_xtr.Name == "Etablissement")
                            {
                                //-----IMPORTE
                                ElementsImport etablissementImport = new ElementsImport(_xtr.Name, null);
                                // Establishments use the payroll period dates as they stand at
                                // this point in the stream.
                                ImporteObjet(_xtr, _xtr.Name, etablissementImport);

                                //-----IMPORTE ETABLISSEMENT
                                ImporteEtablissement(
                                    debutPeriode, finPeriode
                                    , etablissementImport, mainManager, errorContainer
                                    , dadsuCahierTechnique
                                    );

                                /* affiche la progression */
                                donneesProgressionAffichees = AfficheProgressionAndStop(++nbElementsTraite, elementsCount);
                            }
                            //#endregion
                            //#region import salarie
                            else if (_xtr.Name == "Salarie")
                            {
                                //-----IMPORTE
                                ElementsImport salarieImport = new ElementsImport(_xtr.Name, null);
                                // Salariés receive both the payroll period and the bulletin period
                                // current at this point.
                                ImporteObjet(_xtr, _xtr.Name, salarieImport);

                                //-----IMPORTE SALARIE
                                ImporteSalarie(
                                    debutPeriode, finPeriode
                                    , dateDebutPeriodeBulletin, dateFinPeriodeBulletin
                                    , salarieImport, mainManager, errorContainer
                                    , dadsuCahierTechnique
                                    );

                                /* affiche la progression */
                                donneesProgressionAffichees = AfficheProgressionAndStop(++nbElementsTraite, elementsCount);
                            }
                            //#endregion
                            //#region import DADSU
                            else if (_xtr.Name == "DADSU")
                            {
                                //-----IMPORTE
                                ElementsImport dadsuImport = new ElementsImport(_xtr.Name, null);
                                // The DADSU subtree is read fully before its helper runs.
                                ImporteObjet(_xtr, _xtr.Name, dadsuImport);

                                //-----IMPORTE DADSU
                                ImporteDadsu(dadsuImport, mainManager, errorContainer);

                                /* affiche la progression */
                                donneesProgressionAffichees = AfficheProgressionAndStop(++nbElementsTraite, elementsCount);
                            }
                            //#endregion
                            //#region import AED
                            else if (_xtr.Name == "AttestationEmployeur")
                            {
                                //-----IMPORTE
                                ElementsImport aedImport = new ElementsImport(_xtr.Name, null);
                                // Attestation employeur elements are dispatched to ImporteAed.
                                ImporteObjet(_xtr, _xtr.Name, aedImport);

                                //-----IMPORTE AED
                                ImporteAed(aedImport, mainManager, errorContainer);

                                /* affiche la progression */
                                donneesProgressionAffichees = AfficheProgressionAndStop(++nbElementsTraite, elementsCount);
                            }
                            //#endregion
                            //#region import arrêt de travail / DSN
                            else if (_xtr.Name == "DSNArretTravail")
                            {
                                //-----IMPORTE
                                ElementsImport DSNArretTravailImport = new ElementsImport(_xtr.Name, null);
                                // DSN arrêt de travail elements are gathered and then imported in
                                // their own transaction.
                                ImporteObjet(_xtr, _xtr.Name, DSNArretTravailImport);

                                //-----IMPORTE ARRET DE TRAVAIL DSN
                                ImporteDsnArretTravail(DSNArretTravailImport, mainManager, errorContainer);

                                /* affiche la progression */
                                donneesProgressionAffichees = AfficheProgressionAndStop(++nbElementsTraite, elementsCount);
                            }
                            //#endregion
                            //#region import des données d'amorçage DSN
                            else if (_xtr.Name == "DSNAmorcageDonnees")
                            {
                                //-----IMPORTE
                                ElementsImport DSNAmorcagelImport = new ElementsImport(_xtr.Name, null);
                                // DSN amorçage elements are routed to the amorçage import method.
                                ImporteObjet(_xtr, _xtr.Name, DSNAmorcagelImport);

                                //-----IMPORTE VARIABLES DSN
                                DSNAmorcageDonneesVariables(DSNAmorcagelImport, mainManager, errorContainer);

                                /* affiche la progression */
                                donneesProgressionAffichees = AfficheProgressionAndStop(++nbElementsTraite, elementsCount);
                            }
                            //#endregion
                            //#region import CICE
                            else if (_xtr.Name == "CICE")
                            {
                                //-----IMPORTE
                                ElementsImport ciceImport = new ElementsImport(_xtr.Name, null);
                                // A CICE subtree is read and imported as a single object.
                                ImporteObjet(_xtr, _xtr.Name, ciceImport);

                                //-----IMPORTE CICE
                                ImporteCice(ciceImport, mainManager, errorContainer);

                                /* affiche la progression */
                                donneesProgressionAffichees = AfficheProgressionAndStop(++nbElementsTraite, elementsCount);
                            }
                            //#endregion
                            //#region import rubrique
                            else if (_xtr.Name == "Rubrique")
                            {
                                //-----IMPORTE
                                ElementsImport rubriqueImport = new ElementsImport(_xtr.Name, null);
                                // Rubrique elements are collected and then committed one by one.
                                ImporteObjet(_xtr, _xtr.Name, rubriqueImport);

                                //-----IMPORTE RUBRIQUE
                                ImporteRubrique(rubriqueImport, mainManager, errorContainer);

                                /* affiche la progression */
                                donneesProgressionAffichees = AfficheProgressionAndStop(++nbElementsTraite, elementsCount);
                            }
                            //#endregion
                            //#region import variable
                            else if (_xtr.Name == "Variable")
                            {
                                //-----IMPORTE
                                ElementsImport variableImport = new ElementsImport(_xtr.Name, null);
                                // Variable elements at top level are imported here; a Variable
                                // nested inside another object is part of that object's subtree
                                // instead.
                                ImporteObjet(_xtr, _xtr.Name, variableImport);

                                //-----IMPORTE VARIABLE
                                ImporteVariable(variableImport, mainManager, errorContainer);

                                /* affiche la progression */
                                donneesProgressionAffichees = AfficheProgressionAndStop(++nbElementsTraite, elementsCount);
                            }
                            //#endregion
                            //#region import bulletin
                            else if (_xtr.Name == "Bulletin")
                            {
                                //-----IMPORTE
                                ElementsImport bulletinImport = new ElementsImport(_xtr.Name, null);
                                // Bulletins use the bulletin period dates current at this point in
                                // the stream.
                                ImporteObjet(_xtr, _xtr.Name, bulletinImport);

                                //-----IMPORTE BULLETIN
                                ImporteBulletin(bulletinImport,
                                    mainManager, dateDebutPeriodeBulletin, dateFinPeriodeBulletin,
                                    errorContainer);

                                /* affiche la progression */
                                donneesProgressionAffichees = AfficheProgressionAndStop(++nbElementsTraite, elementsCount);
                            }
                            //#endregion
                            //#region import parametrage calcul
                            else if (_xtr.Name == "ParametrageVariable")
                            {
                                //-----IMPORTE
                                ElementsImport parametrageCalculImport = new ElementsImport(_xtr.Name, null);
                                // The purge flag passed here matters only on the first
                                // ParametrageVariable, which also triggers the first purge.
                                ImporteObjet(_xtr, _xtr.Name, parametrageCalculImport);

                                //-----IMPORTE PARAMETRAGE CALCUL
                                ImporteParametrageCalcul(
                                    estPurgeParametrageCalcul, typeDeclaration
                                    , parametrageCalculImport, mainManager, errorContainer
                                    , dadsuCahierTechnique
                                    , marqueLogicielPaie
                                    );
                                /* affiche la progression */
                                donneesProgressionAffichees = AfficheProgressionAndStop(++nbElementsTraite, elementsCount);
                            }
                            //#endregion
                            //#region import emetteur DADSU
                            else if (_xtr.Name == "EmetteurDADSU")
                            {
                                //-----IMPORTE
                                ElementsImport EmetteurDADSU = new ElementsImport(_xtr.Name, null);
                                // The emitter subtree is gathered and then imported with its
                                // address and contact.
                                ImporteObjet(_xtr, _xtr.Name, EmetteurDADSU);

                                //-----IMPORTE EMETTEUR DADSU
                                ImporteEmetteurDadsu(EmetteurDADSU, mainManager, errorContainer);

                                /* affiche la progression */
                                donneesProgressionAffichees = AfficheProgressionAndStop(++nbElementsTraite, elementsCount);
                            }
                            else if (_xtr.Name == "CoordonneesNETEntrepriseDSN")
                            {
                                //-----IMPORTE
                                ElementsImport tripleNetEntrepriseDSNImport = new ElementsImport(_xtr.Name, null);
                                // Coordonnées NET entreprise are imported without being counted in
                                // the report.
                                ImporteObjet(_xtr, _xtr.Name, tripleNetEntrepriseDSNImport);

                                //-----IMPORTE LA COORDONNEE NETENTREPRISE DSN
                                ImporteTripleNetEntrepriseDsn(tripleNetEntrepriseDSNImport, mainManager, errorContainer);

                                /* affiche la progression */
                                donneesProgressionAffichees = AfficheProgressionAndStop(++nbElementsTraite, elementsCount);
                            }
                            //#endregion
                            break;
                        // End tags need no work here, because object subtrees are consumed by
                        // ImporteObjet and date values by the single Read above.
                        case XmlNodeType.EndElement:
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // A UbiException carrying an error container passes its own errors on; one
                    // whose container is empty, or any other exception, is recorded by its message
                    // alone.
                    if (ex is UbiException && ((UbiException)ex).ErrorContainer != null)
                    {
                        if (((UbiException)ex).ErrorContainer.ErrorCount == 0)
                            errorContainer.AddError(ex.Message);
                        // The errors of the exception's own container are copied into the
                        // caller's container.
                        else
                            errorContainer.CopyFrom(((UbiException)ex).ErrorContainer);
                    }
                    else
                    {
                        // Non-Ubi exceptions lose their type and stack; only the message reaches
                        // errorContainer.
                        errorContainer.AddError(ex.Message);
                    }
                }
            }

            // The bulletin helper's static purge list is cleared after every run, interrupted or
            // not, so nothing leaks into the next import.
            BulletinImportHelperBis.ClearListeBulletinsPurges();

            // An interrupted run skips the final purge, so calcul data kept for their user changes
            // stay in place.
            if (!donneesProgressionAffichees)
            {
                // With purging off (action Suite), the kept list is never filled anyway, because
                // the first purge did not run.
                if (estPurgeParametrageCalcul)
                {
                    //après la boucle, purge du paramétrage calcul
                    PurgeFinalParametrageCalcul(mainManager, errorContainer);
                }
            }

            //on teste si on doit créer a posteriori les dsn mensuelles
            if (dateFinPeriodeBulletin != null && typeDeclaration.HasValue && typeDeclaration.Value == TypeDeclarationEnum.DSN
                && natureDeclaration.HasValue && natureDeclaration.Value == 1)
            {
                // Monthly DSN are created only for a DSN of nature 1 that has a bulletin period
                // end, and this happens even after an interruption; their errors are forwarded to
                // the caller.
                UbiErrorContainer err = new UbiErrorContainer();
                DSNCreationHelper.CreeDSNMensuellesAuto(dateFinPeriodeBulletin, dsnPASRAU, mainManager, err, _asyncProgress);
                if (err.ErrorCount > 0)
                {
                    errorContainer.CopyFrom(err);
                }
            }

            //on lie les nouveaux versement a des établissements protéine
            if (_nbCaisses != 0 || _nbEtablissementsContrats != 0)
            {
                // Versement linking runs in one transaction, and only when at least one caisse was
                // committed or at least one establishment contract was imported.
                using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
                {
                    bool isSave = false;

                    if (_nbCaisses != 0)
                    {
                        // Each helper reports whether it changed anything. The flags are combined
                        // with OR so that either change is enough to commit.
                        bool isSaveCaisseVersements = CaisseVersementImportHelperBis.AffecteParamVersementEtablissements(mainManager);
                        isSave = isSaveCaisseVersements;
                    }

                    if (_nbEtablissementsContrats != 0)
                    {
                        bool isSaveVersements = ContratExterneVersementImportHelperBis.AffecteParamVersementEtablissements(mainManager);
                        isSave = isSaveVersements || isSave;
                    }

                    // Nothing is committed when neither helper changed data; the scope then ends
                    // without Commit.
                    if (isSave)
                    {
                        // Errors from this commit go straight into the caller's container, unlike
                        // the per-object commits, which use a private one.
                        scope.Commit(errorContainer, true);
                    }
                }
            }

            //-----RAPPORT 
            StringBuilder sb = new StringBuilder();

            // The report lists only categories with at least one committed object. The header is
            // followed by a blank line only in the short form.
            sb.AppendLine("Données importées :");
            if (!rapportDetaille) sb.AppendLine("");

            if (_nbCaisses != 0)
            {
                if (rapportDetaille)
                {
                    // The detailed form adds the total duration, for example "\tCaisses : 4/5, tps
                    // = 00:00:02.5".
                    sb.AppendLine(string.Format("\tCaisses : {0}/{1}, tps = {2}", _nbCaisses, _nbCaissesXml, _dureeCaisses));
                    if (_nbCaissesAdresse != 0) sb.AppendLine(string.Format("\t\t- {0} adresse(s)", _nbCaissesAdresse));
                }
                else
                {
                    sb.AppendLine(string.Format("\tCaisses : {0}/{1}", _nbCaisses, _nbCaissesXml));
                }
            }
            if (_nbEtablissements != 0)
            {
                if (rapportDetaille)
                {
                    sb.AppendLine(string.Format("\tEtablissements : {0}/{1}, tps = {2}", _nbEtablissements, _nbEtablissementsXml, _dureeEtablissements));
                    if (_nbEtablissementsAdresse != 0) sb.AppendLine(string.Format("\t\t- {0} adresse(s)", _nbEtablissementsAdresse));
                    if (_nbEtablissementsContrats != 0) sb.AppendLine(string.Format("\t\t- {0} contrat(s)", _nbEtablissementsContrats));
                    if (_nbEtablissementsVariables != 0) sb.AppendLine(string.Format("\t\t- {0} variable(s)", _nbEtablissementsVariables));
                }
                else
                {
                    sb.AppendLine(string.Format("\tEtablissements : {0}/{1}", _nbEtablissements, _nbEtablissementsXml));
                }
            }
            // For salariés, each non-zero sub-total gets its own indented line in the detailed
            // form.
            if (_nbSalaries != 0)
            {
                if (rapportDetaille)
                {
                    sb.AppendLine(string.Format("\tSalariés : {0}/{1}, tps = {2}", _nbSalaries, _nbSalariesXml, _dureeSalaries));
                    if (_nbSalariesAbsences != 0) sb.AppendLine(string.Format("\t\t- {0} absence(s)", _nbSalariesAbsences));
                    if (_nbSalariesArretsTravail != 0) sb.AppendLine(string.Format("\t\t- {0} arrêt(s) de travail", _nbSalariesArretsTravail));
                    if (_nbSalariesAdresse != 0) sb.AppendLine(string.Format("\t\t- {0} adresse(s)", _nbSalariesAdresse));
                    if (_nbSalariesChangementsSituation != 0) sb.AppendLine(string.Format("\t\t- {0} changement(s) situation", _nbSalariesChangementsSituation));
                    if (_nbSalariesChomage != 0) sb.AppendLine(string.Format("\t\t- {0} chômage(s) partiel", _nbSalariesChomage));
                    if (_nbSalariesContrats != 0) sb.AppendLine(string.Format("\t- {0} contrat(s) prévoyance / retraite", _nbSalariesContrats));
                    if (_nbSalariesContratsTravail != 0) sb.AppendLine(string.Format("\t- {0} contrat(s) travail", _nbSalariesContratsTravail));
                    if (_nbSalariesHistoriques != 0) sb.AppendLine(string.Format("\t\t- {0} historique(s)", _nbSalariesHistoriques));
                    if (_nbSalariesLieuxTravail != 0) sb.AppendLine(string.Format("\t\t- {0} autre(s) lieu(x) de travail", _nbSalariesLieuxTravail));
                    if (_nbSalariesVariables != 0) sb.AppendLine(string.Format("\t\t- {0} variable(s)", _nbSalariesVariables));
                }
                else
                {
                    sb.AppendLine(string.Format("\tSalariés : {0}/{1}", _nbSalaries, _nbSalariesXml));
                }
            }
            if (_nbDADSU != 0)
            {
                if (rapportDetaille)
                {
                    sb.AppendLine(string.Format("\tDADSU : {0}/{1}, tps = {2}", _nbDADSU, _nbDADSUXml, _dureeDADSU));
                }
                else
                {
                    sb.AppendLine(string.Format("\tDADSU : {0}/{1}", _nbDADSU, _nbDADSUXml));
                }
            }
            if (_nbAED != 0)
            {
                if (rapportDetaille)
                {
                    sb.AppendLine(string.Format("\tAED : {0}/{1}, tps = {2}", _nbAED, _nbAEDXml, _dureeAED));
                }
                else
                {
                    sb.AppendLine(string.Format("\tAED : {0}/{1}", _nbAED, _nbAEDXml));
                }
            }
            if (_nbDSNArretTravail != 0)
            {
                if (rapportDetaille)
                {
                    sb.AppendLine(string.Format("\tDSN arrêts travails : {0}/{1}, tps = {2}", _nbDSNArretTravail, _nbDSNArretTravailXml, _dureeDSNArretTravail));
                }
                else
                {
                    sb.AppendLine(string.Format("\tDSN arrêts travails : {0}/{1}", _nbDSNArretTravail, _nbDSNArretTravailXml));
                }
            }
            if (_nbDSNAmorcageDonnees != 0)
            {
                if (rapportDetaille)
                {
                    sb.AppendLine(string.Format("\tDSN Amorçage données variables : {0}/{1}, tps = {2}", _nbDSNAmorcageDonnees, _nbDSNAmorcageDonneesXml, _dureeDSNAmorcageDonnees));
                }
                else
                {
                    sb.AppendLine(string.Format("\tDSN Amorçage données variables : {0}/{1}", _nbDSNAmorcageDonnees, _nbDSNAmorcageDonneesXml));
                }
            }
            if (_nbCICE != 0)
            {
                if (rapportDetaille)
                {
                    sb.AppendLine(string.Format("\tCICE : {0}/{1}, tps = {2}", _nbCICE, _nbCICEXml, _dureeCICE));
                }
                else
                {
                    sb.AppendLine(string.Format("\tCICE : {0}/{1}", _nbCICE, _nbCICEXml));
                }
            }
            if (_nbRubriques != 0)
            {
                if (rapportDetaille)
                {
                    sb.AppendLine(string.Format("\tRubriques : {0}/{1}, tps = {2}", _nbRubriques, _nbRubriquesXml, _dureeRubriques));
                }
                else
                {
                    sb.AppendLine(string.Format("\tRubriques : {0}/{1}", _nbRubriques, _nbRubriquesXml));
                }
            }
            if (_nbVariables != 0)
            {
                if (rapportDetaille)
                {
                    sb.AppendLine(string.Format("\tVariables : {0}/{1}, tps = {2}", _nbVariables, _nbVariablesXml, _dureeVariables));
                }
                else
                {
                    sb.AppendLine(string.Format("\tVariables : {0}/{1}", _nbVariables, _nbVariablesXml));
                }
            }
            if (_nbBulletins != 0)
            {
                if (rapportDetaille)
                {
                    sb.AppendLine(string.Format("\tBulletins : {0}/{1}, tps = {2}", _nbBulletins, _nbBulletinsXml, _dureeBulletins));
                    sb.AppendLine(string.Format("\t\tnb rubriques max = {0}", _nbBulletinsRubriquesMax));
                    sb.AppendLine(string.Format("\t\tnb variables max = {0}", _nbBulletinsVariablesMax));
                    // The period line is printed only when both bounds were set by a committed
                    // bulletin.
                    if (_periodeMin != null && _periodeMax != null) sb.AppendLine("\t\tpériode du " + PaieOutils.DateCourte(_periodeMin) + " au " + PaieOutils.DateCourte(_periodeMax));
                    if (_nbBulletinsCumulsDADSU != 0) sb.AppendLine(string.Format("\t\t- {0} cumul(s) DADSU", _nbBulletinsCumulsDADSU));
                    if (_nbBulletinsCumulsDSIJ != 0) sb.AppendLine(string.Format("\t\t- {0} cumul(s) DSIJ", _nbBulletinsCumulsDSIJ));
                    if (_nbBulletinsRubriques != 0) sb.AppendLine(string.Format("\t\t- {0} rubrique(s)", _nbBulletinsRubriques));
                    if (_nbBulletinsVariables != 0) sb.AppendLine(string.Format("\t\t- {0} variable(s)", _nbBulletinsVariables));
                }
                else
                {
                    // The short form always prints the period, formatted by PaieOutils.DateCourte
                    // from the bounds kept for committed bulletins.
                    sb.AppendLine(string.Format("\tBulletins : {0}/{1}, période du {2} au {3}", _nbBulletins, _nbBulletinsXml, PaieOutils.DateCourte(_periodeMin), PaieOutils.DateCourte(_periodeMax)));
                }
            }
            if (_nbParametragesCalcul != 0)
            {
                if (rapportDetaille)
                {
                    sb.AppendLine(string.Format("\tParamétrages calcul : {0}/{1}, tps = {2}", _nbParametragesCalcul, _nbParametragesCalculXml, _dureeParametragesCalcul));
                    if (_nbParametragesCalculRubriques != 0) sb.AppendLine(string.Format("\t\t- {0} rubriques(s)", _nbParametragesCalculRubriques));
                    if (_nbParametragesCalculVariables != 0) sb.AppendLine(string.Format("\t\t- {0} variables(s)", _nbParametragesCalculVariables));
                }
                else
                {
                    sb.AppendLine(string.Format("\tParamétrages calcul : {0}/{1}", _nbParametragesCalcul, _nbParametragesCalculXml));
                }
            }
            if (_nbEmetteurDADSU != 0)
            {
                if (rapportDetaille)
                {
                    sb.AppendLine(string.Format("\tEmetteurs DADSU : {0}/{1}, tps = {2}", _nbEmetteurDADSU, _nbEmetteurDADSUXml, _dureeEmetteurDADSU));
                    // These lines only say that addresses or contacts were imported; the totals
                    // themselves are not printed.
                    if (_nbEmetteurDADSUAdresse != 0) sb.AppendLine("\t\t- adresse");
                    if (_nbEmetteurDADSUContact != 0) sb.AppendLine("\t\t- contact");
                }
                else
                {
                    sb.AppendLine(string.Format("\tEmetteurs DADSU : {0}/{1}", _nbEmetteurDADSU, _nbEmetteurDADSUXml));
                }
            }

            // When the user stopped the run, the report ends with an interruption banner after the
            // counts reached so far.
            if (donneesProgressionAffichees)
            {
                sb.AppendLine("");
                sb.AppendLine("!!! TRAITEMENT INTERROMPU !!!");
            }

            // The text is appended to what the caller already holds, so several imports can add to
            // one report.
            rapport += sb.ToString();
        }
    }
}
