using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Imaging;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.Ribbon;
using Janus.Windows.UI.StatusBar;


using Valdera.Kernel.DateTime;

using Sage.Components.Tenant.Model;

using AlteTra.Model;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.CalculsDADSU.Main.DSN;

using AlteTra.Desktop.Main;
using AlteTra.Desktop.Forms;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Declarations.Pages;

using AlteTra.HelperSystem.Model;
using static AlteTra.Model.DeclarationDSN.DSNListeHelper;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    /// <summary>
    /// Page de suivi des DSN
    /// </summary>
    internal partial class DSN_SuiviDeclarations : Ancetre_SuiviDeclarations
    {
        #region méthodes aidant au remplissage de la grille

        /// <summary>
        /// Donne la source de données pour la remplir la grille de la page
        /// </summary>
        /// <param name="filtre">le filtre des déclarations à prendre en compte</param>
        /// <returns>La liste des objets recherchés</returns>
        protected override object GetDataSource(DeclarationsHelper.FiltreEnum filtre)
        {
            _btDsnVersements.Visible = false;
            _btDsnVersementsRetraite.Visible = true;
            _btDsnVersementsOC.Visible = true;
            if (!EstGrilleVersementRetraite(typeGrilleCourant)
                && !EstGrilleVersementOC(typeGrilleCourant)
                && !_confidentialiteDSNMensuelle.FiltreSalariesPositionne
                && !_confidentialiteDSNEvenementielle.FiltreSalariesPositionne
                && !_confidentialiteDSNMensuelle.FiltreEtablissementsPositionne
                && _confidentialiteDSNMensuelle.FiltreEtablissementsPositionne)
            {
                return null;
            }
            // The reprise historique grid passes null bounds to the list helpers, so its rows are
            // not restricted to the selected period.
            UbiDate startDSNperiod = typeGrilleCourant != TypeGrille.RepriseHistorique ? GetDebutPeriode() : null;
            UbiDate endDSNperiod = typeGrilleCourant != TypeGrille.RepriseHistorique ? GetFinPeriode() : null;

            if (!EstGrilleVersementRetraite(typeGrilleCourant) && !EstGrilleVersementOC(typeGrilleCourant))
            {
                //filtre accès établissement : Cherche d'établissement ne sera pas filtré dans ce cas -> Il sera filtré au niveau de la grille
                //filtre accès aux salariés dès le début
                //skip de changement de période
                //liste des vues
                return DSNListeHelper.ListeVuesDSN.RemplitListe(
                    GetNatureFromTypeGrille(typeGrilleCourant)
                    , DsnPASRAU
                    , CstDesign.StyleDLS
                    , PaieDesktopManager.AutoriserArchivage
                    , filtre

                    , _confidentialiteDSNMensuelle.Autorise
                    , _confidentialiteDSNEvenementielle.Autorise

                    , _confidentialiteDSNMensuelle.FiltreEtablissementsActive //filtre à prendre en compte dans la requete sql
                    , _confidentialiteDSNMensuelle.EstEtablissementAutorise //le filtre lui-même

                    , _confidentialiteDSNEvenementielle.FiltreSalariesActive //filtre à prendre en compte dans la requete sql
                    , _confidentialiteDSNEvenementielle.EstSalarieAutorise //le filtre lui-même

                , startDSNperiod
                , endDSNperiod
                , CurrentPaieMainManager);
            }
            else if (EstGrilleVersementRetraite(typeGrilleCourant))
            {
                // Création de la condition sql sur les périodes sélecetionnées

                string cmd1 = PredicatSQLListeEnumPeriodiciteSurSelecteurMultiPeriodes(CbListePeriode.CheckedValues);

                // The literal "Retraite" is passed to the helper as the payment type, together
                // with a 0 and a true argument.
                return DSNListeHelper.ListeVueVersementOpsDSN.RemplitListeVersementByType(startDSNperiod, endDSNperiod, DsnPASRAU, cmd1, ChkAfficheDetail.Checked, CurrentPaieMainManager, "Retraite", 0, true);
            }
            else if (EstGrilleVersementOC(typeGrilleCourant))
            {
                // Création de la condition sql sur les périodes sélecetionnées
                string cmd1 = PredicatSQLListeEnumPeriodiciteSurSelecteurMultiPeriodes(CbListePeriode.CheckedValues);

                // Same call as the retirement branch, but with the literal payment type
                // "Organismes complémentaires".
                return DSNListeHelper.ListeVueVersementOpsDSN.RemplitListeVersementByType(startDSNperiod, endDSNperiod, DsnPASRAU, cmd1, ChkAfficheDetail.Checked, CurrentPaieMainManager, "Organismes complémentaires", 0, true);
            }
            return null;
        }

        /// <summary>
        /// Retourne la déclaration à partir de sa clef primaire
        /// </summary>
        /// <param name="idDeclaration">id de la déclaration</param>
        /// <returns>la déclaration cherchée</returns>
        protected override object GetDeclaration(Guid idDeclaration)
        {
            return CurrentPaieMainManager.DeclarationDSNManager.GetDSNAncetreByPK(idDeclaration);
        }

        /// <summary>
        /// Gère l'affichage des commandes en fonction du/des élément(s) sélectionné(s)
        /// </summary>
        /// <param name="declaration">Déclaration sélectionnée</param>
        /// <param name="lineSelected">une ligne de la grille est sélectionnée</param>
        protected override void FiltreActionsSpecifiques(IDeclarationSuivi declaration, bool lineSelected)
        {
            // The base class runs first; the settings below then override the commands it touched.
            base.FiltreActionsSpecifiques(declaration, lineSelected);
            if (!EstGrilleVersementRetraite(typeGrilleCourant) && !EstGrilleVersementOC(typeGrilleCourant))
            {
                // recupere le cahier
                if (CurrentPaieMainManager != null &&
                    CurrentPaieMainManager.DossierManager != null &&
                    CurrentPaieMainManager.DossierManager.Societe != null)
                {


                    VersionDSN_Cahier cahier = DSNPaieHelper.GetVersionCahierFromPaieMainManager(CurrentPaieMainManager);

                    //Pour l'instant les calculs ne sont disponibles que pour le cahier actuel
                    //on les cache des qu'on est pas sur le cahier
                    _btEvntChomage.Visible = cahier == DSNPaieHelper.GetDerniereVersionDSN();
                }

                this.RbGroupDeclaration.Enabled = true;


                this._btImporter.Enabled = true;

                this._btDsnEasyMenu.Enabled = declaration != null;
                this._dsnEasyMenuItem.Enabled = declaration != null;

                VueDSN declarationSelectionnee = GetCurrentDeclaration() as VueDSN;

                // Activation de la création en fonction de la politique de sécurité
                //Si c'est la grille des DSn mensuelles on étudie simplement la confidentialité des DSN mensuelles
                //Si on est sur n'importe quelle autre grille,
                //  on autorise la création du moment qu'on est autorisé à créer au moins une DSN mensualle ou une déclaration évènementielle
                //Si on est sur la grille sur reprise historique, on la désactive
                if (typeGrilleCourant == TypeGrille.DSNMensuelle)
                {
                    this.BtCreer.Enabled = _confidentialiteDSNMensuelle.Autorise;
                }
                else if (typeGrilleCourant == TypeGrille.RepriseHistorique)
                {
                    this.BtCreer.Enabled = false;
                }
                else if (typeGrilleCourant == TypeGrille.ArretTravail
                        || typeGrilleCourant == TypeGrille.FinContrat
                        || typeGrilleCourant == TypeGrille.Chomage
                        || typeGrilleCourant == TypeGrille.AmorcageDonneesVariables
                        )
                {
                    this.BtCreer.Enabled = _confidentialiteDSNEvenementielle.Autorise;
                }
                else
                {
                    // Both operands are bool, so the non-short-circuit | gives the same result as
                    // ||.
                    this.BtCreer.Enabled = _confidentialiteDSNMensuelle.Autorise | _confidentialiteDSNEvenementielle.Autorise;
                }

                // The menu item mirrors the button. It must be set after BtCreer.Enabled is
                // computed.
                this.CreerItem.Visible = this.BtCreer.Enabled && this.BtCreer.Visible;

                //Ne pas créer de fractionnement sur les DSN reprise d'historique
                _btCreerFractionnement.Enabled = (DsnPASRAU || typeGrilleCourant == TypeGrille.Aucun || typeGrilleCourant == TypeGrille.DSNMensuelle)
                                                    && _confidentialiteDSNMensuelle.Autorise;
                _creerFractionnementItem.Visible = _btCreerFractionnement.Enabled && _btCreerFractionnement.Visible;

                // Sso is initialised only when no grid line is selected.
                if (!lineSelected)
                {
                    InitSso();
                }


                _updateControlesEasyDSN(PaieSettings.Autorise_DSNEasy);

                // Reprise historique is offered only for a monthly, definitive, initialised
                // declaration that is not already a reprise historique.
                _repriseHistoriqueItem.Visible =
                    declarationSelectionnee != null
                    && GetTypeGrilleFromNature(declarationSelectionnee.Nature, DsnPASRAU) == TypeGrille.DSNMensuelle
                    && declarationSelectionnee.TypeDeclaration == TypeDeclarationDSN.Definitive
                    && declarationSelectionnee.Initialisee
                    && !declarationSelectionnee.RepriseHistorique;

                // Even when shown, the reprise historique item stays disabled.
                _repriseHistoriqueItem.Enabled = false;

                bool activationAnnule = false;
                bool activationAnnuleRemplace = false;
                bool activationImpressionComparateur = false;
                bool activationFicheInformationSalarieCNIL = false;
                bool activationImpressionCotisationUrssaf = false;
                bool activationAnalyseMontants = false;
                bool activationDetailsMontantsUrssaf = false;
                bool activationCreationFractionnement = _btCreerFractionnement.Enabled;

                bool melangeNatures = false;
                NatureDSN natureTestee = NatureDSN.Aucun;
                VersionDSN? versionTestee = null;
                // The selection loop accumulates over every selected row. Each activation flag,
                // once true, stays true, so a single qualifying row is enough to enable its
                // command. The fractionnement flag works the other way: once false it stays false,
                // so a single FractPrec row disables creation for the whole selection.
                foreach (IDeclarationSuivi declarationCourante in GetListeDeclarationsSelectionnees())
                {
                    VueDSN declarationSelectionneeCourante = declarationCourante as VueDSN;
                    if (declarationSelectionneeCourante != null)
                    {
                        //remplissage des variables 'melangeNatures' et natureTestee
                        if (!melangeNatures)
                        {
                            // NatureDSN.Aucun means no nature has been recorded yet, so the first
                            // row's nature becomes the reference. A row whose own nature is Aucune
                            // does not set the reference.
                            if (natureTestee == NatureDSN.Aucun)
                            {
                                natureTestee = declarationSelectionneeCourante.Nature;
                            }
                            else if (natureTestee != declarationSelectionneeCourante.Nature)
                            {
                                melangeNatures = true;
                            }
                            //remplissage des variables 'melangeVersions' et versionTestee
                            if (!melangeNatures)
                            {
                                if (versionTestee == null)
                                {
                                    versionTestee = declarationSelectionneeCourante.Version;
                                }
                                else if (versionTestee != declarationSelectionneeCourante.Version)
                                {
                                    // A version mismatch also sets melangeNatures, so this one
                                    // flag covers both mixed natures and mixed versions. It later
                                    // blocks the DSN-E control item when several natures or
                                    // versions are selected together.
                                    melangeNatures = true;
                                }
                            }
                        } //fin remplissage des variables 'melangeNatures' et natureTestee, 'melangeVersions' et versionTestee


                        // Computed once per selected row and reused by the print and analysis
                        // flags below.
                        bool dsnNeantOuDsnAnnulOuRemplaceeParUneDsnNeant = DSNPaieHelper.EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant(declarationSelectionneeCourante.GetDSN(), CurrentPaieMainManager);

                        //Activation/Désactivation Annuler
                        if (string.IsNullOrEmpty(declarationSelectionneeCourante.AnnuleAutorisee))
                        {
                            activationAnnule = true;
                        }

                        // Activation remplacer
                        if (string.IsNullOrEmpty(declarationSelectionneeCourante.AnnuleRemplaceAutorisee))
                        {
                            activationAnnuleRemplace = true;
                        }


                        TypeGrille typeGrille = GetTypeGrilleFromNature(declarationSelectionneeCourante.Nature, declarationSelectionneeCourante.EstPASRAU);
                        // Activation Imprimer comparateur
                        if (!activationImpressionComparateur)
                        {
                            activationImpressionComparateur = (typeGrille == TypeGrille.PASRAU
                                                                || typeGrille == TypeGrille.DSNMensuelle
                                                                || typeGrille == TypeGrille.RepriseHistorique
                                                                || typeGrille == TypeGrille.FinContrat);
                        }

                        //Activation Imprimer fiche information salarié

                        if (!activationFicheInformationSalarieCNIL)
                        {
                            activationFicheInformationSalarieCNIL = !dsnNeantOuDsnAnnulOuRemplaceeParUneDsnNeant
                                                                     && typeGrille == TypeGrille.DSNMensuelle;
                        }

                        if (!activationImpressionCotisationUrssaf)
                        {
                            // Requires a non-néant monthly declaration whose version is at least
                            // VERSION1.
                            activationImpressionCotisationUrssaf =
                                !dsnNeantOuDsnAnnulOuRemplaceeParUneDsnNeant
                                && typeGrille == TypeGrille.DSNMensuelle
                                && declarationSelectionneeCourante.Version >= VersionDSN.PHASE1V1

                                ;
                        }
                        //Le détails des montants des ORGANISMES n'est pas exclusivement liés à la DSN Mensuelle,
                        //De plus, il faut que la déclaration n'ait pas été annulée ou remplacée par une déclaration NEANT
                        //Il faut également que le détails des montants URSSAF soit disponible... ainsi aucun filtre sur la version
                        if (!activationDetailsMontantsUrssaf)
                        {
                            // On the unfiltered grid (Aucun), any selected row enables the detail
                            // command, whatever its nature or whether it is a néant declaration.
                            activationDetailsMontantsUrssaf = typeGrilleCourant == TypeGrille.Aucun
                                                               || (!dsnNeantOuDsnAnnulOuRemplaceeParUneDsnNeant
                                                                   && typeGrille == TypeGrille.DSNMensuelle);
                        }

                        //Activation analyse des montants
                        if (!activationAnalyseMontants)
                        {
                            activationAnalyseMontants = !dsnNeantOuDsnAnnulOuRemplaceeParUneDsnNeant
                                                        && (typeGrille == TypeGrille.DSNMensuelle
                                                            || typeGrille == TypeGrille.PASRAU);
                        }

                        //Activation création fractionnement
                        if (declarationSelectionneeCourante.Nature == NatureDSN.FractPrec && activationCreationFractionnement)
                        {
                            activationCreationFractionnement = false;
                        }
                    }
                }
                // This step can only disable fractionnement. It never re-enables what the earlier
                // access-rights rule decided.
                if (!activationCreationFractionnement)
                {
                    this._btCreerFractionnement.Enabled = false;
                    this._creerFractionnementItem.Visible = false;
                }
                _imprimerDSNControlesMetiers.Visible = !(this.DsnPASRAU);
                _btImprimerDSNControlesMetiers.Visible = !(this.DsnPASRAU);

                _imprimerDSNComparateurItem.Enabled = activationImpressionComparateur;
                _btImprimerDSNComparateur.Enabled = activationImpressionComparateur;

                _btAnnuleRemplace.Enabled = activationAnnuleRemplace;
                _annuleRemplaceItem.Visible = this._btAnnuleRemplace.Enabled && this._btAnnuleRemplace.Visible;

                if (this.DsnPASRAU)
                {
                    _detailMontantsUrssafItem.Visible = false;

                    _imprimerDSNFicheInformationSalarieCNIL.Visible = false;
                    _btDSNFicheInformationSalarieCNIL.Visible = false;
                    _imprimerDSNCotisationsURSSAFItem.Visible = false;
                    _btImprimerDSNCotisationsURSSAF.Visible = false;
                    _detailMontantsUrssafItem.Visible = false;
                    _btDetailMontantsUrssaf.Visible = false;
                    _dsnFPOCItem.Visible = false; //ne sert pas pour le PASRAU
                }
                else
                {
                    _imprimerDSNFicheInformationSalarieCNIL.Enabled = activationFicheInformationSalarieCNIL;
                    _btDSNFicheInformationSalarieCNIL.Enabled = activationFicheInformationSalarieCNIL;
                    _imprimerDSNCotisationsURSSAFItem.Enabled = activationImpressionCotisationUrssaf;
                    _btImprimerDSNCotisationsURSSAF.Enabled = activationImpressionCotisationUrssaf;
                    _detailMontantsUrssafItem.Enabled = activationDetailsMontantsUrssaf;
                    _btDetailMontantsUrssaf.Enabled = activationDetailsMontantsUrssaf;
                }
                _analyseMontantsItem.Enabled = activationAnalyseMontants;
                _btAnalyseMontants.Enabled = activationAnalyseMontants;

                _btSyntheseDsnMensuelle.Visible = false;
                _syntheseDsnMensuelleItem.Visible = false;

                _btnActionnariat.Enabled = (CurrentPaieMainManager != null);
                this.btHonorairesMenu.Enabled = (CurrentPaieMainManager != null);

               
                _switchCTItem.Visible = SaisieDSNHelper.EstDSNMensuelleJanvierBasculeEnCTBasculeAvantDateMiseEnProd(declarationSelectionnee);

                // Under DS Online the CTL and FPOC items are hidden rather than computed.
                if (HelperSystemConfig.IsDsOnline)
                {
                    _dsnCtlItem.Visible = false;
                    _dsnFPOCItem.Visible = false;
                }
                else
                {
                    // CTL is enabled only for an unsent selected declaration whose version has CTL
                    // active.
                    _dsnCtlItem.Enabled = declaration != null && !declaration.EstEnvoyee && declarationSelectionnee != null && DSNCTLHelper.CTLActif(declarationSelectionnee.Version);
                    _dsnFPOCItem.Enabled = declaration != null && !declaration.EstEnvoyee && declarationSelectionnee != null && DSNCTLHelper.CTLFPOCActif(declarationSelectionnee.Version);
                }
                _dsneCtlItem.Visible = false;
                // Both values are cast to short, so the comparison uses the enum's underlying
                // values.
                if (declarationSelectionnee != null && ((short)declarationSelectionnee.Version) >= ((short)VersionDSN.P19V01))
                {
                    this._dsneCtlItem.Visible = true;
                    // A mix of natures or versions in the selection disables the DSN-E control.
                    this._dsneCtlItem.Enabled = !melangeNatures && declaration != null && !declaration.EstEnvoyee && declarationSelectionnee != null;
                }
                // For PASRAU the CTL item is hidden after its enabled state has been set.
                if (this.DsnPASRAU)
                {
                    _dsnCtlItem.Visible = false;         

                }

                _btAnnule.Enabled = activationAnnule;
                _annuleItem.Visible = this._btAnnule.Enabled && this._btAnnule.Visible;

                // Without grid access rights, every grid-editing menu entry is hidden.
                if (!PaieSettings.Autorise_AccesGrille)
                {
                    _modifierGrilleItem.Visible = false;
                    _modifierGrilleSalariesItem.Visible = false;
                    _modifierGrilleEtablissementsItem.Visible = false;
                }

                PnTabsEtendu.Visible = false;
                _splitter.Panel2Collapsed = false;

                this.AjouterItemsMenuContextuel();
            }

            // In payment mode the extended tabs are shown, the second panel is collapsed and the
            // declaration ribbon group is disabled.
            if ((EstGrilleVersementRetraite(typeGrilleCourant) || EstGrilleVersementOC(typeGrilleCourant)))
            {
                PnTabsEtendu.Visible = true;
                _splitter.Panel2Collapsed = true;
                this.DesignButtonPage(_btDsnVersementsRetraite);
                this.DesignButtonPage(_btDsnVersementsOC);
                DesactiverItemsMenuModeVersements();
            }
        }

        /// <summary>
        /// The coherence menu item appears only outside DS Online, and only on the monthly, PASRAU
        /// or unfiltered grid. When the coherence tool does not exist, the item stays visible but
        /// disabled.
        /// </summary>
        private void SetStateMenu()
        {
            bool debloqueCoherence = !HelperSystemConfig.IsDsOnline
                                     && (typeGrilleCourant == TypeGrille.DSNMensuelle
                                                    || typeGrilleCourant == TypeGrille.PASRAU
                                                    || typeGrilleCourant == TypeGrille.Aucun
                                                    );
            _coherenceDSNItem.Visible = debloqueCoherence;

            if (debloqueCoherence)
            {

                if (!OutilCoherenceDSNExiste())
                {
                    _coherenceDSNItem.Enabled = false;
                }
                else
                {
                    int nbDsnDefinitives = 0;
                    int nbDsnAutre = 0;
                    foreach (IDeclarationSuivi declarationCourante in GetListeDeclarationsSelectionnees())
                    {
                        VueDSN declarationSelectionneeCourante = declarationCourante as VueDSN;
                        if (declarationSelectionneeCourante != null)
                        {
                            if (declarationSelectionneeCourante.Nature == NatureDSN.DSNMensuelle)
                            {
                                nbDsnDefinitives++;
                            }
                            else
                            {
                                nbDsnAutre++;
                            }
                        }
                    }
                    // Coherence is enabled only when every selected row is Definitive and there
                    // are at most two of them. Two definitive rows enable it; one definitive plus
                    // one other nature disables it; three definitive rows disable it. An empty
                    // selection gives 0 and 0, which enables it.
                    _coherenceDSNItem.Enabled = (nbDsnAutre == 0 && nbDsnDefinitives <= 2);

                }
            }
        }
        /// <summary>
        /// Ouvre le menu contextuel de cette page.
        /// </summary>
        public void ContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The menu state is refreshed even in payment mode, where the menu is then cancelled.
            SetStateMenu();
            if (EstGrilleVersementRetraite(typeGrilleCourant)
                || EstGrilleVersementOC(typeGrilleCourant))
            {
                // Payment grids never show the context menu.
                e.Cancel = true;
            }
        }

        private void DesactiverItemsMenuModeVersements()
        {
            RbGroupDeclaration.Enabled = false;
        }

        /// <summary>
        /// permet de formater une colonne
        /// </summary>
        /// <param name="grille"></param>
        /// <param name="info"></param>
        private void _activeColonne(AlteTra.Desktop.Forms.Tools.PaieGrille grille, DSNListeHelper.InfoColonne info)
        {
            // The column may be absent from the grid. The width is applied only when InfoColonne
            // provides one.
            Janus.Windows.GridEX.GridEXColumn c = grille.RootTable.Columns[info.Nom];
            if (c != null)
            {
                if (info.Width.HasValue)
                {
                    c.Width = info.Width.Value;
                }
                c.Visible = info.Visible;
                c.ShowInFieldChooser = info.Affichable;
            };
        }

        /// <summary>
        /// permet d'afficher ou de cacher une colonne selecteur
        /// </summary>
        /// <param name="grille"> Grille qui contient la colonne</param>
        /// <param name="nomColonne">Nom de la colonne</param>
        /// <param name="activation"> bool ave true/false</param>
        private void ActiveColonneSpecifiqueSelecteur(AlteTra.Desktop.Forms.Tools.PaieGrille grille, string nomColonne, bool activation)
        {
            Janus.Windows.GridEX.GridEXColumn c = grille.RootTable.Columns[nomColonne];
            if (c != null)
            {
                c.ShowInFieldChooser = activation;
            };
        }

        /// <summary>
        /// permet d'afficher ou de cacher une colonne
        /// </summary>
        /// <param name="grille"> Grille qui contient la colonne</param>
        /// <param name="nomColonne">Nom de la colonne</param>
        /// <param name="activation"> bool ave true/false</param>
        private void ActiveColonneSpecifiqueGrille(AlteTra.Desktop.Forms.Tools.PaieGrille grille, string nomColonne, bool activation)
        {
            Janus.Windows.GridEX.GridEXColumn c = grille.RootTable.Columns[nomColonne];
            if (c != null)
            {
                c.Visible = activation;
            };
        }

        /// <summary>
        /// n'affiche pas une colonne systématiquement
        /// </summary>
        /// <param name="grille">grille sur laquelle on veut effectuer le contrôle</param>
        /// <param name="info"></param>
        private void _invisibleColonneSiNecessaire(AlteTra.Desktop.Forms.Tools.PaieGrille grille, DSNListeHelper.InfoColonne info)
        {
            // Hides only columns currently visible that are flagged as not affichable. It never
            // makes a column visible.
            Janus.Windows.GridEX.GridEXColumn c = grille.RootTable.Columns[info.Nom];
            if (c != null
                && c.Visible
                && !info.Affichable)
            {
                c.Visible = false;
            }
        }

        /// <summary>
        /// Permet d'activer les colonnes en fonction du type de grille
        /// </summary>
        /// <param name="grille"> </param>
        /// <param name="typeGrille"></param>
        private void ActiveColonnes(AlteTra.Desktop.Forms.Tools.PaieGrille grille, TypeGrille typeGrille)
        {
            // Détermine la présence ou non de mixte périodicité (mensuel/trimestriel) parmi les DSN
            bool existeEtablissementMixte = this.CurrentPaieMainManager != null ? DSNPaieHelper.ExisteEtablissementMixte(this.CurrentPaieMainManager) : false;
            // Détermine la présence ou non de mixte échéance retraite complémentaire (au quantième/fin de mois) parmi les DSN
            bool existeEtablissementEcheanceMixte = this.CurrentPaieMainManager != null ? DSNPaieHelper.ExisteEtablissementEcheanceMixte(this.CurrentPaieMainManager, DSNPaieHelper.GetVersionCahierFromPaieMainManager(this.CurrentPaieMainManager)) : false;

            DSNListeHelper.ListeColonnesGrille liste = null;
            // The column set depends on the grid kind. The payment grids also depend on the detail
            // checkbox.
            if (EstGrilleVersementRetraite(typeGrilleCourant))
            {
                liste = new DSNListeHelper.ListeColonnesVersementsRetraite(ChkAfficheDetail.Checked);
            }
            else if (EstGrilleVersementOC(typeGrilleCourant))
            {
                liste = new DSNListeHelper.ListeColonnesVersementsOC(ChkAfficheDetail.Checked);
            }
            else
            {
                liste = new DSNListeHelper.ListeColonnesDSN(GetNatureFromTypeGrille(typeGrille), existeEtablissementMixte, existeEtablissementEcheanceMixte, DsnPASRAU);
            }
            foreach (DSNListeHelper.InfoColonne infoColonne in liste)
            {
                _activeColonne(grille, infoColonne);
            }

            if (EstGrilleVersementRetraite(typeGrilleCourant)
                || EstGrilleVersementOC(typeGrilleCourant))
            {
                this.ActiveColonneSpecifiqueGrille(_grilleDeclarations, "Img", false);
                this.ActiveColonneSpecifiqueSelecteur(_grilleDeclarations, "Img", false);
                this.ActiveColonneSpecifiqueGrille(_grilleDeclarations, "Statut", false);
                this.ActiveColonneSpecifiqueSelecteur(_grilleDeclarations, "Statut", false);
                FormatColonnesDates(grille);

            }
            else
            {
                this.ActiveColonneSpecifiqueSelecteur(_grilleDeclarations, "Img", true);
                this.ActiveColonneSpecifiqueGrille(_grilleDeclarations, "Img", true);
                this.ActiveColonneSpecifiqueSelecteur(_grilleDeclarations, "Statut", true);
                this.ActiveColonneSpecifiqueGrille(_grilleDeclarations, "Statut", true);
            }


            // Payment lists can hold many lines per cell, so wrapping is allowed up to 50 lines.
            GridEXColumn c = grille.RootTable.Columns["ListeDSNPaiement"];
            if (c != null)
            {
                c.WordWrap = true;
                c.MaxLines = 50;
            }

            if (!EstGrilleVersementRetraite(typeGrilleCourant) && !EstGrilleVersementOC(typeGrilleCourant))
            {
                // Groups nest in the order they are added, so month is the outer group and nature
                // the inner one.
                grille.RootTable.Groups.Add(_groupeMois);
            }

            if (typeGrilleCourant == TypeGrille.ArretTravail
                || typeGrilleCourant == TypeGrille.RepriseArretTravail
                || typeGrilleCourant == TypeGrille.Aucun
                )
            {
                grille.RootTable.Groups.Add(_groupeNature);
            }


            // In detail mode, payments are grouped by period, establishment, organisation type,
            // then OPS id, in that order.
            if (EstGrilleVersementRetraite(typeGrilleCourant)
                && ChkAfficheDetail.Checked)
            {
                _grilleDeclarations.RootTable.Groups.Add(_groupePeriodeDeclarationDSN);
                _grilleDeclarations.RootTable.Groups.Add(_groupeEtablissementDeclare);
                _grilleDeclarations.RootTable.Groups.Add(_groupeTypeOrganisme);
                _grilleDeclarations.RootTable.Groups.Add(_groupeIdOps);
            }
            if (EstGrilleVersementOC(typeGrilleCourant))
            {
                // OC payments add contract reference grouping in detail mode. Without detail they
                // are grouped only by period and OPS id.
                if (ChkAfficheDetail.Checked)
                {
                    _grilleDeclarations.RootTable.Groups.Add(_groupePeriodeDeclarationDSN);
                    _grilleDeclarations.RootTable.Groups.Add(_groupeEtablissementDeclare);
                    _grilleDeclarations.RootTable.Groups.Add(_groupeTypeOrganisme);
                    _grilleDeclarations.RootTable.Groups.Add(_groupeIdOps);
                    _grilleDeclarations.RootTable.Groups.Add(_groupeRefContrat);
                }
                else
                {
                    _grilleDeclarations.RootTable.Groups.Add(_groupePeriodeDeclarationDSN);
                    _grilleDeclarations.RootTable.Groups.Add(_groupeIdOps);
                }
            }

            // The saved user layout is loaded after the columns and groups are set up. The
            // invisibility pass below runs after it, so a stored layout cannot bring back a column
            // marked as not affichable.
            LoadUserLayoutRegisteredGrille(this.GetSuffixGridName());
            LoadUserLayout(false);

            // This second pass over the same column list only hides columns. It never shows one
            // again, whatever the layout set.
            foreach (DSNListeHelper.InfoColonne info in liste)
            {
                _invisibleColonneSiNecessaire(grille, info);
            }
        }

        /// <summary>
        /// formate la date en format mois annee
        /// </summary>
        /// <param name="grille"></param>
        private static void FormatColonnesDates(AlteTra.Desktop.Forms.Tools.PaieGrille grille)
        {
            GridEXColumn c = grille.RootTable.Columns["PeriodeDeclarationDSN"];
            if (c != null)
            {
                // Shows only the month and year of these dates.
                c.FormatString = "MMMM yyyy";
            }
            c = grille.RootTable.Columns["EcheancePaiement"];
            if (c != null)
            {
                c.FormatString = "MMMM yyyy";
            }
        }



        /// <summary>
        /// Donne le suffixe du nom sous lequel sont enregistrés les layouts (mises en forme)
        /// </summary>
        protected override string GetSuffixGridName()
        {
            // This suffix is the key under which the layout is saved and loaded. Versement grids
            // append the detail checkbox value, for example the grid type followed by "True" or
            // "False", so detailed and summary layouts are stored separately. Reprise historique
            // uses "DSNMensuelle_RepriseHisto".
            string gridName;
            if (typeGrilleCourant == TypeGrille.RepriseHistorique)
            {
                gridName = TypeGrille.DSNMensuelle.ToString();
                gridName += "_RepriseHisto";
            }
            else if (EstGrilleVersementOC(typeGrilleCourant)
                     || EstGrilleVersementRetraite(typeGrilleCourant))
            {
                gridName = typeGrilleCourant.ToString();
                gridName += ChkAfficheDetail.Checked.ToString();
            }
            else
            {
                gridName = typeGrilleCourant.ToString();
            }
            return gridName;
        }

        /// <summary>
        /// Appelé avant que l'on ne change de liste
        /// </summary>
        protected override void BeforeSetListe(int oldListe, int newListe)
        {
            // -1 means no list was shown before. The layout is saved under the suffix computed
            // from typeGrilleCourant at the moment of the call.
            if (oldListe != -1 && oldListe != newListe)
            {
                    SaveUserLayout(GetSuffixGridName());
            }
        }

        /// <summary>
        /// Appelé après avoir changé de liste
        /// </summary>
        protected override void AfterSetListe(int oldListe, int newListe)
        {
            // The container is reset only when the previous list was the reprise historique grid.
            if (oldListe == (int)TypeGrille.RepriseHistorique)
            {
                SetContainerAfterSwitch();
            }
        }

        #endregion

        #region méthodes aidant à la construction de la grille

        /// <summary>
        /// Reconstruit les colonnes de la grilles des DSN
        /// </summary>
        /// <param name="grille">la grille sur laquelle opérer</param>
        /// <param name="typeGrille">le type d'affichage</param>
        private void ReconstruitEtActiveColonnesGrille(AlteTra.Desktop.Forms.Tools.PaieGrille grille, TypeGrille typeGrille)
        {
            // The columns must be rebuilt before ActiveColonnes applies widths, visibility and
            // groups to them.
            ReconstruitColonnesGrilleSelonTypeListe(grille);
            ActiveColonnes(grille, typeGrille);
        }

        /// <summary>
        /// Reconstruit les colonnes de la grilles des DSN
        /// </summary>
        /// <param name="grille">la grille des déclarations</param>
        private void ReconstruitColonnesGrilleSelonTypeListe(AlteTra.Desktop.Forms.Tools.PaieGrille grille)
        {
            // Détermine la présence ou non de mixte périodicité (mensuel/trimestriel) parmi les DSN
            bool existeEtablissementMixte = this.CurrentPaieMainManager != null ? DSNPaieHelper.ExisteEtablissementMixte(this.CurrentPaieMainManager) : false;
            // Détermine la présence ou non de mixte échéance retraite complémentaire (au quantième/fin de mois) parmi les DSN
            bool existeEtablissementEcheanceMixte = this.CurrentPaieMainManager != null ? DSNPaieHelper.ExisteEtablissementEcheanceMixte(this.CurrentPaieMainManager, DSNPaieHelper.GetVersionCahierFromPaieMainManager(this.CurrentPaieMainManager)) : false;

            // supprimer les précédentes colonnes qui ne sont pas utiles pour la nouvelle liste en cours
            foreach (DSNListeHelper.InfoColonne infoColonne in new DSNListeHelper.ListeColonnesDSN(GetNatureFromTypeGrille(typeGrilleCourant), existeEtablissementMixte, existeEtablissementEcheanceMixte, DsnPASRAU))
            {
                // Columns of all three list kinds are removed before the displayed columns are
                // rebuilt, so columns from the previous list type do not remain. The null check
                // keeps Remove from being called on a name the grid does not hold.
                if (grille.RootTable.Columns[infoColonne.Nom] != null)
                {
                    grille.RootTable.Columns.Remove(infoColonne.Nom);

                }
            }
            foreach (DSNListeHelper.InfoColonne infoColonne in new DSNListeHelper.ListeColonnesVersementsRetraite(ChkAfficheDetail.Checked))
            {
                if (grille.RootTable.Columns[infoColonne.Nom] != null)
                {
                    grille.RootTable.Columns.Remove(infoColonne.Nom);
                }
            }

            foreach (DSNListeHelper.InfoColonne infoColonne in new DSNListeHelper.ListeColonnesVersementsOC(ChkAfficheDetail.Checked))
            {
                if (grille.RootTable.Columns[infoColonne.Nom] != null)
                {
                    grille.RootTable.Columns.Remove(infoColonne.Nom);
                }
            }
            ColonnesAffichees(grille);
            //Selon la type d'affichage de liste
            if (!EstGrilleVersementRetraite(typeGrilleCourant) && !EstGrilleVersementOC(typeGrilleCourant))
            {
                TraitementColonnesSpecifiquesAuxDeclarationsDSN();
            }
            else
            {
                DelateSelectorColonne();
            }
            _initGroupeMois(grille);
            _initGroupeNature(grille);
            InitGroupsVersementWithDetail();

        }

        #endregion
    }
}
