/*
 * Edits one declaration calculation, whose binding type (DADSU, DSN, MSA or CICE) the constructor
 * fixes, along with two grids of associated rubriques and variables. OnLoad turns an optional code
 * into an existing calculation opened in Update mode, or into a new one.
 * BindingSource_CurrentChanged then copies the current object into _calculDonnee, recomputes which
 * columns are editable and how rows are coloured, and reloads both grids. Factory change events
 * reload the matching grid on the UI thread. Edit actions open a transaction first, PaieExterne
 * associations are deactivated or reset rather than deleted, and saving asks for confirmation when
 * nature parents are empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.CalculsDADSU.VueCahierTechnique.DSN;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Report.BindingObjects;
using AlteTra.Winforms.Controls;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Winforms.Binding;

namespace AlteTra.Desktop.Forms.Commun.Tools
{
    /// <summary>
    /// Fiche concernant l'association de rubriques à des éléments de type DSN ou DADSU
    /// </summary>
    internal class ParametrageCalculDonnee : PaieFicheFromListe
    {
        /// <summary>
        /// Fills the nature and nature-parent lookup data of both grids. InitTableNatureParent runs
        /// once in the constructor for DSN, and InitTableNature runs on each change of the current
        /// calculation.
        /// </summary>
        private CalculDonneeFicheHelper _calculDonneeFicheHelper;

        /// <summary>
        /// Synchronoisation des collections
        /// </summary>
        /// <param name="factory"></param>
        protected override void FactoryModifiedEventHandler(UbiBaseObject.Factory factory)
        {
            // Each association factory maps to one grid: a change to rubrique associations reloads
            // only the rubriques grid. The variable test below is independent, so one event type
            // never blocks the other. The same factories are registered on the grids in
            // GrillesRegisteredForProxies.
            if (factory == CstAssociationCalculDonneeRubrique.EntiteModel)
            {
                // The event may arrive off the UI thread, and the reload touches grid controls, so
                // it is marshalled with Control.Invoke, which waits until the UI thread has run
                // it. The delegate is stored in _synchroProxy before the call.
                if (InvokeRequired)
                {
                    _synchroProxy = _remplitRubriques;
                    Invoke(_synchroProxy, new object[] { true });
                }
                else
                {
                    _remplitRubriques(true);
                }
            }
            // Same pattern for variable associations, reloading the variables grid through
            // _remplitVariables.
            if (factory == CstAssociationCalculDonneeVariable.EntiteModel)
            {
                if (InvokeRequired)
                {
                    _synchroProxy = _remplitVariables;
                    Invoke(_synchroProxy, new object[] { true });
                }
                else
                {
                    _remplitVariables(true);
                }
            }
        }

        /// <summary>
        /// Matches _synchroProxyDelegate so it can be handed to Invoke with one boolean argument;
        /// the reload itself is done by _loadRubriques.
        /// </summary>
        private void _remplitRubriques(bool keepSelection)
        {
            _loadRubriques();
        }

        private void _remplitVariables(bool keepSelection)
        {
            _loadVariables();
        }

        /// <summary>
        /// Becomes true only for DSN calculations whose paie setting exposes the 'Garder 0' column.
        /// It is passed to _setFormats as the editability of that column, which switches both grids
        /// to per-cell formatting.
        /// </summary>
        private bool _garderValeurZero;
        /// <summary>
        /// Data member names shared by column creation, cell formatting and _isCellReadOnly. All
        /// three compare against these constants, so a renamed property must be changed here to
        /// keep those columns editable and coloured on PaieExterne rows.
        /// </summary>
        private const string _dataMemberNatureParent = "NatureParent";
        private const string _dataMemberGroupeRupture = "Groupe";
        private const string _dataMemberZeroSignificatif = "ZeroSignificatif";

        /// <summary>
        /// Delegate type for the two reload methods, so they can be passed to Control.Invoke with
        /// an object[] holding the boolean.
        /// </summary>
        private delegate void _synchroProxyDelegate(bool keepSelection);
        private _synchroProxyDelegate _synchroProxy;

        /// <summary>
        /// Current calculation, copied from BindingSource.Current in BindingSource_CurrentChanged;
        /// it is null when nothing is current. Handlers that dereference it require a current item
        /// to be bound.
        /// </summary>
        private CalculDonneeBindingObject _calculDonnee;
        private readonly string _code;
        /// <summary>
        /// Column handles whose visibility _setFormats toggles, captured from EditColumnAdd when
        /// the grids are built. Rupture and 'Garder 0' exist only in the rubriques grid, and
        /// 'Garder 0' only for DSN when the setting allows it.
        /// </summary>
        private GridEXColumn _colonneRubriqueNatureParent;
        private GridEXColumn _colonneVariableNatureParent;
        private GridEXColumn _colonneRubriqueZeroSignificatif;
        private GridEXColumn _colonneRubriqueGroupeRupture;

        /// <summary>
        /// Technical specification loaded lazily by _loadCahierTechnique and kept for the life of
        /// the form. It stays null for calculation types other than DADSU and DSN.
        /// </summary>
        private DADSUBase cahierTechnique;
        private void _loadCahierTechnique(Type type)
        {
            // Loads once only: later calls do nothing, even with another type, because the cached
            // value is not keyed by type.
            if (cahierTechnique == null)
            {
                // The DADSU specification uses the globally current version. The DSN one below
                // takes its version from the current payroll manager.
                if (type == typeof(CalculDADSUBindingObject))
                {
                    VersionDADSU_Cahier versionCahier = DADSUVersion.CurrentCahierVersion;
                    cahierTechnique = new DADSUCahierTechnique(versionCahier);
                    cahierTechnique.LectureXMLs(null, MessageDADSU_Cahier.Aucun);
                }
                else if (type == typeof(CalculDSNBindingObject))
                {
                    VersionDSN_Cahier versioncahier = DSNPaieHelper.GetVersionCahierFromPaieMainManager(CurrentPaieMainManager);
                    cahierTechnique = new DSNCahierTechnique(versioncahier);
                    (cahierTechnique as DSNCahierTechnique).LectureXMLs(null);
                }
            }
        }

        /// <summary>
        /// Resolves the nature and unit lookup tables for the current calculation's code through
        /// the specification. The ref arguments are overwritten only when a table is found, so
        /// callers otherwise keep their initial values. Example: if the code's parent group has a
        /// registered rubrique nature, the nature table comes from that nature rubrique, and the
        /// unit table from its unit rubrique when one is named. Without such an entry, the group's
        /// own RubriqueNature and RubriqueUnite numbers are used instead.
        /// </summary>
        private void _getListeNatureAssocie(ref SxxTable tableNature, ref SxxTable tableUnite)
        {
            if (_calculDonnee != null && _calculDonnee.CalculDonneeInstance != null)
            {
                _loadCahierTechnique(_calculDonnee.GetType());
                if (cahierTechnique != null)
                {
                    // The calculation code is looked up as a donnee number in the specification;
                    // no match leaves both tables untouched.
                    SxxDonnee element = (SxxDonnee)cahierTechnique.ListeRubriquesCahierTechnique.FindDonneeByNumero(_calculDonnee.CalculDonneeInstance.Code);
                    if (element != null)
                    {
                        // A nature rubrique registered for the parent group's number takes
                        // priority over the nature and unit fields of the group itself.
                        SxxRubriqueNature rubriqueNature = cahierTechnique.ListesRubriquesNature.FindRubriqueNatureByNumeroGroupe(element.Parent.Numero);
                        if (rubriqueNature != null)
                        {
                            SxxDonnee natureElement = (SxxDonnee)cahierTechnique.ListeRubriquesCahierTechnique.FindDonneeByNumero(rubriqueNature.NumeroRubriqueNature);
                            if (natureElement != null)
                            {
                                tableNature = natureElement.TableAssociee;
                            }
                            if (!string.IsNullOrEmpty(rubriqueNature.NumeroRubriqueUnite))
                            {
                                SxxDonnee uniteElement = (SxxDonnee)cahierTechnique.ListeRubriquesCahierTechnique.FindDonneeByNumero(rubriqueNature.NumeroRubriqueUnite);
                                if (uniteElement != null)
                                {
                                    tableUnite = uniteElement.TableAssociee;
                                }
                            }
                        }
                        else
                        {
                            // Fallback where the group names its own nature and unit rubriques.
                            // Each is resolved independently, so one table can be found without
                            // the other.
                            SxxGroupe groupe = element.Parent;
                            if (groupe != null && !string.IsNullOrEmpty(groupe.RubriqueNature))
                            {
                                SxxDonnee natureElement = (SxxDonnee)cahierTechnique.ListeRubriquesCahierTechnique.FindDonneeByNumero(groupe.RubriqueNature);
                                if (natureElement != null)
                                {
                                    tableNature = natureElement.TableAssociee;
                                }
                            }
                            if (groupe != null && !string.IsNullOrEmpty(groupe.RubriqueUnite))
                            {
                                SxxDonnee uniteElement = (SxxDonnee)cahierTechnique.ListeRubriquesCahierTechnique.FindDonneeByNumero(groupe.RubriqueUnite);
                                if (uniteElement != null)
                                {
                                    tableUnite = uniteElement.TableAssociee;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decided by the binding source's declared type, so it gives the right answer as soon as
        /// the constructor sets DataSourceType, before any data is loaded.
        /// </summary>
        private bool IsCalculDSN()
        {
            return BindingSource.DataSourceType == typeof(CalculDSNBindingObject);
        }

        /// <summary>
        /// Nature parent is editable only for DSN calculations: user-created ones always allow it,
        /// and others ask DSNPaieHelper by code. Non-DSN types, or no current calculation, give
        /// false, which hides the Parent columns in _setFormats and skips the check in
        /// SpecificCommitTransaction.
        /// </summary>
        private bool NatureParentSaisissable()
        {
            if (_calculDonnee != null && IsCalculDSN())
            {
                if (_calculDonnee.Origine != OrigineObjet.Utilisateur)
                {
                    return DSNPaieHelper.NatureParentAutorise(null, _calculDonnee.Code);
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The rupture group is editable only for DSN calculations that are user-created or whose
        /// code occurs in the literal. The test is String.Contains on the whole semicolon-separated
        /// string, so for example code S21.G00.81.004 is accepted.
        /// </summary>
        private bool GroupeRuptureSaisissable()
        {
            return _calculDonnee != null &&
                   IsCalculDSN() &&
                  (_calculDonnee.Origine == OrigineObjet.Utilisateur ||
                   "S21.G00.81.003;S21.G00.81.004;S21.G00.81.007".Contains(_calculDonnee.Code));
        }

        /// <summary>
        /// Fiche d'association de rubrique.
        /// </summary>
        private ParametrageCalculDonnee()
            : this(null, null)
        {
        }

        /// <summary>
        /// Opens the sheet with no preset code, so OnLoad keeps whatever the binding source
        /// supplies.
        /// </summary>
        public ParametrageCalculDonnee(PaieForm owner, Type typeDonnees)
            : this(owner, typeDonnees, null)
        { }

        /// <summary>
        /// Width of each of the two validity date columns. The constructor widens the form by twice
        /// this value, 180 pixels, to make room for them.
        /// </summary>
        private readonly int _widthColonneDate = 90;
        public ParametrageCalculDonnee(PaieForm owner, Type typeDonnees, string code)
            : base(owner)
        {
            // Designer controls must exist before anything below touches the grids or the binding
            // source.
            InitializeComponent();
            _calculDonneeFicheHelper = new CalculDonneeFicheHelper();
            // Set before the grid setup because _initialiseListeRubriques calls IsCalculDSN, which
            // reads this type to decide on the 'Garder 0' column.
            BindingSource.DataSourceType = typeDonnees;
            // Stored before _initialiseZoneCode, which hides the predefined-code combo when a code
            // is given; OnLoad reuses it to pick the calculation.
            _code = code;
            Height = CstDesign.MainFormHeight;
            Width += _widthColonneDate * 2;
            Titre = "";
            _initialiseZoneCode(typeDonnees);
            _initialiseListeRubriques();
            _initialiseListeVariables();
            // Only DSN calculations fill the nature-parent lookup for both grids.
            if (typeDonnees == typeof(CalculDSNBindingObject))
            {
                _calculDonneeFicheHelper.InitTableNatureParent(_listeRubriques, _listeVariables, CurrentPaieMainManager);
            }
        }

        /// <summary>
        /// Applies the editability flags to one grid. It shows or hides the Parent and Rupture
        /// columns, installs the read-only rule, and chooses between whole-row and per-cell
        /// formatting. It is called for both grids on each current change; the variables grid
        /// passes no rupture column and false for it.
        /// </summary>
        private void _setFormats(PaieGrille liste, GridEXColumn colonneNatureParent, GridEXColumn colonneGroupeRupture, bool natureParentSaisissable, bool garderValeurZeroSaisissable, bool groupeRuptureSaisissable)
        {
            // A column that is being shown again is reset to 60 pixels wide; a column being hidden
            // keeps its width.
            if (colonneNatureParent.Visible != natureParentSaisissable)
            {
                if (!colonneNatureParent.Visible)
                {
                    colonneNatureParent.Width = 60;
                }
                colonneNatureParent.Visible = natureParentSaisissable;
            }

            // The rupture column may be null, as for the variables grid, in which case only the
            // Parent column is handled.
            if (colonneGroupeRupture != null && colonneGroupeRupture.Visible != groupeRuptureSaisissable)
            {
                if (!_colonneRubriqueGroupeRupture.Visible)
                {
                    colonneGroupeRupture.Width = 60;
                }
                colonneGroupeRupture.Visible = groupeRuptureSaisissable;
            }

            // Assigned rather than added, so repeated calls replace the same edit rule instead of
            // stacking it.
            liste.AllowEditCell = _isCellReadOnly;

            // Both handlers are removed before one is re-added. Calling this on every current
            // change therefore never leaves a handler subscribed twice, or both subscribed at
            // once.
            liste.OnFormatCell -= _liste_formattingCell;
            liste.FormattingRow -= _liste_FormattingRow;

            // When nothing is editable on PaieExterne rows, the whole row is coloured by origin.
            // Otherwise each cell is coloured, so the editable columns can show their own origin
            // colours.
            if (!natureParentSaisissable && !garderValeurZeroSaisissable && !groupeRuptureSaisissable)
            {
                liste.FormattingRow += _liste_FormattingRow;
            }
            else
            {
                liste.OnFormatCell += _liste_formattingCell;
            }
        }

        /// <summary>
        /// Builds the Activer and Désactiver actions for the rubriques grid, which reach
        /// _statutRubrique through _activeRubrique and _desactiveRubrique.
        /// </summary>
        private List<PaieGrille.Action> _setActionsRubriques()
        {
            var actions = new List<PaieGrille.Action>
            {
                new PaieGrille.Action("Activer",
                                      AlteTra.Desktop.Forms.Tools.CstIcons.Verrouille_16x16,
                                      "Inclure le ou les éléments sélectionnés",
                                      _activeRubrique),
                new PaieGrille.Action("Désactiver",
                                      AlteTra.Desktop.Forms.Tools.CstIcons.Deverrouille_16x16,
                                      "Exclure le ou les éléments sélectionnés",
                                      _desactiveRubrique)
            };
            return actions;
        }
        /// <summary>
        /// Configures the rubriques grid: adding goes through AjouterRubrique, deleting through
        /// SupprimerRubriques, and the columns follow the properties of ElementCalculDonnee.
        /// Optional columns depend on the specification version and, for DSN, on the zero-keeping
        /// setting.
        /// </summary>
        private void _initialiseListeRubriques()
        {
            _lkRubriques.DataSourceType = typeof(ElementCalculDonnee);

            _listeRubriques.Actions = PaieGrille.PaieAction.Ajouter | PaieGrille.PaieAction.Supprimer;
            _listeRubriques.AjouterLigne = AjouterRubrique;
            _listeRubriques.SupprimerLignes = SupprimerRubriques;
            _listeRubriques.CustomStyle = PaieGrille.PaieStyle.Saisie;

            _listeRubriques.EditColumnAdd("SensLabel", "Sens", 60, typeof(AjoutEnum));
            _listeRubriques.EditColumnAdd("Code", null, 60, typeof(IRubrique), "Libelle", "Libelle");
            _listeRubriques.ColumnAdd("Libelle", "Libellé", 200, true);
            _listeRubriques.EditColumnAdd("ElementRubriqueLabel", "Elément", 100, typeof(TypeElementCalculDonneeEnum));
            _listeRubriques.EditColumnAdd("Nature", null, 60, typeof(String));
            // The Parent and Rupture column handles are kept so that _setFormats can show or hide
            // them later.
            _colonneRubriqueNatureParent = _listeRubriques.EditColumnAdd(_dataMemberNatureParent, "Parent", 60, typeof(String));

            _colonneRubriqueGroupeRupture = _listeRubriques.EditColumnAdd(_dataMemberGroupeRupture, "Rupture", 60, typeof(String));

            // The Unite column is created only from version P22V01 onwards. _loadRubriques looks
            // it up by key under the same test, so the two conditions must stay identical or the
            // lookup finds no column.
            var versionCahier = DSNPaieHelper.GetVersionCahierFromPaieMainManager(CurrentPaieMainManager);
            // Unité à partir du cahier version REF_8_2_0
            if (versionCahier >= VersionDSN_Cahier.P22V01)
            {
                _listeRubriques.EditColumnAdd("Unite", "Unité", 60, typeof(String));
            }

            _listeRubriques.ColumnAdd("Periodicite", "Périodicité", 100, true);
            _listeRubriques.EditColumnAdd("DateDebutValidite", "Début Application", _widthColonneDate, typeof(DateTime));
            _listeRubriques.EditColumnAdd("DateFinValidite", "Fin Application", _widthColonneDate, typeof(DateTime));

            // Only the rubriques grid of a DSN calculation can get the 'Garder 0' checkbox column,
            // and only when the setting allows it.
            if (IsCalculDSN())
            {
                _garderValeurZero = PaieSettings.ParametragesCalculGarderValeurZeroAccessible;

                if (_garderValeurZero)
                {
                    // The click handler is attached only together with the checkbox column it
                    // serves.
                    _listeRubriques.MouseClick += _listeRubriques_MouseClick;

                    _colonneRubriqueZeroSignificatif = _listeRubriques.EditColumnAdd(_dataMemberZeroSignificatif, "Garder 0", 70, typeof(bool));
                    _colonneRubriqueZeroSignificatif.ColumnType = ColumnType.CheckBox;
                    _colonneRubriqueZeroSignificatif.EditType = Janus.Windows.GridEX.EditType.CheckBox;
                    // A null cell value is shown as unchecked.
                    _colonneRubriqueZeroSignificatif.CheckBoxNullValue = false;
                    _colonneRubriqueZeroSignificatif.AllowSize = false;
                }
            }
        }

        /// <summary>
        /// When a click lands on the 'Garder 0' cell of an element row while the binding source is
        /// in Update mode, this calls BindingSource.Edit(). Clicks in other columns, on other row
        /// types or in other modes are ignored.
        /// </summary>
        void _listeRubriques_MouseClick(object sender, MouseEventArgs e)
        {
            var item = _listeRubriques.SelectedItems.Count > 0 ? _listeRubriques.SelectedItems[0].Position : -1;
            if (_listeRubriques.CurrentRow != null &&
                _listeRubriques.CurrentRow.DataRow != null &&
                _listeRubriques.CurrentColumn != null &&
                _listeRubriques.CurrentRow.DataRow is ElementCalculDonnee &&
                _listeRubriques.CurrentColumn.Key == _dataMemberZeroSignificatif &&
                BindingSource.EditMode == UbiDataBindingManager.EditMode.Update)
            {
                BindingSource.Edit();
            }
        }

        /// <summary>
        /// Same two actions for the variables grid, wired to _statutVariable.
        /// </summary>
        private List<PaieGrille.Action> _setActionsVariables()
        {
            var actions = new List<PaieGrille.Action>
            {
                new PaieGrille.Action("Activer",
                                      AlteTra.Desktop.Forms.Tools.CstIcons.Verrouille_16x16,
                                      "Inclure le ou les éléments sélectionnés",
                                      _activeVariable),
                new PaieGrille.Action("Désactiver",
                                      AlteTra.Desktop.Forms.Tools.CstIcons.Deverrouille_16x16,
                                      "Exclure le ou les éléments sélectionnés",
                                      _desactiveVariable)
            };
            return actions;
        }

        /// <summary>
        /// Création de la liste des variables
        /// </summary>
        private void _initialiseListeVariables()
        {
            // The panel title reads 'Constantes' only for the OptionPaie brand when PourNPE is
            // false; every other configuration shows 'Variables'.
            if (PaieSettings.Marque == TypeMarque.OptionPaie && !PaieSettings.PourNPE)
            {
                _pnVariables.Titre = "Constantes";
            }
            else
            {
                _pnVariables.Titre = "Variables";
            }
            // Unlike the rubriques grid, this one has no element, rupture, periodicity or 'Garder
            // 0' column.
            _lkVariables.DataSourceType = typeof(ElementCalculDonnee);

            _listeVariables.Actions = PaieGrille.PaieAction.Ajouter | PaieGrille.PaieAction.Supprimer;
            _listeVariables.AjouterLigne = _ajouterVariable;
            _listeVariables.SupprimerLignes = _supprimerVariables;
            _listeVariables.CustomStyle = PaieGrille.PaieStyle.Saisie;

            _listeVariables.EditColumnAdd("SensLabel", "Sens", 60, typeof(AjoutEnum));
            _listeVariables.EditColumnAdd("Code", null, 60, typeof(IVariable), "Libelle", "Libelle");
            _listeVariables.ColumnAdd("Libelle", "Libellé", 200, true);
            _listeVariables.EditColumnAdd("Nature", null, 60, typeof(String));
            _colonneVariableNatureParent = _listeVariables.EditColumnAdd(_dataMemberNatureParent, "Parent", 60, typeof(String));

            // Same version test as for rubriques; _loadVariables uses the same condition before
            // looking up the Unite column.
            var versionCahier = DSNPaieHelper.GetVersionCahierFromPaieMainManager(CurrentPaieMainManager);
            // Unité à partir du cahier version REF_8_2_0 
            if (versionCahier >= VersionDSN_Cahier.P22V01)
            {
                _listeVariables.EditColumnAdd("Unite", "Unité", 60, typeof(String));
            }

            _listeVariables.EditColumnAdd("DateDebutValidite", "Début Application", _widthColonneDate, typeof(DateTime));
            _listeVariables.EditColumnAdd("DateFinValidite", "Fin Application", _widthColonneDate, typeof(DateTime));

        }

        /// <summary>
        /// Row-level colouring, used when no column is editable on PaieExterne rows. Those rows get
        /// the read-only background, and rows of every other origin get the modified text colour.
        /// </summary>
        private static void _liste_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (e.Row.RowType == RowType.Record)
            {
                if ((e.Row.DataRow as ElementCalculDonnee).Origine == OrigineObjet.PaieExterne)
                {
                    PaieGrille.SetRowStyle(e.Row, CstColors.TextBox_ReadOnlyBackColor, Color.Empty);
                }
                else
                {
                    PaieGrille.SetRowStyle(e.Row, Color.Empty, CstColors.TextBox_ModifiedForeColor);
                }
            }
        }

        /// <summary>
        /// Per-cell colouring, used when at least one special column is editable. Cells of other
        /// columns keep their style. The Parent cell is coloured by where its nature parent comes
        /// from, and the 'Garder 0' cell takes the default value colour. The Rupture cell turns to
        /// the modified colour only when its group comes from the payroll.
        /// </summary>
        private static void _liste_formattingCell(GridEXCell cell, object value)
        {
            if (cell.Row.RowType == RowType.Record)
            {
                ElementCalculDonnee elementCalculDonnee = cell.Row.DataRow as ElementCalculDonnee;

                // The style object is created on demand so that a colour can be set on it.
                if (cell.FormatStyle == null)
                {
                    cell.FormatStyle = new GridEXFormatStyle();
                }

                // Origins other than Defaut and Paie leave the colour as it was.
                if (cell.Column.DataMember == _dataMemberNatureParent)
                {
                    switch (elementCalculDonnee.NatureParentOrigine)
                    {
                        case OrigineNatureParent.Defaut:
                            cell.FormatStyle.ForeColor = CstColors.TextBox_DefaultValueForeColor;
                            break;
                        case OrigineNatureParent.Paie:
                            cell.FormatStyle.ForeColor = CstColors.TextBox_ModifiedForeColor;
                            break;
                    }
                }
                else if (cell.Column.DataMember == _dataMemberZeroSignificatif)
                {
                    cell.FormatStyle.ForeColor = CstColors.TextBox_DefaultValueForeColor;
                }
                else if (cell.Column.DataMember == _dataMemberGroupeRupture)
                {
                    if (elementCalculDonnee.GroupeOrigine == OrigineGroupe.Paie)
                    {
                        cell.FormatStyle.ForeColor = CstColors.TextBox_ModifiedForeColor;
                    }
                }
            }
        }

        /// <summary>
        /// Edit rule for both grids: on PaieExterne rows only the Parent, 'Garder 0' and Rupture
        /// cells can be edited, and any other cell cancels the edit. Rows of other origins stay
        /// fully editable.
        /// </summary>
        private void _isCellReadOnly(PaieGrille sender, EditingCellEventArgs e)
        {
            if (sender.CurrentRow != null &&
                sender.CurrentRow.RowType == RowType.Record &&
                (sender.CurrentRow.DataRow as ElementCalculDonnee).Origine == OrigineObjet.PaieExterne &&
                e.Column.DataMember != _dataMemberNatureParent &&
                e.Column.DataMember != _dataMemberZeroSignificatif &&
                e.Column.DataMember != _dataMemberGroupeRupture)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Swaps the code text box for a combo of predefined calculations, but only for a CICE
        /// calculation opened without a code. In every other case the combo stays hidden and the
        /// text box is used.
        /// </summary>
        private void _initialiseZoneCode(Type typeDonnees)
        {
            if (!string.IsNullOrEmpty(_code) || typeDonnees != typeof(CalculCICEBindingObject))
            {
                _cbCodesPredefinis.Visible = false;
                return;
            }

            // The combo takes the text box's place and size. Both are bound to Code, so either one
            // edits the same property.
            _cbCodesPredefinis.Location = _tbCode.Location;
            _cbCodesPredefinis.Size = _tbCode.Size;
            _tbCode.Visible = false;

            List<PaieCBListe.DataItem> source = new List<PaieCBListe.DataItem>();
            // Each predefined entry becomes an item whose value is the dictionary value and whose
            // label is the text of its enum key.
            foreach (var key in RapportCICEHelper.CalculsCICEPredefinis.Instance.Keys)
            {
                source.Add(new PaieCBListe.DataItem(RapportCICEHelper.CalculsCICEPredefinis.Instance[key], PaieUbiquisHelper.GetLabelFromEnum(key)));
            }
            _cbCodesPredefinis.DataSourceExterne = source;
        }

        /// <summary>
        /// Picking a predefined code copies its label into the Libellé box, overwriting what was
        /// typed there.
        /// </summary>
        private void _cbCodesPredefinis_ValueChanged(object sender, EventArgs e)
        {
            if (_cbCodesPredefinis.SelectedItem != null)
            {
                _tbLibelle.Text = (_cbCodesPredefinis.SelectedItem as PaieCBListe.DataItem).Libelle;
            }
        }

        #region Autres Methodes

        /// <summary>
        /// indique si il faut afficher la périodicité
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static bool ShowPeriodicite(String code)
        {
            // True only when the code belongs to a periodic group and the brand is neither
            // OptionPaieSalarie nor an options PE brand; _loadRubriques uses it to show the
            // Périodicité column.
            return SxxGroupe.TestGroupePeriodique(code) && PaieSettings.Marque != TypeMarque.OptionPaieSalarie && !PaieSettings.EstMarqueOptions_PE;
        }
        #endregion

        #region Evénements

        #region Fiche
        protected override void OnLoad(EventArgs e)
        {
            Title = "Paramétrage calculs";

            base.OnLoad(e);

            // The Tester button is disabled while payroll confidentiality is active for DSN AED.
            BtTester.Enabled = PaieConfidentialite.ConfidentialitePaieActivePourDSNAED(true) == false;

            // A preset code decides what is bound. The calculation is fetched from the manager
            // matching the declared type and wrapped in a fresh binding object of that type in
            // Update mode. When none is found, a new item is added with that code in mode None.
            if (!String.IsNullOrEmpty(_code))
            {

                ICalculDonnee calcul = null;
                CalculDonneeBindingObject createNewIfNone = null;
                bool editionMode = false;
                if (BindingSource.DataSourceType == typeof(CalculDADSUBindingObject))
                {
                    calcul = CurrentPaieMainManager.DeclarationDADSUManager.GetCalculDADSUBySK(_code);
                }
                else if (BindingSource.DataSourceType == typeof(CalculDSNBindingObject))
                {
                    calcul = CurrentPaieMainManager.DeclarationDSNManager.GetCalculDSNBySK(_code);
                }
                else if (BindingSource.DataSourceType == typeof(CalculMSABindingObject))
                {
                    calcul = CurrentPaieMainManager.DeclarationMSAManager.GetCalculMSABySK(_code);
                }
                else
                {
                    // Any type other than DADSU, DSN and MSA is treated as CICE.
                    calcul = CurrentPaieMainManager.DeclarationCICEManager.GetCalculCICEBySK(_code);

                }

                if (calcul != null)
                {
                    if (BindingSource.DataSourceType == typeof(CalculDADSUBindingObject))
                    {
                        createNewIfNone = new CalculDADSUBindingObject();
                    }
                    else if (BindingSource.DataSourceType == typeof(CalculDSNBindingObject))
                    {
                        createNewIfNone = new CalculDSNBindingObject();
                    }
                    else if (BindingSource.DataSourceType == typeof(CalculMSABindingObject))
                    {
                        createNewIfNone = new CalculMSABindingObject();
                    }
                    else
                    {
                        createNewIfNone = new CalculCICEBindingObject();
                    }
                    createNewIfNone.SetBusinessObject(calcul);
                    editionMode = true;
                }
                else
                {
                    // No existing calculation: the binding source creates the item and the code is
                    // prefilled, so the user completes a new calculation.
                    createNewIfNone = (CalculDonneeBindingObject)BindingSource.AddNew();
                    createNewIfNone.Code = _code;
                }
                BindingSource.DataSource = createNewIfNone;

                // Only an existing calculation is opened in Update mode, which is also the mode
                // the 'Garder 0' click handler checks for.
                if (editionMode)
                {
                    BindingSource.EditMode = UbiDataBindingManager.EditMode.Update;
                }
                else
                {
                    BindingSource.EditMode = UbiDataBindingManager.EditMode.None;
                }
            }

            // Once editing, the predefined-code combo is disabled, so the code of the calculation
            // cannot be switched.
            if (BindingSource.EditMode != UbiDataBindingManager.EditMode.None)
            {
                _cbCodesPredefinis.Enabled = false;
            }
        }

        /// <summary>
        /// Rebinds the rubriques grid to the current calculation's element list, or clears it. It
        /// then sets the Périodicité column from the code and, from P22V01, shows Unite only for
        /// DSN.
        /// </summary>
        private void _loadRubriques()
        {
            // Tests BindingSource.Current but reads _calculDonnee, which
            // BindingSource_CurrentChanged keeps equal to it.
            if (BindingSource.Current != null)
            {
                _lkRubriques.DataSource = _calculDonnee.ElementsRubriques;
            }
            else
            {
                _lkRubriques.DataSource = null;
            }

            if (_calculDonnee != null)
            {
                _listeRubriques.RootTable.Columns["Periodicite"].Visible = ShowPeriodicite(_calculDonnee.Code);

                var versionCahier = DSNPaieHelper.GetVersionCahierFromPaieMainManager(CurrentPaieMainManager);
                if (versionCahier >= VersionDSN_Cahier.P22V01)
                {
                    _listeRubriques.RootTable.Columns["Unite"].Visible = BindingSource.DataSourceType == typeof(CalculDSNBindingObject);
                }

            }
        }

        /// <summary>
        /// Same as _loadRubriques for the variables grid, without the periodicity column.
        /// </summary>
        private void _loadVariables()
        {
            if (BindingSource.Current != null)
            {
                _lkVariables.DataSource = _calculDonnee.ElementsVariables;
            }
            else
            {
                _lkVariables.DataSource = null;
            }

            if (_calculDonnee != null)
            {
                var versionCahier = DSNPaieHelper.GetVersionCahierFromPaieMainManager(CurrentPaieMainManager);
                if (versionCahier >= VersionDSN_Cahier.P22V01)
                {
                    _listeVariables.RootTable.Columns["Unite"].Visible = BindingSource.DataSourceType == typeof(CalculDSNBindingObject);
                }
            }
        }

        /// <summary>
        /// Runs on each change of the current calculation. The order matters: _calculDonnee is set
        /// first because the formats and nature tables depend on it, and the grids are reloaded
        /// last.
        /// </summary>
        private void BindingSource_CurrentChanged(object sender, EventArgs e)
        {
            _calculDonnee = (CalculDonneeBindingObject)BindingSource.Current;

            // Réinitialiser is shown when nothing is current or the calculation comes from
            // PaieExterne; it is hidden for user-created calculations.
            _btReinitialiser.Visible = _calculDonnee == null || _calculDonnee.Origine == OrigineObjet.PaieExterne;

            // Both grids share the nature parent flag. The variables grid has no rupture column,
            // hence null and false.
            _setFormats(_listeRubriques, _colonneRubriqueNatureParent, _colonneRubriqueGroupeRupture, NatureParentSaisissable(), _garderValeurZero, GroupeRuptureSaisissable());
            _setFormats(_listeVariables, _colonneVariableNatureParent, null, NatureParentSaisissable(), _garderValeurZero, false);
            _calculDonneeFicheHelper.InitTableNature(_listeRubriques, _listeVariables, _calculDonnee, CurrentPaieMainManager);
            _loadRubriques();
            _loadVariables();
        }

        /// <summary>
        /// Adds an empty rubrique association when a transaction can be opened, then reloads the
        /// grid so the new row appears; if no transaction opens, nothing changes.
        /// </summary>
        private void AjouterRubrique()
        {
            if (OuvreTransaction())
            {
                _calculDonnee.AssociationsCalculDonneeRubrique.AddNewItem();
                _loadRubriques();
            }
        }

        /// <summary>
        /// Removes the selected rubrique rows; rows not bound to an ElementCalculDonnee are
        /// skipped.
        /// </summary>
        private void SupprimerRubriques(List<GridEXRow> rows)
        {
            if (OuvreTransaction())
            {
                foreach (GridEXRow row in rows)
                {
                    var element = row.DataRow as ElementCalculDonnee;
                    if (element != null)
                    {
                        IAssociationCalculDonneeRubrique association = element.AssociationCalculDonneeRubrique;
                        // PaieExterne associations are kept and only flagged as deactivated, so
                        // the Activer action or Réinitialiser can bring them back. All other
                        // associations are deleted.
                        if (association.Origine == OrigineObjet.PaieExterne)
                        {
                            association.Desactive = true;
                        }
                        else
                        {
                            association.Delete();
                        }
                    }
                }

                _loadRubriques();
            }
        }

        /// <summary>
        /// Sets the deactivated flag on the selected rows, for PaieExterne associations only.
        /// User-created associations, and rows already in the wanted state, are left unchanged.
        /// Example: with activer false, an active external row becomes deactivated, while one that
        /// is already deactivated is not touched.
        /// </summary>
        private void _statutRubrique(bool activer)
        {
            if (OuvreTransaction())
            {
                foreach (var row in _listeRubriques.GetLignesSelectionnees())
                {
                    var element = row.DataRow as ElementCalculDonnee;
                    if (element != null)
                    {
                        var association = element.AssociationCalculDonneeRubrique;
                        if (association.Origine == OrigineObjet.PaieExterne)
                        {
                            if (association.Desactive && activer)
                            {
                                association.Desactive = false;
                            }
                            else if (!association.Desactive && !activer)
                            {
                                association.Desactive = true;
                            }
                        }
                    }
                }

                _loadRubriques();
            }
        }

        private void _activeRubrique(object sender, EventArgs e)
        {
            _statutRubrique(true);
        }

        private void _desactiveRubrique(object sender, EventArgs e)
        {
            _statutRubrique(false);
        }

        /// <summary>
        /// Same as AjouterRubrique, for the variables collection.
        /// </summary>
        private void _ajouterVariable()
        {
            if (OuvreTransaction())
            {
                _calculDonnee.AssociationsCalculDonneeVariable.AddNewItem();
                _loadVariables();
            }
        }

        /// <summary>
        /// Same deletion rule as for rubriques: PaieExterne variable associations are deactivated
        /// and the others are deleted.
        /// </summary>
        private void _supprimerVariables(List<GridEXRow> rows)
        {
            if (OuvreTransaction())
            {
                foreach (GridEXRow row in rows)
                {
                    var element = row.DataRow as ElementCalculDonnee;
                    if (element != null)
                    {
                        IAssociationCalculDonneeVariable association = element.AssociationCalculDonneeVariable;
                        if (association.Origine == OrigineObjet.PaieExterne)
                        {
                            association.Desactive = true;
                        }
                        else
                        {
                            association.Delete();
                        }
                    }
                }

                _loadVariables();
            }
        }

        /// <summary>
        /// Variables counterpart of _statutRubrique, with the same PaieExterne-only rule.
        /// </summary>
        private void _statutVariable(bool activer)
        {
            if (OuvreTransaction())
            {
                foreach (var row in _listeVariables.GetLignesSelectionnees())
                {
                    var element = row.DataRow as ElementCalculDonnee;
                    if (element != null)
                    {
                        var association = element.AssociationCalculDonneeVariable;
                        if (association.Origine == OrigineObjet.PaieExterne)
                        {
                            if (association.Desactive && activer)
                            {
                                association.Desactive = false;
                            }
                            else if (!association.Desactive && !activer)
                            {
                                association.Desactive = true;
                            }
                        }
                    }
                }

                _loadVariables();
            }
        }

        private void _activeVariable(object sender, EventArgs e)
        {
            _statutVariable(true);
        }

        private void _desactiveVariable(object sender, EventArgs e)
        {
            _statutVariable(false);
        }

        /// <summary>
        /// Restores the calculation to its external parameters. PaieExterne associations are
        /// reactivated and lose their entered nature parent; rubrique associations also lose their
        /// entered rupture group. Every other association is deleted.
        /// </summary>
        private void _reinitialiseParametrage()
        {
            // The transaction is requested before the confirmation is shown; answering Cancel
            // changes nothing.
            if (OuvreTransaction())
            {
                if (MessageBox.Show("Confirmez-vous la réinitialisation du paramétrage ?\r\nVos modifications seront perdues.", "",
                    MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // Works on the association collections of the underlying instance rather than
                    // on the element lists; both grids are reloaded afterwards to show the result.
                    foreach (IAssociationCalculDonneeRubrique association in _calculDonnee.CalculDonneeInstance.AssociationsCalculDonneeRubrique)
                    {
                        if (association.Origine == OrigineObjet.PaieExterne)
                        {
                            association.Desactive = false;
                            association.NatureParentSaisie = null;
                            association.GroupeSaisie = null;
                        }
                        else
                        {
                            association.Delete();
                        }
                    }
                    foreach (IAssociationCalculDonneeVariable association in _calculDonnee.CalculDonneeInstance.AssociationsCalculDonneeVariable)
                    {
                        if (association.Origine == OrigineObjet.PaieExterne)
                        {
                            association.Desactive = false;
                            association.NatureParentSaisie = null;
                        }
                        else
                        {
                            association.Delete();
                        }
                    }

                    _loadRubriques();
                    _loadVariables();
                }
            }
        }
        #endregion

        /// <summary>
        /// Extra check before saving. When nature parent is editable and any rubrique or variable
        /// has an empty nature parent, the user must confirm. Any answer other than Yes returns
        /// false and stops the save; non-DSN calculations skip the check.
        /// </summary>
        protected override bool SpecificCommitTransaction()
        {
            if (NatureParentSaisissable())
            {
                if (_calculDonnee.ElementsRubriques.Find(x => string.IsNullOrEmpty(x.NatureParent)) != null ||
                    _calculDonnee.ElementsVariables.Find(x => string.IsNullOrEmpty(x.NatureParent)) != null)
                {
                    if (PaieMessageBoxHelper.PaieMessageBoxYesNo(this, "Une ou plusieurs natures parents ne sont pas renseignées. Confirmez-vous l'enregistrement du paramétrage ?") != DialogResult.Yes)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        #region Bouttons
        /// <summary>
        /// Opens the test dialog modally on the underlying calculation instance, not on the binding
        /// wrapper.
        /// </summary>
        private void _btTester_Click(object sender, EventArgs e)
        {
            TestParametrageCalculDonnee.AfficheModale(_calculDonnee.CalculDonneeInstance, this);
        }

        private void _btReinitialiser_Click(object sender, EventArgs e)
        {
            _reinitialiseParametrage();
        }
        #endregion
        #endregion

        /// <summary>
        /// Ties each grid to the factory of its association entity and returns both grids; changes
        /// from those factories reach FactoryModifiedEventHandler. The factories are added again on
        /// every read of the property.
        /// </summary>
        protected override AlteTra.Desktop.Forms.Tools.PaieGrille[] GrillesRegisteredForProxies
        {
            get
            {
                _listeRubriques.FactoriesRegisteredForProxies.Add(CstAssociationCalculDonneeRubrique.EntiteModel);
                _listeVariables.FactoriesRegisteredForProxies.Add(CstAssociationCalculDonneeVariable.EntiteModel);
                return new PaieGrille[] { _listeRubriques, _listeVariables };
            }
        }

        #region Dispose / Initialize

        private System.ComponentModel.IContainer components;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnTop;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbCode;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbLibelle;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbLibelle;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbCode;
        private Valdera.Winforms.Binding.UbiBindingSource _lkRubriques;
        private Valdera.Winforms.Binding.UbiBindingSource _lkVariables;
        protected AlteTra.Desktop.Forms.Tools.PaieButton BtTester;
        private AlteTra.Desktop.Forms.Tools.PaieGrille _listeRubriques;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnTitreRubriques;
        private AlteTra.Desktop.Forms.Tools.PaieGrille _listeVariables;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnRubriques;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnVariables;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btReinitialiser;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanelConteneur _pnCollapsablePanelConteneur;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbCodesPredefinis;

        /// <summary>
        /// Disposing the designer container also disposes the two element binding sources created
        /// with it, before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form
        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout _cbCodesPredefinis_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout _listeRubriques_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParametrageCalculDonnee));
            Janus.Windows.GridEX.GridEXLayout _listeVariables_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._pnTop = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._cbCodesPredefinis = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._btReinitialiser = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.BtTester = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._tbLibelle = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbLibelle = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._tbCode = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbCode = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lkRubriques = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._lkVariables = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._pnRubriques = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._listeRubriques = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this._pnVariables = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._listeVariables = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this._pnTitreRubriques = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnCollapsablePanelConteneur = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanelConteneur();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbCodesPredefinis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lkRubriques)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lkVariables)).BeginInit();
            this._pnRubriques.PnContenu.SuspendLayout();
            this._pnRubriques.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._listeRubriques)).BeginInit();
            this._pnVariables.PnContenu.SuspendLayout();
            this._pnVariables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._listeVariables)).BeginInit();
            this._pnCollapsablePanelConteneur.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnCollapsablePanelConteneur);
            this.PnFicheContainer.Controls.Add(this._pnTop);
            this.PnFicheContainer.Size = new System.Drawing.Size(667, 612);
            // 
            // BindingSource
            // 
            this.BindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.CalculDonneeBindingObject);
            this.BindingSource.DataSourceType = typeof(AlteTra.Report.BindingObjects.CalculDonneeBindingObject);
            this.BindingSource.CurrentChanged += new System.EventHandler(this.BindingSource_CurrentChanged);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(687, 612);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 612);
            this.PnActions.Size = new System.Drawing.Size(687, 50);
            // 
            // _pnTop
            // 
            this._pnTop.Controls.Add(this._cbCodesPredefinis);
            this._pnTop.Controls.Add(this._btReinitialiser);
            this._pnTop.Controls.Add(this.BtTester);
            this._pnTop.Controls.Add(this._tbLibelle);
            this._pnTop.Controls.Add(this._lbLibelle);
            this._pnTop.Controls.Add(this._tbCode);
            this._pnTop.Controls.Add(this._lbCode);
            this._pnTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnTop.Location = new System.Drawing.Point(1, 1);
            this._pnTop.Name = "_pnTop";
            this._pnTop.Size = new System.Drawing.Size(664, 71);
            this._pnTop.TabIndex = 0;
            // 
            // _cbCodesPredefinis
            // 
            this._cbCodesPredefinis.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.CalculsCICEPredefinis;
            this._cbCodesPredefinis.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbCodesPredefinis.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource, "Code", true));
            this._cbCodesPredefinis.DataSourceExterne = null;
            _cbCodesPredefinis_DesignTimeLayout.LayoutString = resources.GetString("_cbCodesPredefinis_DesignTimeLayout.LayoutString");
            this._cbCodesPredefinis.DesignTimeLayout = _cbCodesPredefinis_DesignTimeLayout;
            this._cbCodesPredefinis.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbCodesPredefinis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbCodesPredefinis.Location = new System.Drawing.Point(384, 4);
            this._cbCodesPredefinis.Name = "_cbCodesPredefinis";
            this._cbCodesPredefinis.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbCodesPredefinis.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbCodesPredefinis.ProprieteLiee = AlteTra.Desktop.Forms.Tools.PaieCBListe.ProprieteType.Code;
            this._cbCodesPredefinis.SelectedIndex = -1;
            this._cbCodesPredefinis.SelectedItem = null;
            this._cbCodesPredefinis.SelectInDataSource = true;
            this._cbCodesPredefinis.Size = new System.Drawing.Size(176, 22);
            this._cbCodesPredefinis.TabIndex = 6;
            this._cbCodesPredefinis.Text = "paieCBEnum1";
            this._cbCodesPredefinis.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this._cbCodesPredefinis.ValueChanged += new System.EventHandler(this._cbCodesPredefinis_ValueChanged);
            // 
            // _btReinitialiser
            // 
            this._btReinitialiser.ActionBindingSource = this.BindingSource;
            this._btReinitialiser.Location = new System.Drawing.Point(586, 34);
            this._btReinitialiser.Name = "_btReinitialiser";
            this._btReinitialiser.Size = new System.Drawing.Size(75, 23);
            this._btReinitialiser.TabIndex = 5;
            this._btReinitialiser.Text = "Réinitialiser";
            this._btReinitialiser.Click += new System.EventHandler(this._btReinitialiser_Click);
            // 
            // BtTester
            // 
            this.BtTester.ActionBindingSource = this.BindingSource;
            this.BtTester.Location = new System.Drawing.Point(586, 6);
            this.BtTester.Name = "_btTester";
            this.BtTester.Size = new System.Drawing.Size(75, 23);
            this.BtTester.TabIndex = 4;
            this.BtTester.Text = "Tester";
            this.BtTester.Click += new System.EventHandler(this._btTester_Click);
            // 
            // _tbLibelle
            // 
            this._tbLibelle.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "Libelle", true));
            this._tbLibelle.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbLibelle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbLibelle.Location = new System.Drawing.Point(72, 33);
            this._tbLibelle.Name = "_tbLibelle";
            this._tbLibelle.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbLibelle.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbLibelle.Size = new System.Drawing.Size(494, 22);
            this._tbLibelle.TabIndex = 3;
            this._tbLibelle.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbLibelle
            // 
            this._lbLibelle.AutoEllipsis = true;
            this._lbLibelle.AutoSize = true;
            this._lbLibelle.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbLibelle.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbLibelle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbLibelle.Location = new System.Drawing.Point(26, 38);
            this._lbLibelle.Name = "_lbLibelle";
            this._lbLibelle.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbLibelle.Size = new System.Drawing.Size(40, 14);
            this._lbLibelle.TabIndex = 2;
            this._lbLibelle.Text = "Libellé";
            // 
            // _tbCode
            // 
            this._tbCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "Code", true));
            this._tbCode.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbCode.Location = new System.Drawing.Point(72, 5);
            this._tbCode.Name = "_tbCode";
            this._tbCode.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbCode.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbCode.Size = new System.Drawing.Size(305, 22);
            this._tbCode.TabIndex = 1;
            this._tbCode.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbCode
            // 
            this._lbCode.AutoEllipsis = true;
            this._lbCode.AutoSize = true;
            this._lbCode.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbCode.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbCode.Location = new System.Drawing.Point(23, 10);
            this._lbCode.Name = "_lbCode";
            this._lbCode.Size = new System.Drawing.Size(35, 14);
            this._lbCode.TabIndex = 0;
            this._lbCode.Text = "Code";
            // 
            // _lkRubriques
            // 
            this._lkRubriques.AllowNew = true;
            this._lkRubriques.DataSourceType = null;
            this._lkRubriques.ParentContainer = this;
            // 
            // _lkVariables
            // 
            this._lkVariables.AllowNew = true;
            this._lkVariables.DataSourceType = null;
            this._lkVariables.ParentContainer = this;
            // 
            // _pnRubriques
            // 
            this._pnRubriques.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnRubriques.Location = new System.Drawing.Point(0, 0);
            this._pnRubriques.Name = "_pnRubriques";
            // 
            // _pnRubriques.PnContenu
            // 
            this._pnRubriques.PnContenu.Controls.Add(this._listeRubriques);
            this._pnRubriques.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnRubriques.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnRubriques.PnContenu.Name = "Contenu";
            this._pnRubriques.PnContenu.Size = new System.Drawing.Size(664, 300);
            this._pnRubriques.Size = new System.Drawing.Size(664, 330);
            this._pnRubriques.TabIndex = 2;
            this._pnRubriques.Titre = "Rubriques";
            // 
            // _listeRubriques
            // 
            this._listeRubriques.AutoFit = true;
            this._listeRubriques.BuiltInTextsData = resources.GetString("_listeRubriques.BuiltInTextsData");
            this._listeRubriques.CellToolTip = Janus.Windows.GridEX.CellToolTip.Record;
            this._listeRubriques.ColumnAutoResize = true;
            this._listeRubriques.DataSource = this._lkRubriques;
            _listeRubriques_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this._listeRubriques.DesignTimeLayout = _listeRubriques_DesignTimeLayout;
            this._listeRubriques.Dock = System.Windows.Forms.DockStyle.Fill;
            this._listeRubriques.GroupByBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this._listeRubriques.GroupByForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._listeRubriques.Location = new System.Drawing.Point(0, 0);
            this._listeRubriques.Name = "_listeRubriques";
            this._listeRubriques.Size = new System.Drawing.Size(664, 300);
            this._listeRubriques.TabIndex = 1;
            // 
            // _pnVariables
            // 
            this._pnVariables.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnVariables.Location = new System.Drawing.Point(0, 330);
            this._pnVariables.Name = "_pnVariables";
            // 
            // _pnVariables.PnContenu
            // 
            this._pnVariables.PnContenu.Controls.Add(this._listeVariables);
            this._pnVariables.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnVariables.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnVariables.PnContenu.Name = "Contenu";
            this._pnVariables.PnContenu.Size = new System.Drawing.Size(664, 232);
            this._pnVariables.Size = new System.Drawing.Size(664, 262);
            this._pnVariables.TabIndex = 2;
            this._pnVariables.Titre = "Variables";
            // 
            // _listeVariables
            // 
            this._listeVariables.AutoFit = true;
            this._listeVariables.BuiltInTextsData = resources.GetString("_listeVariables.BuiltInTextsData");
            this._listeVariables.CellToolTip = Janus.Windows.GridEX.CellToolTip.Record;
            this._listeVariables.ColumnAutoResize = true;
            this._listeVariables.DataSource = this._lkVariables;
            _listeVariables_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this._listeVariables.DesignTimeLayout = _listeVariables_DesignTimeLayout;
            this._listeVariables.Dock = System.Windows.Forms.DockStyle.Fill;
            this._listeVariables.GroupByBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this._listeVariables.GroupByForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._listeVariables.Location = new System.Drawing.Point(0, 0);
            this._listeVariables.Name = "_listeVariables";
            this._listeVariables.Size = new System.Drawing.Size(664, 232);
            this._listeVariables.TabIndex = 1;
            // 
            // _pnTitreRubriques
            // 
            this._pnTitreRubriques.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnTitreRubriques.Location = new System.Drawing.Point(5, 5);
            this._pnTitreRubriques.Name = "_pnTitreRubriques";
            this._pnTitreRubriques.Size = new System.Drawing.Size(642, 30);
            this._pnTitreRubriques.TabIndex = 0;
            // 
            // _pnCollapsablePanelConteneur
            // 
            this._pnCollapsablePanelConteneur.Controls.Add(this._pnVariables);
            this._pnCollapsablePanelConteneur.Controls.Add(this._pnRubriques);
            this._pnCollapsablePanelConteneur.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnCollapsablePanelConteneur.Location = new System.Drawing.Point(1, 72);
            this._pnCollapsablePanelConteneur.Name = "_pnCollapsablePanelConteneur";
            this._pnCollapsablePanelConteneur.Size = new System.Drawing.Size(664, 538);
            this._pnCollapsablePanelConteneur.TabIndex = 3;
            // 
            // ParametrageCalculDonnee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(687, 722);
            this.Name = "ParametrageCalculDonnee";
            this.Text = "ParametrageCalculDonnee";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnTop.ResumeLayout(false);
            this._pnTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbCodesPredefinis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lkRubriques)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lkVariables)).EndInit();
            this._pnRubriques.PnContenu.ResumeLayout(false);
            this._pnRubriques.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._listeRubriques)).EndInit();
            this._pnVariables.PnContenu.ResumeLayout(false);
            this._pnVariables.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._listeVariables)).EndInit();
            this._pnCollapsablePanelConteneur.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
