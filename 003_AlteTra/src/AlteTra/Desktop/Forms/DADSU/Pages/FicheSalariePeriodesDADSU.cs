/*
 * Lets the user edit an employee's DADS-U activity periods or inactivity periods in a modal form,
 * with the kind chosen by the SourceDADSU_Cahier given to the constructor. The constructor turns
 * the employee's fiches into a List<Periode>, binds it to the grid, and add and delete actions
 * change that list and rebind it. On save, SpecificCommitTransaction validates the list, asks for
 * confirmation, then matches the list against the periods stored on the IDADSUSalarie inside a
 * transaction and sets the matching "personnalisées" flag. The cancel-manual-entry button clears
 * that flag instead. PeriodesModifiees tells the caller whether stored data changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using UbiDate = Valdera.Kernel.DateTime.UbiDate;

using Janus.Windows.GridEX;

using AlteTra.Model.DeclarationDADSU;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.Model.Salaries;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.CalculsDADSU.Cahier;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    internal partial class FicheSalariePeriodesDADSU : PaieFicheModale
    {
        #region Zone de Classes

        /// <summary>
        /// Grid that recolours its date cells and rows with the "modified" colour when
        /// SaisieManuelle is true.
        /// </summary>
        internal class PeriodesPaieGrille : PaieGrille
        {
            /// <summary>
            /// Backing field for SaisieManuelle; false means the grid keeps its default colours.
            /// </summary>
            private bool _saisieManuelle = false;
            /// <summary>
            /// Every assignment reapplies the design, so _updateControles can toggle it at any
            /// time.
            /// </summary>
            public bool SaisieManuelle { get { return _saisieManuelle; } set { _saisieManuelle = value; _designGrille(); } }

            /// <summary>
            /// Reapplies the manual-entry colours once the base grid has finished loading, so they
            /// are set after the base load's own styling.
            /// </summary>
            public override void Load()
            {
                base.Load();
                _designGrille();
            }

            /// <summary>
            /// Only acts when manual entry is on; when it is off the colours are left as they are.
            /// </summary>
            private void _designGrille()
            {
                if (_saisieManuelle)
                {
                    // Columns 0 and 1 are Debut and Fin, because _initialiseListePeriodes adds
                    // them in that order.
                    var colDebut = RootTable.Columns[0];
                    var colFin = RootTable.Columns[1];
                    if(colDebut != null)
                    colDebut.CellStyle.ForeColor = CstColors.TextBox_ModifiedForeColor;
                    if(colFin != null)
                        colFin.CellStyle.ForeColor = CstColors.TextBox_ModifiedForeColor;
                    // The row and selection styles are also recoloured, so the whole row shows as
                    // manually edited, selected or not.
                    RowFormatStyle.ForeColor = CstColors.TextBox_ModifiedForeColor;
                    SelectedFormatStyle.ForeColor = CstColors.TextBox_ModifiedForeColor;
                }
            }
        }

        /// <summary>
        /// One editable row of the grid: a start date, an end date and, for inactivity, a validity
        /// date, plus the fiche it was loaded from, if any.
        /// </summary>
        public class Periode : IComparable
        {
            public DateTime? Debut { get; set; }
            public DateTime? Fin { get; set; }
            /// <summary>
            /// Only set for inactivity periods; it stays null for activity rows and for rows added
            /// by hand.
            /// </summary>
            public DateTime? Validite { get; set; }
            /// <summary>
            /// Source fiche for loaded rows and null for rows added by hand; it is read only
            /// through the two typed properties below.
            /// </summary>
            private readonly FAncetre _fiche;

            /// <summary>
            /// Returns null when the fiche is missing or is an inactivity fiche.
            /// </summary>
            internal FSalariePeriodeActivite FActivite
            {
                get { return _fiche as FSalariePeriodeActivite; }
            }
            /// <summary>
            /// Returns null when the fiche is missing or is an activity fiche.
            /// </summary>
            internal FSalariePeriodeInactivite FInactivite
            {
                get { return _fiche as FSalariePeriodeInactivite; }
            }

            /// <summary>
            /// Used by _ajouterPeriode for a blank new row; all dates stay null until the user
            /// fills them.
            /// </summary>
            internal Periode()
            {
                Debut = null;
                Fin = null;
                _fiche = null;
            }

            /// <summary>
            /// Converts the activity fiche's string dates to nullable dates through
            /// DADSUDateHelper.
            /// </summary>
            internal Periode(FSalariePeriodeActivite fActivite)
            {
                Debut = DADSUDateHelper.StringToNullableDateTime(fActivite.DateDebut);
                Fin = DADSUDateHelper.StringToNullableDateTime(fActivite.DateFin);
                Validite = null;
                _fiche = fActivite;
            }

            /// <summary>
            /// Besides the fiche dates, it loads the validity date from the stored inactivity
            /// record whose key is the fiche group's IdObjetPaie.
            /// </summary>
            internal Periode(FSalariePeriodeInactivite fInactivite, IPaieMainManager _mainManager)
            {
                Debut = DADSUDateHelper.StringToNullableDateTime(fInactivite.DateDebut);
                Fin = DADSUDateHelper.StringToNullableDateTime(fInactivite.DateFin);
                _fiche = fInactivite;

                RubriqueGroupePaie lGroupe = fInactivite.Groupe as RubriqueGroupePaie;
                // Validite stays null when the group is not a RubriqueGroupePaie or no stored
                // inactivity is found.
                if (lGroupe != null)
                {
                    IDADSUSalariePeriodeInactivite lInactivite = _mainManager.DeclarationDADSUManager.GetDADSUSalariePeriodeInactiviteByPK(lGroupe.IdObjetPaie.Value);
                    if (lInactivite != null)
                    {
                        this.Validite = Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(lInactivite.DateValidite);
                    }
                }
            }

            #region Implémentation de l'interface IComparable

            /// <summary>
            /// Orders periods by start date only, for the List.Sort calls in the commit methods;
            /// end and validity dates are ignored.
            /// </summary>
            public int CompareTo(object obj)
            {
                if (obj is Periode)
                {
                    Periode otherPeriode = (Periode)obj;
                    // Uses lifted nullable comparisons: two null starts compare as 0, and if only
                    // one side is null both < and == are false, so the result is 1.
                    if (this.Debut < otherPeriode.Debut) return -1;
                    return this.Debut == otherPeriode.Debut ? 0 : 1;
                }
                else
                    throw new Exception("Invalid type : '" + obj + "', is not a Periode.");
            }
            #endregion
        }
        #endregion

        #region Variables privées

        /// <summary>
        /// Decides whether the form handles activity or inactivity periods; most branches in this
        /// class test it.
        /// </summary>
        private readonly SourceDADSU_Cahier _source;
        private readonly DADSUPaie _dadsuPaie;
        private readonly FSalarie _fSalarie;
        private readonly IPaieMainManager _mainManager;
        /// <summary>
        /// Cached by _getDadsuSalarie after the first successful lookup.
        /// </summary>
        private IDADSUSalarie _dadsuSalarie;
        /// <summary>
        /// Cached by _getSalarieDadsu after the first successful lookup.
        /// </summary>
        private ISalarieDADSU _salarieDadsu;

        /// <summary>
        /// Working list bound to the grid; it is edited in place and only written to storage on
        /// commit.
        /// </summary>
        private List<Periode> _periodes;

        /// <summary>
        /// Motif code given to every period created by hand, since there is no related event to
        /// take a real motif from.
        /// </summary>
        private const string _codeMotifInconnu = "?";
        #endregion

        #region Propriétés
        /// <summary>
        /// True once a commit or reset has written to storage, so the caller can tell whether
        /// stored data changed.
        /// </summary>
        internal bool PeriodesModifiees { get; private set; }
        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur interdit sur une fiche salarié
        /// </summary>
        private FicheSalariePeriodesDADSU()
            : this(null, null, SourceDADSU_Cahier.SalariePeriodeActivite, null)
        {
        }

        /// <summary>
        /// fSalarie and dadsuPaie are dereferenced here, so neither may be null; the manager comes
        /// from the stored declaration.
        /// </summary>
        public FicheSalariePeriodesDADSU(FSalarie fSalarie, DADSUPaie dadsuPaie, SourceDADSU_Cahier source, PaieForm owner)
            : base(TypeFiche.EnregistrerAnnuler, owner)
        {
            _fSalarie = fSalarie;
            _source = source;
            _dadsuPaie = dadsuPaie;
            _mainManager = dadsuPaie.DADSUStockee.MainManager;

            // Must run before the lines below, which set properties on the controls it creates.
            InitializeComponent();
            // Picks the list title from the source, falling back to a generic title for any other
            // source.
            _pnListePeriodes.Titre = _source == SourceDADSU_Cahier.SalariePeriodeActivite ? "Périodes d'activités du salarié"
                : _source == SourceDADSU_Cahier.SalariePeriodeInactivite ? "Périodes d'inactivités du salarié" : "Périodes";
            Title = "Modifiez ...";
            this.Titre = _fSalarie.Label;
            Height = CstDesign.MainFormHeight;

            // Initialise les images de l'IHM
            _imgPeriodesAutomatiques.Image = CstImages.Selectionne_16x16;
            _imgPeriodesManuelles.Image = CstImages.Selectionne_16x16;
            // Initialise les zones de textes
            _tbPeriodesManuellesTexte.Text = "La modification manuelle des périodes désactive la prise en compte des évènements salarié de type ";
            // Completes the warning with the kind of employee event that manual entry switches
            // off.
            if (_source == SourceDADSU_Cahier.SalariePeriodeActivite)
            {
                _tbPeriodesManuellesTexte.Text += "changement de situation.";
            }
            else if (_source == SourceDADSU_Cahier.SalariePeriodeInactivite)
            {
                _tbPeriodesManuellesTexte.Text += "absence.";
            }

            // Columns are defined before the data source is set in _loadBindingSource, so the grid
            // binds to the named properties Debut, Fin and Validite.
            _initialiseListePeriodes();
            _loadBindingSource();
        }

        /// <summary>
        /// Turns on add and delete in the grid, wires them to _ajouterPeriode and
        /// _supprimerPeriodes, and adds the date columns.
        /// </summary>
        private void _initialiseListePeriodes()
        {
            _listePeriodes.Actions = PaieGrille.PaieAction.Ajouter | PaieGrille.PaieAction.Supprimer;
            _listePeriodes.AjouterLigne = _ajouterPeriode;
            _listePeriodes.SupprimerLignes = _supprimerPeriodes;
            _listePeriodes.CustomStyle = PaieGrille.PaieStyle.Saisie;
            _listePeriodes.EditColumnAdd("Debut", "Date Début", 90, typeof(DateTime?));
            _listePeriodes.EditColumnAdd("Fin", "Date Fin", 90, typeof(DateTime?));
            // Only inactivity periods get a third column for the validity date.
            if (_source == SourceDADSU_Cahier.SalariePeriodeInactivite)
                _listePeriodes.EditColumnAdd("Validite", "Date Validité", 90, typeof(DateTime?));
        }

        /// <summary>
        /// Replaces the designer's data source type with Periode and binds the list built for the
        /// current source.
        /// </summary>
        private void _loadBindingSource()
        {
            // For any other source, _periodes stays null.
            if (_source == SourceDADSU_Cahier.SalariePeriodeActivite)
                _periodes = _loadListePeriodesActivite();
            else if (_source == SourceDADSU_Cahier.SalariePeriodeInactivite)
                _periodes = _loadListePeriodesInactivite();

            BindingSource.DataSourceType = typeof(Periode);
            this.BindingSource.DataSource = _periodes;
        }

        /// <summary>
        /// Builds one Periode per activity fiche, in the order the fiche exposes them.
        /// </summary>
        private List<Periode> _loadListePeriodesActivite()
        {
            List<Periode> listePeriodes = new List<Periode>();
            foreach (var fActivite in _fSalarie.PeriodesActivite)
            {
                Periode periode = new Periode(fActivite);
                listePeriodes.Add(periode);
            }
            return listePeriodes;
        }

        /// <summary>
        /// Builds one Periode per inactivity fiche, each one looking up its validity date through
        /// the manager.
        /// </summary>
        private List<Periode> _loadListePeriodesInactivite()
        {
            List<Periode> listePeriodes = new List<Periode>();
            foreach (var fInactivite in _fSalarie.PeriodesInactivite)
            {
                Periode periode = new Periode(fInactivite, this._mainManager);
                listePeriodes.Add(periode);
            }
            return listePeriodes;
        }
        /// <summary>
        /// Clearing the DataSource before setting the same list again makes the binding take it as
        /// a new source, so rows added to or removed from _periodes show in the grid.
        /// </summary>
        private void _refreshListePeriodes()
        {
            BindingSource.DataSource = null;
            BindingSource.DataSource = _periodes;
        }

        /// <summary>
        /// Returns false while the binding is Locked, which blocks grid adds and deletes; in
        /// NewItem mode it first switches the binding to Edit; any other mode just returns true.
        /// </summary>
        protected bool OuvreTransaction()
        {
            if (this.BindingSource.EditMode == Valdera.Kernel.DataBinding.UbiDataBindingManager.EditMode.Locked)
            {
                return false;
            }
            else if (this.BindingSource.EditMode == Valdera.Kernel.DataBinding.UbiDataBindingManager.EditMode.NewItem)
            {
                this.BindingSource.Edit();
            }
            return true;
        }


        private bool _verifieTransaction()
        {
            return this.AllowClose();
        }

        #endregion

        #region Zone de code spécifique à PaieFichePopper
        /// <summary>
        /// Runs in order with short-circuit: invalid data stops before the dialog, and a cancelled
        /// dialog stops before anything is written.
        /// </summary>
        protected override bool SpecificCommitTransaction()
        {
            return _isValidPeriodes()
                && _confirmeTransaction()
                && _periodesCommitTransaction();
        }
        #endregion

        #region Méthodes de validation et de confirmation


        /// <summary>
        /// Rejects an empty activity list, then checks each row against the declaration's date
        /// range, then, for activities only, checks for overlaps.
        /// </summary>
        private bool _isValidPeriodes()
        {
            if (_source == SourceDADSU_Cahier.SalariePeriodeActivite && _periodes.Count == 0)
            {
                PaieMessageBoxHelper.PaieMessageBox(this, "Au moins une période d'activité est obligatoire.");
                return false;
            }

            DateTime dateMin;
            DateTime dateMax;
            // When the stored declaration message is AucunSalarieTraite or SalarieNonTraite, the
            // allowed range starts one month early; for example, a declaration starting 1 April
            // accepts dates from 1 March.
            if (_dadsuPaie.DADSUStockee.Message == MessageDADSU.AucunSalarieTraite
                || _dadsuPaie.DADSUStockee.Message == MessageDADSU.SalarieNonTraite)
            {
                dateMin = _dadsuPaie.DADSUStockee.DateDebut.ToDateTime().AddMonths(-1);
            }
            else
            {
                dateMin = _dadsuPaie.DADSUStockee.DateDebut.ToDateTime();
            }
            dateMax = _dadsuPaie.DADSUStockee.DateFin.ToDateTime();

            // Index of the first invalid row in _periodes, used to move the grid to that row
            // before showing the message.
            int index = 0;
            foreach (Periode periode in _periodes)
            {
                string msgError;
                if (!_isValidPeriode(periode, dateMin, dateMax, out msgError))
                {
                    // The current column is cleared before moving, so the whole row is selected
                    // rather than one cell.
                    _listePeriodes.CurrentColumn = null;
                    _listePeriodes.MoveToRowIndex(index);
                    PaieMessageBoxHelper.PaieMessageBox(this, "La période sélectionnée est invalide.\n" + msgError);
                    return false;
                }
                index++;
            }

            // Test du chevauchement des périodes d'activité
            if (_source == SourceDADSU_Cahier.SalariePeriodeActivite)
            {
                // Checks every pair once, with j > i. This runs only after all rows passed
                // _isValidPeriode, so every start and end date is set here. Bounds are inclusive:
                // 1 Jan–31 Mar and 31 Mar–30 Jun overlap because 31 Mar >= 31 Mar and 1 Jan <= 30
                // Jun.
                for (int index_i = 0; index_i < _periodes.Count; index_i++)
                {
                    for (int index_j = index_i + 1; index_j < _periodes.Count; index_j++)
                    {
                        if (_periodes[index_i].Fin >= _periodes[index_j].Debut)
                            if (_periodes[index_i].Debut <= _periodes[index_j].Fin)
                            {
                                PaieMessageBoxHelper.PaieMessageBox(this, "Le chevauchement de périodes n'est pas autorisé.");
                                return false;
                            }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Combines the source-specific checks with two common checks, appending each failure to
        /// msgError as a "- " line.
        /// </summary>
        private bool _isValidPeriode(Periode periode, DateTime dateMin, DateTime dateMax, out string msgError)
        {
            bool result = false;
            // For an unknown source, result stays false and msgError starts empty, so every row is
            // rejected.
            if (_source == SourceDADSU_Cahier.SalariePeriodeActivite)
                result = _isValidPeriodeActivite(periode, dateMin, dateMax, out msgError);
            else if (_source == SourceDADSU_Cahier.SalariePeriodeInactivite)
                result = _isValidPeriodeInactivite(periode, dateMin, dateMax, out msgError);
            else
                msgError = "";

            // Contrôle Debut/Fin Renseignés
            if (periode.Debut == null || periode.Fin == null)
            {
                // This can repeat a message the source-specific check already added for the same
                // missing date.
                msgError += "- Les dates de début et de fin doivent être renseignées.\n";
                result = false;
            }

            // Contrôle Debut <= Fin
            if (periode.Debut != null && periode.Fin != null && periode.Debut > periode.Fin)
            {
                msgError += "- La date de début doit être inférieure ou égale à la date de fin\n";
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Both dates must lie within [dateMin, dateMax], inclusive, unless the declaration message
        /// is PasDeSalarieSortiTrimestreCivilDansEntreprise, in which case no range check is made
        /// here.
        /// </summary>
        private bool _isValidPeriodeActivite(Periode periode, DateTime dateMin, DateTime dateMax, out string msgError)
        {
            msgError = "";
            bool result = true;
            // Under that message this method always returns true; the common checks in
            // _isValidPeriode still apply.
            if (_dadsuPaie.DADSUStockee.Message != MessageDADSU.PasDeSalarieSortiTrimestreCivilDansEntreprise)
            {
                if (periode.Debut == null || periode.Debut < dateMin || periode.Debut > dateMax)
                {
                    msgError += "- La date de début doit être comprise entre le " + dateMin.ToString("d") + " et le " + dateMax.ToString("d") + "\n";
                    result = false;
                }
                if (periode.Fin == null || periode.Fin < dateMin || periode.Fin > dateMax)
                {
                    msgError += "- La date de fin doit être comprise entre le " + dateMin.ToString("d") + " et le " + dateMax.ToString("d") + "\n";
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// The start date is never range-checked. With a validity date, the end date must be set
        /// and the validity date must be in range; without one, the end date must be in range.
        /// </summary>
        private bool _isValidPeriodeInactivite(Periode periode, DateTime dateMin, DateTime dateMax, out string msgError)
        {
            msgError = "";
            bool result = true;

            if (periode.Debut == null)
            {
                msgError += "- La date de début doit être renseignée\n";
                result = false;
            }
            if (periode.Validite != null)
            {
                if (periode.Fin == null)
                {
                    msgError += "- La date de fin doit être renseignée\n";
                    result = false;
                }

                // The end date is not range-checked in this branch, so an inactivity with a
                // validity date may end outside the declaration.
                if (periode.Validite < dateMin || periode.Validite > dateMax)
                {
                    msgError += "- La date de validité doit être comprise entre le " + dateMin.ToString("d") + " et le " + dateMax.ToString("d") + "\n";
                    result = false;
                }
            }
            else
            {
                if (periode.Fin == null || periode.Fin < dateMin || periode.Fin > dateMax)
                {
                    msgError += "- La date de fin doit être comprise entre le " + dateMin.ToString("d") + " et le " + dateMax.ToString("d") + "\n";
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Asks the user to confirm and warns that the related employee events will be ignored from
        /// now on.
        /// </summary>
        private bool _confirmeTransaction()
        {
            string message;
            if (_source == SourceDADSU_Cahier.SalariePeriodeActivite)
                message = "Confirmez-vous la saisie manuelle des périodes d'activités ?\n\nLes évènements de type changement de situation du salarié ne seront plus pris en compte.";
            else if (_source == SourceDADSU_Cahier.SalariePeriodeInactivite)
                message = "Confirmez-vous la saisie manuelle des périodes d'inactivités ?\n\nLes évènements de type absence du salarié ne seront plus pris en compte.";
            else
                message = "";
            // Any answer other than OK aborts the commit; the data stays as entered in the form.
            if (PaieMessageBoxHelper.PaieMessageBoxOkCancel(this, message) != DialogResult.OK)
                return false;
            return true;
        }

        /// <summary>
        /// Sends the commit to the method for the current source; for any other source it returns
        /// false and nothing is written.
        /// </summary>
        private bool _periodesCommitTransaction()
        {
            bool result = false;
            if (_source == SourceDADSU_Cahier.SalariePeriodeActivite)
                result = _periodesActivitesCommitTransaction();
            if (_source == SourceDADSU_Cahier.SalariePeriodeInactivite)
                result = _periodesInactivitesCommitTransaction();
            // Only a successful write marks the periods as modified for the caller.
            if (result)
                this.PeriodesModifiees = true;
            return result;
        }

        /// <summary>
        /// Reconciles the edited list with the stored activities: each edited period updates its
        /// matching stored record, stored records left without a match are deleted, and unmatched
        /// periods are created.
        /// </summary>
        private bool _periodesActivitesCommitTransaction()
        {
            using (UbiTransactionScope scope = new UbiTransactionScope(_mainManager))
            {
                // If no DADS-U employee is found, nothing is changed, yet the scope is still
                // committed and the method returns true.
                IDADSUSalarie dadsuSalarie = _getDadsuSalarie();
                if (dadsuSalarie != null)
                {
                    //Initialise les listes de travail
                    List<Periode> creations = new List<Periode>();

                    List<Periode> periodes = new List<Periode>();
                    periodes.AddRange(_periodes);
                    // Sorting by start date means earlier periods claim matching stored records
                    // first, since each match is removed from activitesStockees.
                    periodes.Sort();

                    List<IDADSUSalariePeriodeActivite> activitesStockees = new List<IDADSUSalariePeriodeActivite>();
                    activitesStockees.AddRange(dadsuSalarie.DADSUSalariePeriodesActivite);

                    //Recherche de la plus petite et de la plus grande date début/fine période activité
                    UbiDate debut = null;
                    // The fiscal dates that go with the earliest stored start and the latest
                    // stored end.
                    UbiDate debutFiscal = null;
                    UbiDate fin = null;
                    UbiDate finFiscal = null;
                    // For example, stored A (1 Jan–31 Mar) and B (1 Apr–30 Jun) give debut = 1 Jan
                    // with A's fiscal start, and fin = 30 Jun with B's fiscal end.
                    foreach (IDADSUSalariePeriodeActivite activite in activitesStockees)
                    {
                        if (debut == null || debut > activite.DateDebut)
                        {
                            debut = activite.DateDebut;
                            debutFiscal = activite.DateDebutFiscal;
                        }
                        if (fin == null || fin < activite.DateFin)
                        {
                            fin = activite.DateFin;
                            finFiscal = activite.DateFinFiscal;
                        }
                    }

                    //Parcours de la zone de travail pour modifier / supprimer
                    foreach (Periode periode in periodes)
                    {
                        IDADSUSalariePeriodeActivite activiteTrouvee = _findActiviteFromPeriode(periode, activitesStockees);
                        if (activiteTrouvee != null)
                        {
                            activiteTrouvee.DateDebut = UbiDate.FromNullableDateTime(periode.Debut);
                            activiteTrouvee.DateFin = UbiDate.FromNullableDateTime(periode.Fin);
                            // A period that keeps the overall earliest start or latest end keeps
                            // that stored fiscal date; any other boundary uses its civil date as
                            // its fiscal date. With the example above, a period starting 1 Jan
                            // keeps A's fiscal start, one starting 15 Jan gets 15 Jan.
                            activiteTrouvee.DateDebutFiscal = (activiteTrouvee.DateDebut == debut) ? debutFiscal : activiteTrouvee.DateDebut;
                            activiteTrouvee.DateFinFiscal = (activiteTrouvee.DateFin == fin) ? finFiscal : activiteTrouvee.DateFin;

                            // Removing the match stops it from being matched again and leaves only
                            // the records that are to be deleted.
                            activitesStockees.Remove(activiteTrouvee);
                        }
                        else
                        {
                            creations.Add(periode);
                        }
                    }

                    //Suppression des activités non trouvées
                    foreach (var item in activitesStockees)
                    {
                        // Stored activities that no edited period matched are deleted.
                        item.Delete();
                    }

                    //Création des nouvelles variables
                    foreach (Periode periode in creations)
                    {
                        // New records are linked to the employee through InstanceId and get the
                        // unknown motif "?" for both start and end.
                        IDADSUSalariePeriodeActivite activite = _mainManager.DeclarationDADSUManager.CreateDADSUSalariePeriodeActivite();

                        activite.IdDADSUSalarie = dadsuSalarie.InstanceId;
                        activite.DateDebut = UbiDate.FromNullableDateTime(periode.Debut);
                        activite.DateFin = UbiDate.FromNullableDateTime(periode.Fin);
                        activite.MotifDebut = _codeMotifInconnu;
                        activite.MotifFin = _codeMotifInconnu;
                        activite.DateDebutFiscal = (activite.DateDebut == debut) ? debutFiscal : activite.DateDebut;
                        activite.DateFinFiscal = (activite.DateFin == fin) ? finFiscal : activite.DateFin;
                    }

                    //Activation de la personalisation
                    dadsuSalarie.PeriodesActivitesPersonnalisees = true;
                }
                // Commits even when dadsuSalarie is null.
                scope.Commit();
            }
            return true;
        }

        /// <summary>
        /// Returns the last stored activity whose end equals the period's end, or failing that the
        /// last whose start equals its start, or null if neither matches. For example, period 1
        /// Jan–30 Jun against A (1 Jan–31 Mar) and B (1 Apr–30 Jun) returns B, because an end match
        /// wins.
        /// </summary>
        private IDADSUSalariePeriodeActivite _findActiviteFromPeriode(Periode periode, List<IDADSUSalariePeriodeActivite> activites)
        {
            IDADSUSalariePeriodeActivite activiteTrouveeFin = null;
            IDADSUSalariePeriodeActivite activiteTrouveeDebut = null;
            foreach (IDADSUSalariePeriodeActivite activite in activites)
            {
                DateTime? dateDebut = UbiDate.ToNullableDateTime(activite.DateDebut);
                DateTime? dateFin = UbiDate.ToNullableDateTime(activite.DateFin);

                if (periode.Debut == dateDebut)
                    activiteTrouveeDebut = activite;
                if (periode.Fin == dateFin)
                    activiteTrouveeFin = activite;

                // Stops early only when one record matches both dates, which is then the record
                // returned.
                if (activiteTrouveeDebut != null && activiteTrouveeFin != null && activiteTrouveeDebut == activiteTrouveeFin)
                    break;
            }

            if (activiteTrouveeFin == null)
            {
                return activiteTrouveeDebut;
            }
            else
            {
                return activiteTrouveeFin;
            }
        }

        /// <summary>
        /// Same reconciliation as for activities, without fiscal dates: matches are updated,
        /// including the validity date, unmatched stored inactivities are deleted, and unmatched
        /// periods are created with motif "?".
        /// </summary>
        private bool _periodesInactivitesCommitTransaction()
        {
            using (UbiTransactionScope scope = new UbiTransactionScope(_mainManager))
            {
                IDADSUSalarie dadsuSalarie = _getDadsuSalarie();
                if (dadsuSalarie != null)
                {
                    //Initialise les listes de travail
                    List<Periode> creations = new List<Periode>();

                    List<Periode> periodes = new List<Periode>();
                    periodes.AddRange(_periodes);
                    // Sorting by start date makes earlier periods claim matches first, because
                    // matched records are removed from inactivitesStockees.
                    periodes.Sort();

                    List<IDADSUSalariePeriodeInactivite> inactivitesStockees = new List<IDADSUSalariePeriodeInactivite>();
                    inactivitesStockees.AddRange(dadsuSalarie.DADSUSalariePeriodesInactivite);

                    //Parcours de la zone de travail pour modifier / supprimer
                    foreach (Periode periode in periodes)
                    {
                        IDADSUSalariePeriodeInactivite inactiviteTrouvee = _findInactiviteFromPeriode(periode, inactivitesStockees);
                        if (inactiviteTrouvee != null)
                        {
                            inactiviteTrouvee.DateDebut = UbiDate.FromNullableDateTime(periode.Debut);
                            inactiviteTrouvee.DateFin = UbiDate.FromNullableDateTime(periode.Fin);
                            inactiviteTrouvee.DateValidite = UbiDate.FromNullableDateTime(periode.Validite);

                            // Removed so it cannot match again and is not deleted below.
                            inactivitesStockees.Remove(inactiviteTrouvee);
                        }
                        else
                        {
                            creations.Add(periode);
                        }
                    }

                    //Suppression des inactivités non trouvées
                    foreach (var item in inactivitesStockees)
                    {
                        item.Delete();
                    }

                    //Création des nouvelles variables
                    foreach (Periode periode in creations)
                    {
                        IDADSUSalariePeriodeInactivite inactivite = _mainManager.DeclarationDADSUManager.CreateDADSUSalariePeriodeInactivite();

                        inactivite.IdDADSUSalarie = dadsuSalarie.InstanceId;
                        inactivite.DateDebut = UbiDate.FromNullableDateTime(periode.Debut);
                        inactivite.DateFin = UbiDate.FromNullableDateTime(periode.Fin);
                        inactivite.DateValidite = UbiDate.FromNullableDateTime(periode.Validite);
                        // Inactivities created by hand have no related absence, so they get the
                        // unknown motif.
                        inactivite.Motif = _codeMotifInconnu;
                    }

                    //Activation de la personalisation
                    dadsuSalarie.PeriodesInactivitesPersonnalisees = true;
                }
                // Commits even when dadsuSalarie is null.
                scope.Commit();
            }
            return true;
        }

        /// <summary>
        /// Same matching rule as _findActiviteFromPeriode: an end-date match is preferred over a
        /// start-date match, and null means the period is to be created.
        /// </summary>
        private IDADSUSalariePeriodeInactivite _findInactiviteFromPeriode(Periode periode, List<IDADSUSalariePeriodeInactivite> inactivites)
        {
            IDADSUSalariePeriodeInactivite inactiviteTrouveeFin = null;
            IDADSUSalariePeriodeInactivite inactiviteTrouveeDebut = null;
            foreach (IDADSUSalariePeriodeInactivite inactivite in inactivites)
            {
                DateTime? dateDebut = Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(inactivite.DateDebut);
                DateTime? dateFin = Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(inactivite.DateFin);

                if (periode.Debut == dateDebut)
                    inactiviteTrouveeDebut = inactivite;
                if (periode.Fin == dateFin)
                    inactiviteTrouveeFin = inactivite;

                if (inactiviteTrouveeDebut != null && inactiviteTrouveeFin != null && inactiviteTrouveeDebut == inactiviteTrouveeFin)
                    break;
            }

            if (inactiviteTrouveeFin == null)
            {
                return inactiviteTrouveeDebut;
            }
            else
            {
                return inactiviteTrouveeFin;
            }
        }


        /// <summary>
        /// Resolves the stored DADS-U employee from the declaration through the employee's
        /// SalarieDADSU InstanceId; a null result is not cached, so it is looked up again next
        /// time.
        /// </summary>
        private IDADSUSalarie _getDadsuSalarie()
        {
            if (_dadsuSalarie == null)
            {
                ISalarieDADSU salarieDadsu = _getSalarieDadsu();
                if (salarieDadsu != null)
                    _dadsuSalarie = _dadsuPaie.DADSUStockee.GetFromDADSUSalaries(salarieDadsu.InstanceId);
            }
            return _dadsuSalarie;
        }

        /// <summary>
        /// Retourne le salarié DADSU de la fiche salarié
        /// </summary>
        /// <returns></returns>
        private ISalarieDADSU _getSalarieDadsu()
        {
            // Resolves the employee through the fiche group's IdObjetPaie; it stays null when the
            // group is not a RubriqueGroupePaie or no employee is found.
            if (_salarieDadsu == null)
            {
                RubriqueGroupePaie groupe = this._fSalarie.Groupe as RubriqueGroupePaie;
                if (groupe != null)
                {
                    ISalarie lSalarie = _mainManager.SalariesManager.GetSalarieByPK(groupe.IdObjetPaie.Value);
                    if (lSalarie != null)
                        _salarieDadsu = lSalarie.SalarieDADSU;
                }
            }
            return _salarieDadsu;
        }

        /// <summary>
        /// Goes back to automatic periods: after confirmation it discards the form's edits, clears
        /// the personalisation flag for the current source, commits and closes the form with OK.
        /// </summary>
        private void _reinitialiserPeriodes()
        {
            // Only activity and inactivity sources can be reset.
            if (_source != SourceDADSU_Cahier.SalariePeriodeActivite && _source != SourceDADSU_Cahier.SalariePeriodeInactivite)
                return;

            string message;
            if (_source == SourceDADSU_Cahier.SalariePeriodeActivite)
                message = "Confirmez-vous la réactualisation des périodes d'activités à partir des changements de situation ?";
            else
                message = "Confirmez-vous la réactualisation des périodes d'inactivités à partir des absences ?";

            // The stored periods themselves are not touched here; only the flag that marks them as
            // customised is cleared.
            if (PaieMessageBoxHelper.PaieMessageBoxOkCancel(this, message) == DialogResult.OK)
            {
                // Cancel la zone de travail de l'IHM
                this.BindingSource.Cancel();

                // reinitialise PeriodesActivitesPersonnalisees
                using (UbiTransactionScope scope = new UbiTransactionScope(_mainManager))
                {
                    IDADSUSalarie dadsuSalarie = _getDadsuSalarie();
                    if (dadsuSalarie != null)
                    {
                        if (_source == SourceDADSU_Cahier.SalariePeriodeActivite)
                            dadsuSalarie.PeriodesActivitesPersonnalisees = false;
                        else if (_source == SourceDADSU_Cahier.SalariePeriodeInactivite)
                            dadsuSalarie.PeriodesInactivitesPersonnalisees = false;
                    }
                    scope.Commit();
                    // Reported as OK and modified, so the caller sees a change even though no
                    // period row was written.
                    DialogResult = DialogResult.OK;
                    this.PeriodesModifiees = true;
                    this.Close();
                }
            }
        }
        #endregion

        #region Méthodes

        #region Evénements de formulaire

        /// <summary>
        /// Colours and indicators are set only after the base load, so the grid already exists and
        /// the stored flag can be read.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Met à jour la couleur des champs
            _updateControles();
        }
        #endregion

        #region Evenement des controles
        private void _updateControles()
        {
            // Counts as manual entry when this form has already written changes, an edit is open,
            // or the stored employee has customised periods for the current source.
            bool saisieManuelle = this.PeriodesModifiees || this.IsInTransaction;
            if (!saisieManuelle)
            {
                var dadsuSalarie = _getDadsuSalarie();
                if (dadsuSalarie != null)
                {
                    if (_source == SourceDADSU_Cahier.SalariePeriodeActivite && dadsuSalarie.PeriodesActivitesPersonnalisees)
                        saisieManuelle = true;
                    else if (_source == SourceDADSU_Cahier.SalariePeriodeInactivite && dadsuSalarie.PeriodesInactivitesPersonnalisees)
                        saisieManuelle = true;
                }
            }
            // Mise à jour des controles
            _imgPeriodesAutomatiques.Visible = !saisieManuelle;
            // Exactly one of the two indicator images is visible, and the cancel-manual-entry
            // button is enabled only in manual mode.
            _imgPeriodesManuelles.Visible = saisieManuelle;
            _btAnnuleSaisieManuelle.Enabled = saisieManuelle;
            this._listePeriodes.SaisieManuelle = saisieManuelle;
        }

        void _ajouterPeriode()
        {
            // Adds a blank period only when OuvreTransaction allows editing; the new row starts
            // with no dates and is checked only on commit.
            if (this.OuvreTransaction())
            {
                _periodes.Add(new Periode());
                _refreshListePeriodes();
            }
        }

        /// <summary>
        /// Removes each selected row's Periode from _periodes by reference, skipping rows whose
        /// data is not a Periode, then rebinds.
        /// </summary>
        void _supprimerPeriodes(List<GridEXRow> rows)
        {
            if (this.OuvreTransaction())
            {
                for (int i = rows.Count - 1; i >= 0; i--)
                {
                    Periode etalon = rows[i].DataRow as Periode;
                    if (etalon != null)
                    {
                        _periodes.Remove(etalon);
                    }
                }
                _refreshListePeriodes();
            }
        }

        private void _btAnnuleSaisieManuelle_Click(object sender, EventArgs e)
        {
            this._reinitialiserPeriodes();
        }

        /// <summary>
        /// Any change of edit mode can switch manual mode on or off, for example when the user
        /// starts editing, so the indicators are refreshed each time.
        /// </summary>
        private void BindingSource_OnEditModeChanged(object sender, Valdera.Kernel.DataBinding.UbiDataBindingManager.ChangeEditModeEventArgs e)
        {
            _updateControles();
        }
        #endregion

        /// <summary>
        /// Disposes the designer container before the base form, and only during explicit disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
