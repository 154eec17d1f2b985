/*
 * Edits one employee's "chômage sans rupture de contrat" entry. The designer binds the date
 * fields, the employee combo and the "A ne pas signaler" box to a
 * SalarieChomageSansRuptureDSNBindingObject through BindingSource. The constructor builds the
 * controls, sets the titles, loads the DSN XML blocks for the current cahier version and limits
 * the employee combo by confidentiality. SpecificCommitTransaction then blocks the commit until
 * the required dates are filled.
 */
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using Valdera.Kernel.Core;
using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.VueCahierTechnique.DSN;
using AlteTra.Desktop.Main;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    /// <summary>
    /// Écran de saisie d'un signal chômage dsn
    /// </summary>
    internal partial class SignalChomageDSN_Fiche : PaieFicheFromListe
    {
        /// <summary>
        /// Expression-bodied, so the lookup runs again on each access rather than being cached.
        /// </summary>
        private TypeDeclarationConfidentialite _confidentialiteDSNMensuelle => PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNMensuelle);
        private TypeDeclarationConfidentialite _confidentialiteDSNEvenementielle => PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNEvenementielle);

        #region Constructeur
        /// <summary>
        /// Constructeur
        /// </summary>
        public SignalChomageDSN_Fiche()
            : this(null)
        {
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="owner">Liste propriétaire</param>
        public SignalChomageDSN_Fiche(SignalChomageDSN_Liste owner)
            : base(owner)
        {
            // Must come first, because it creates _cbSalarie and sets its Confidentialite to null;
            // the assignment further down would otherwise fail or be overwritten.
            InitializeComponent();

            Title = "DSN";
            Titre = "Chômage sans rupture de contrat";

            // chargement des blocs XMLs.
            new DSNCahierTechnique(DSNPaieHelper.GetVersionCahierFromPaieMainManager(CurrentPaieMainManager)).LectureXMLs();

            // Null when the monthly DSN type is authorised; otherwise the event DSN
            // confidentiality type is passed to the combo.
            _cbSalarie.Confidentialite = _confidentialiteDSNMensuelle.Autorise ? null : _confidentialiteDSNEvenementielle;
        }
        #endregion

        #region Méthodes liées au binding

        /// <summary>
        /// Récupérer le chômage sans rupture dsn courant
        /// </summary>
        private ISalarieChomageSansRuptureDSN _getCurrentChomage()
        {
            SalarieChomageSansRuptureDSNBindingObject salarieConvertted = Current as SalarieChomageSansRuptureDSNBindingObject;
            if (salarieConvertted != null)
            {
                return salarieConvertted.SalarieChomageSansRuptureDSNInstance;
            }
            return null;
        }
        #endregion

        #region Implémentation des méthodes issues de FICHE

        /// <summary>
        /// Méthode permettant de vérifier la saisie avant de valider.
        /// </summary>
        /// <returns>true si la saisie peut être validée, false dans le cas contraire.</returns>
        protected override bool SpecificCommitTransaction()
        {
            // Reads the controls, not the bound object. The checks run in order: start, last day
            // worked, planned return, validity. The first empty one shows its message and stops,
            // so the user sees one error per attempt. The end date is never checked, so it may
            // stay empty.
            if (_dtDateDebut.ValueAsUbiDate == null)
            {
                PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Vous devez saisir une date de début de la période.");
                return false;
            }

            if (_dtDateDernierJourTravaille.ValueAsUbiDate == null)
            {
                PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Vous devez saisir une date de dernier jour travaillé.");
                return false;
            }

            if (_dtDateReprisePrevue.ValueAsUbiDate == null)
            {
                PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Vous devez saisir une date de reprise prévue.");
                return false;
            }

            if (_dtDateValidite.ValueAsUbiDate == null)
            {
                PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Vous devez saisir une date de validité.");
                return false;
            }

            // All four required dates are present.
            return true;
        }
        #endregion
    }
}
