/*
 * Builds the report of payments to organisations for one or more DSN declarations on a
 * LocalReport. The constructor runs PrepareListes, which either loads each DSN of _listeDSNs under
 * a client lock through a DSNPaieManager whose loader calls EditionCallback, or sends an existing
 * manager's envoi group straight to EditionCallback. Each callback feeds AjouteListeVersement,
 * which fills the current declaration's detail and total lines. The declarations list is the main
 * data source. SubReportProcessing supplies each row's lines to the sub-report and drops
 * declarations once printed, so rows must be rendered in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using Microsoft.Reporting.WinForms;

using Valdera.Kernel.Meta;

using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;

using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;

using AlteTra.Model.Dossier;

using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;

using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using static AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNPaie;
using Valdera.Kernel.Core;

using AlteTra.Model.Declarations;


using AlteTra.CalculsDADSU.Fiches.DSN;




using Sage.Common.Tools;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// Classe qui s'occupe de l'édition des versements organismes.
    /// Utilisée pour l'impression en PDF et à afficher dans une fenêtre.
    /// </summary>
    public class EditionVersementsOrganismeDSN : EditionInReportViewer
    {
        /// <summary>
        /// DSN being loaded in list mode. GetLibelleDeclaration reads its label first and falls
        /// back to the manager's stored DSN only when this is null, as in single-manager mode.
        /// </summary>
        private IDSNAncetre _declarationDSNEnCoursDeChargement = null;
        /// <summary>
        /// In list mode this is set only while one DSN is being loaded and is reset to null after
        /// each load. When passed to the constructor it is kept for the whole run.
        /// AjouteListeVersement reads versements through it.
        /// </summary>
        private DSNPaieManager _dsnPaieManager;
        private readonly IPaieMainManager _paieMainManager;
        private readonly List<Guid> _listeDSNs;
        private readonly InfosLogicielPaie _infosLogicielPaie;

        private VersementsOrganismeDeclarationEdition _declarationEnCours = null;
        private VersementsOrganismeDSNParametre _parametres;
        /// <summary>
        /// Main data source of the report, one entry per loaded DSN in load order; entries are
        /// removed as they are printed.
        /// </summary>
        private List<VersementsOrganismeDeclarationEdition> _listeDeclarations = new List<VersementsOrganismeDeclarationEdition>();
        /// <summary>
        /// Detail and total lines of each declaration, keyed by the same objects held in
        /// _listeDeclarations.
        /// </summary>
        private Dictionary<VersementsOrganismeDeclarationEdition, List<VersementsOrganismeDetailEdition>> _listeVersements
            = new Dictionary<VersementsOrganismeDeclarationEdition, List<VersementsOrganismeDetailEdition>>();
        /// <summary>
        /// Counts calls of SupprimeObjetsImprimes; on every 1000th call memory is released and the
        /// count restarts at 0.
        /// </summary>
        private int _count;
        /// <summary>
        /// Starts at -1 so the first DSN loaded in list mode gets index 0; single-manager mode sets
        /// it to 0 directly.
        /// </summary>
        private int _indiceDeclarationEnCours = -1;
        /// <summary>
        /// True until the current DSN's label has been found; while it is true, each callback opens
        /// a new declaration entry.
        /// </summary>
        private bool _nouvelleDeclaration = true;

        /// <summary>
        /// Pour chaque déclatation concernée, il faut préparer la liste des versements organismes correspondant et
        /// les groupements possibles. Il y a une liste de versements organismes par déclaration.
        /// </summary>
        /// <param name="infosLogicielPaie"></param>
        internal EditionVersementsOrganismeDSN(byte asyncProgress,
                                                LocalReport localReport,
                                                bool dejaBloque,
                                                string titreRapport,
                                                VersementsOrganismeDSNParametre parametres,
                                                DSNPaieManager dsnPaieManager,
                                                IPaieMainManager paieMainManager,
                                                List<Guid> listeDSNs,
                                                InfosLogicielPaie infosLogicielPaie)
          : base(localReport, ListeRapports.DSN_EditionVersementsOrganisme_Fichier, infosLogicielPaie, dejaBloque)
        {
            _infosLogicielPaie = infosLogicielPaie;
            _paieMainManager = paieMainManager;
            _listeDSNs = listeDSNs;
            _parametres = parametres;

            // Storing the manager before PrepareListes makes it take the single-DSN branch. With
            // no manager it loads every id of listeDSNs instead.
            if (dsnPaieManager == null)
                PrepareListes(infosLogicielPaie, asyncProgress);
            else
            {
                _dsnPaieManager = dsnPaieManager;
                PrepareListes(infosLogicielPaie, asyncProgress);
            }

            // A cancelled or empty load leaves the report without its data source and parameters.
            if (Cancelled)
                return;

            Report.DataSources.Add(new ReportDataSource("VersementsOrganismeDeclaration_DS", _listeDeclarations));

            AddParametre("Titre", titreRapport);
            AddParametre("NomEditeur", EditionDADSUHelper.GetNomEditeurLogiciel(infosLogicielPaie));
            // Report parameter values are strings, so the flag is passed as "True" or "False".
            AddParametre("SautPageOrganisme", parametres.SautPageOrganisme ? "True" : "False");
        }

        /// <summary>
        /// Returns false when valeur sorts before borneInf or after borneSup according to
        /// PaieOutils.CompareNullableProperty. An empty or null bound is not checked. A comparison
        /// result of zero keeps the value, so both bounds are inclusive.
        /// </summary>
        private bool ValeurSelectionnee(string valeur, string borneInf, string borneSup)
        {
            if (!string.IsNullOrEmpty(borneInf) && PaieOutils.CompareNullableProperty(borneInf, valeur) > 0)
                return false;
            if (!string.IsNullOrEmpty(borneSup) && PaieOutils.CompareNullableProperty(valeur, borneSup) > 0)
                return false;
            return true;
        }

        private string GetLibelleDeclaration()
        {
            string libelle = string.Empty;
            // Returns the label only on the first call for a declaration and clears
            // _nouvelleDeclaration at that point; later calls return an empty string. If no DSN is
            // found, the flag stays set and the label is empty.
            if (_nouvelleDeclaration)
            {
                IDSNAncetre ancetre = _declarationDSNEnCoursDeChargement ?? _dsnPaieManager.Dsn.DSNStockee;
                if (ancetre != null)
                {
                    libelle = ancetre.Libelle;
                    _nouvelleDeclaration = false;
                }
            }
            return libelle;
        }

        private bool GroupeExclus(RubriqueGroupe groupe)
        {
            // True only for a payroll group marked GenerePaieExclu and false for a null group. The
            // explicit cast requires any other group to be a DSNRubriqueGroupePaie.
            DSNRubriqueGroupePaie groupePaie = (DSNRubriqueGroupePaie)groupe;
            return groupePaie != null && groupePaie.StatutGroupe == StatutGroupeDSN.GenerePaieExclu;
        }

        /// <summary>
        /// Récupération de la liste des versements organismes de la déclaration.
        /// Et de la liste des composants de versements organismes, pour les DSN en S2.3.
        /// </summary>
        /// <param name="groupeLu"></param>
        private void AjouteListeVersement(RubriqueGroupe groupeLu)
        {
            // Walks the group tree depth first until it reaches an S21.G00.11 group. There it
            // takes every versement of the whole DSN, not only those under this group, and stops
            // descending.
            if (groupeLu.Numero == "S21.G00.11")
            {
                List<VersementsOrganismeDetailEdition> listVersemntsOrg = null;
                List<FDSNVersement> listVersements = _dsnPaieManager.Dsn.GetVersements();

                // When the DSN has no versement list, the walk continues into this group's
                // children.
                if (listVersements != null)
                {
                    // Reuses the list already opened for the current declaration, so repeated
                    // visits append to it rather than replace it.
                    if (_listeVersements.ContainsKey(_declarationEnCours))
                    {
                        listVersemntsOrg = _listeVersements[_declarationEnCours];
                    }
                    else
                    {
                        listVersemntsOrg = new List<VersementsOrganismeDetailEdition>();
                        _listeVersements.Add(_declarationEnCours, listVersemntsOrg);
                    }

                    if (listVersemntsOrg != null)
                    {
                        // The foreach casts each FDSNVersement to FDSNVersementOPS, so the list
                        // must hold only that type.
                        foreach (FDSNVersementOPS versement in listVersements)
                        {
                            if (GroupeExclus(versement.Groupe))
                                continue;

                            // Unless MontantZero is set, a versement is left out when its amount,
                            // converted from DADSU format to a decimal, equals zero.
                            if (!_parametres.MontantZero && 
                                DADSUDecimalHelper.StringToDecimal(DADSUDecimalHelper.ConvertDADSUFormatToLocalFormat(versement.Montant)) == decimal.Zero)
                                continue;

                            // A versement with components gives one line per component; one
                            // without components gives a single line with a null component.
                            if (versement.ComposantsVersement != null
                                && versement.ComposantsVersement.Count > 0)
                            {
                                foreach (FDSNComposantVersement composant in versement.ComposantsVersement)
                                {
                                    VersementsOrganismeDetailEdition ligneTemp = new VersementsOrganismeDetailEdition(versement, composant, _parametres.DsnCahierTechnique);
                                    listVersemntsOrg.Add(ligneTemp);
                                }
                            }
                            else
                            {
                                VersementsOrganismeDetailEdition ligneTemp = new VersementsOrganismeDetailEdition(versement, null, _parametres.DsnCahierTechnique);
                                listVersemntsOrg.Add(ligneTemp);
                            }
                        }

                        // Sorting happens before the totals are appended, so the total lines stay
                        // after all detail lines.
                        listVersemntsOrg.Sort();

                        // Sums line amounts by payment mode; lines without a mode go under "Aucun
                        // mode de paiement". With DetailBanque the key is prefixed by IBAN and
                        // BIC, so the same mode at two banks gives two totals. Example: lines of
                        // 100 and 50 with mode "A" give one total "A" of 150.
                        Dictionary<string, decimal> regroupement = new Dictionary<string, decimal>();
                        foreach (VersementsOrganismeDetailEdition versementOrg in listVersemntsOrg)
                        {
                            string cléRegroupement = versementOrg.ModePaiement != null ? versementOrg.ModePaiement : "Aucun mode de paiement";
                            if (_parametres.DetailBanque)
                                cléRegroupement = versementOrg.Iban + " " + versementOrg.Bic + " - " + cléRegroupement;
                            if (!regroupement.ContainsKey(cléRegroupement))
                                regroupement.Add(cléRegroupement, versementOrg.Montant);
                            else
                                regroupement[cléRegroupement] += versementOrg.Montant;
                        }

                        foreach (KeyValuePair<string, decimal> paiement in regroupement)
                        {
                            listVersemntsOrg.Add(new VersementsOrganismeDetailEdition(paiement.Key, paiement.Value));
                        }
                    }

                    return;
                }
            }

            // Any other group is searched through the children currently being evaluated.
            foreach (RubriqueGroupe groupeEnfant in groupeLu.GroupesEnfantsMessageEnCoursEvaluation)
                AjouteListeVersement(groupeEnfant);
        }

        /// <summary>
        /// Méthode de callback de la méthode de chargement d'une DSN du manager paie.
        /// Souvent utilisée pour vérifier si l'utilisateur a demandé l'arrêt du processus de chargement et pour
        /// initialiser la fenêtre d'avancement en fonction de l'avancement du chargement.
        /// </summary>
        /// <param name="groupeCached"></param>
        /// <param name="groupe"></param>
        /// <param name="groupesCached"></param>
        /// <param name="rubriquesCached"></param>
        /// <param name="errorContainer"></param>
        /// <param name="args"></param>
        private void EditionCallback(DSNGroupeCached groupeCached,
                                     RubriqueGroupe groupe,
                                     ListDSNGroupesCached groupesCached,
                                     ListDSNRubriquesCached rubriquesCached,
                                     UbiErrorContainer errorContainer,
                                     ref LectureCallBackArgs args)
        {
            // Opens a declaration entry only while _nouvelleDeclaration is set, so every callback
            // for one DSN adds its versements to the same entry. Only the group argument is used.
            if (_nouvelleDeclaration)
            {
                _declarationEnCours = new VersementsOrganismeDeclarationEdition(_indiceDeclarationEnCours, GetLibelleDeclaration());
                _listeDeclarations.Add(_declarationEnCours);
            }
            AjouteListeVersement(groupe);
        }

        /// <summary>
        /// Préparation des listes d'objets EditionPaie avec les valeurs des objets données et des objets recherchés.
        /// </summary>
        private void PrepareListes(InfosLogicielPaie infosLogicielPaie, byte asyncProgress)
        {
            // Becomes false once any DSN has been loaded or an envoi group has been found; if it
            // stays true, the edition is marked cancelled.
            bool infosManquantes = true;
            if (_dsnPaieManager == null)
            {
                // Ids that match no DSN are skipped without moving the declaration index.
                foreach (Guid idDSN in _listeDSNs)
                {
                    IDSNAncetre dsn = _paieMainManager.DeclarationDSNManager.GetDSNAncetreByPK(idDSN);
                    if (dsn == null)
                        continue;
                    // Blocage de la DSN si pas dejà bloquée au niveau du point CL
                    using (DeclarationsHelper.Blocage blocage
                      = DeclarationsHelper.Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.DSN_Impression, dsn.InstanceId, _paieMainManager))
                    {
                        // The lock is held for the whole load and released when the using block
                        // ends. A DSN that cannot be locked is only recorded through
                        // AddNonImprimee.
                        if (blocage.OK)
                        {
                            _declarationDSNEnCoursDeChargement = dsn;
                            // Index and flag are advanced before loading, so EditionCallback opens
                            // a fresh declaration with the next index.
                            _indiceDeclarationEnCours++;
                            _nouvelleDeclaration = true;

                            // A DSN not yet initialised is regenerated and read again, so the
                            // manager is built on the regenerated data.
                            if (!dsn.Initialisee)
                            {
                                UbiErrorContainer errorContainer = _paieMainManager.DeclarationDSNManager.RegenererDSN(idDSN, _infosLogicielPaie, 0);
                                dsn = _paieMainManager.DeclarationDSNManager.GetDSNAncetreByPK(idDSN);
                            }

                            _dsnPaieManager = new DSNPaieManager(dsn, _infosLogicielPaie);

                            // The loader returns false when stopped. This marks the edition
                            // cancelled and ends the loop after the current lock is released.
                            Cancelled = !_dsnPaieManager.ChargementClient_PourEdition<LectureCallBackArgs>(infosLogicielPaie.MarqueLogicielPaie,
                                                                                                             new LectureCallback<LectureCallBackArgs>(EditionCallback),
                                                                                                             asyncProgress);

                            infosManquantes = false;

                            // Clearing the manager keeps it tied to one DSN; the next DSN gets a
                            // fresh manager.
                            _dsnPaieManager = null;
                            if (Cancelled)
                                return;
                        }
                        else
                            AddNonImprimee(dsn.Libelle);
                    }
                }
            }
            else
            {
                // Single-manager mode handles one declaration at index 0. It uses only the envoi
                // group, which AjouteListeVersement walks down to S21.G00.11.
                _indiceDeclarationEnCours = 0;
                LectureCallBackArgs args = null;
                FDSNEnvoi envoi = null;

                //Envoi
                envoi = _dsnPaieManager.Dsn.GetEnvoi();
                RubriqueGroupe groupe = envoi?.Groupe;
                if (groupe != null)
                {
                    // Called directly rather than by a loader, so the other callback arguments are
                    // null.
                    EditionCallback(null, groupe, null, null, null, ref args);
                    infosManquantes = false;
                }
            }

            if (infosManquantes)
                Cancelled = true;
        }

        /// <summary>
        /// Préparation du rapport détail des banques pour les salariés appelé depuis CETTE impression; ie avec l'instruction "LoadSubreportDefinition..."
        /// </summary>
        protected override void ChargeSousRapports()
        {
            // Registers the detail-list sub-report under its sub-report name and subscribes
            // SubReportProcessing, so each row's lines can be supplied when that row is rendered.
            base.ChargeSousRapports();
            this.Report.LoadSubreportDefinition(ListeRapports.DSN_EditionVersementsOrganismeListe_SousRapport, ListeRapports.GetReportDefinition(ListeRapports.DSN_EditionVersementsOrganismeListe_Fichier));
            Report.SubreportProcessing += new SubreportProcessingEventHandler(SubReportProcessing);
        }

        /// <summary>
        /// Suppression des objets d'une déclaration déjà imprimée jusqu'à l'indice dernierIndice
        /// </summary>
        /// <param name="dernierIndice"></param>
        /// <returns></returns>
        private bool SupprimeObjetsImprimes(int dernierIndice)
        {
            // An empty list returns at once without counting toward memory release. With
            // dernierIndice inside the list, that declaration's lines are emptied and it leaves
            // _listeDeclarations while its key stays in _listeVersements. With an index past the
            // end, every declaration and its dictionary entry are cleared. Always returns false.
            // Example: with three declarations, index 0 removes the first and the former second
            // becomes index 0.
            if (_listeDeclarations.Count == 0)
                return false;

            if (dernierIndice < _listeDeclarations.Count)
            {
                VersementsOrganismeDeclarationEdition temp = _listeDeclarations[dernierIndice];
                List<VersementsOrganismeDetailEdition> listVersements = _listeVersements[temp];
                for (int i = listVersements.Count - 1; i >= 0; i--)
                {
                    VersementsOrganismeDetailEdition itemVersement = listVersements[i];
                    listVersements.Remove(itemVersement);
                }
                _listeDeclarations.Remove(temp);
            }
            else
                while (_listeDeclarations.Count > 0)
                {
                    List<VersementsOrganismeDetailEdition> listVersements = _listeVersements[_listeDeclarations[0]];
                    while (listVersements.Count > 0)
                        listVersements.Remove(listVersements[0]);
                    _listeVersements.Remove(_listeDeclarations[0]);
                    _listeDeclarations.Remove(_listeDeclarations[0]);
                }

            // Memory release is triggered per 1000 removal calls, not per declaration.
            _count++;
            if (_count == 1000)
            {
                DADSUPaieHelper.LibereMemoire();
                _count = 0;
            }
            return false;
        }

        /// <summary>
        /// Récupération de l'indice de la déclaration active grâce au paramètre du rapport.
        /// Le numéro de ligne est inférieur de 1 à l'indice de la déclaration dans la liste car le "Num ligne" est toujours spécifié comme
        /// 1 (premier élément du listing), nous travaillons avec un indice pour la liste des déclarations.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private int GetIndiceDeclaration(SubreportProcessingEventArgs e)
        {
            // Example: NumLigne "1" gives index 0 and "3" gives 2; without a NumLigne parameter
            // the result is -1.
            foreach (ReportParameterInfo item in e.Parameters)
            {
                if (item.Name == "NumLigne")
                    return Convert.ToInt32(item.Values[0]) - 1;
            }

            return -1;
        }

        /// <summary>
        /// Méthode appelée à chaque rendu de ligne du rapport. On vérifie le sous rapport en cours de rendu et 
        /// on charge la bonne liste des objets à afficher.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            int indiceDeclaration = GetIndiceDeclaration(e);

            // A row after the first means the previous declaration has been printed, so it is
            // removed and the next one moves to index 0. Example: NumLigne 2 gives 1, which is
            // reset to 0; the first declaration is dropped and the former second is served. This
            // expects rows to be rendered in order, each once.
            if (indiceDeclaration > 0)
            {
                // le prochain indiceDeclaration devrait être celui cour dans la suppression
                indiceDeclaration = 0;
                SupprimeObjetsImprimes(indiceDeclaration);
            }

            // Nothing is supplied once every declaration has been removed.
            if (_listeDeclarations.Count == 0)
                return;
            if (indiceDeclaration >= _listeDeclarations.Count)
                return;

            VersementsOrganismeDeclarationEdition declaration = _listeDeclarations[indiceDeclaration];
            List<VersementsOrganismeDetailEdition> listVersements = _listeVersements[declaration];
            // Only the data set named VersementsOrganismeDetailEdition_DS receives the
            // declaration's lines.
            foreach (string item in e.DataSourceNames)
            {
                if (item == "VersementsOrganismeDetailEdition_DS")
                    AddDataSource(e, item, listVersements);
            }
        }

        protected override void DisposeLocalData()
        {
            // SupprimeObjetsImprimes returns false, so the loop runs once with index 0 and removes
            // at most the first declaration. The references to both collections are then dropped.
            int i = -1;

            do
            {
                ++i;
            } while (SupprimeObjetsImprimes(i));

            _listeDeclarations = null;
            _listeVersements = null;
        }
    }
}
