/*
 * Borderless waiting window that tracks a background job by polling its progress status until the
 * job reports finished. OnShown starts a BackgroundWorker that runs the polling loop. When no
 * external thread id was given, a second worker also runs the MakeTraitementAsync job itself. Each
 * poll marshals the job label and percentage onto the UI thread. A percentage of -1 switches to a
 * looping timer-driven bar and -2 switches back. When the loop ends, the completion handler sets
 * DialogResult and closes the form. A result is kept only when the caller asked for one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.UI;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Winforms.Controls;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Threading;

namespace AlteTra.Desktop.Forms.Tools
{
    /// <summary>
    /// Fenêtre lancée à l'occasion d'un traitement paie exécuté en tâche de fond.
    /// Cette fenêtre affiche la table des travaux en cours.
    /// Attention : Par défaut la fenêtre ne permet pas de rapporter l'avancement du travail.
    ///             Seul, un timer permet de matérialiser visuellement le travail en cours.
    /// </summary>
    internal partial class PaieProgressBarAsync : BaseForm
    {
        // Constructeur réservé au concepteur.
        private PaieProgressBarAsync()
            : this(null, null, null, null, null, false, true, false)
        {
        }
        /// <summary>
        /// Used only when the job was started elsewhere and is known just by _threadId.
        /// </summary>
        private readonly IPaieMainManager _mainManager;
        /// <summary>
        /// Null when this form launches the job itself; OnShown relies on that to decide whether to
        /// start it.
        /// </summary>
        private long? _threadId;
        /// <summary>
        /// Null for externally started jobs; _getProgressStatus and _btCancel_Click pick their
        /// source from this field.
        /// </summary>
        private readonly MakeTraitementAsync _makeTraitement;
        private readonly bool _avecResult;
        /// <summary>
        /// Changes at run time: true means the bar shows real percentages, false means the timer
        /// loops it.
        /// </summary>
        private bool _avecProgression;
        private readonly bool _annulable;
        /// <summary>
        /// Stays null unless _avecResult is set and the job finishes Completed.
        /// </summary>
        private object _result;
        /// <summary>
        /// Keeps the raw title argument, possibly null, not the displayed text.
        /// </summary>
        private string _titre = null;
        private System.Timers.Timer _timer;

        private readonly string _defaultTitre = "Patientez ...";

        #region Constructeur
        /// <summary>
        /// Constructeur de classe.
        /// </summary>
        private PaieProgressBarAsync(Form parent, IPaieMainManager mainManager, long? threadId, MakeTraitementAsync makeTraitement, string titre, bool avecResult, bool avecProgression, bool annulable)
        {
            InitializeComponent();
            Owner = parent;
            _mainManager = mainManager;
            _threadId = threadId;
            _makeTraitement = makeTraitement;
            _avecResult = avecResult;
            _avecProgression = avecProgression;
            _annulable = annulable;

            // Runs after InitializeComponent, so it overrides designer colours, positions and
            // styles.
            _design();
            _setTitre(titre);
        }

        /// <summary>
        /// Constructeur destiné à afficher un travail lancé depuis une procédure.
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="mainManager"></param>
        /// <param name="threadId"></param>
        /// <param name="titre"></param>
        /// <param name="avecResult"></param>
        /// <param name="avecProgression"></param>
        /// <param name="annulable"></param>
        public PaieProgressBarAsync(Form parent, IPaieMainManager mainManager, long threadId, string titre, bool avecResult, bool avecProgression, bool annulable)
            : this(parent, mainManager, threadId, null, titre, avecResult, avecProgression, annulable)
        {
        }

        /// <summary>
        /// Constructeur destiné à lancer un traitement et afficher son avancement.
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="makeTraitement"></param>
        /// <param name="titre"></param>
        /// <param name="avecResult"></param>
        /// <param name="avecProgression"></param>
        /// <param name="annulable"></param>
        public PaieProgressBarAsync(Form parent, MakeTraitementAsync makeTraitement, string titre, bool avecResult, bool avecProgression, bool annulable)
            : this(parent, null, null, makeTraitement, titre, avecResult, avecProgression, annulable)
        {
        }
        #endregion

        #region Design
        private void _design()
        {
            BackColor = CstColors.ForeColor_Label;
            _panelBordure.BackColor = Color.White;

            // A minimized owner gives no usable area to center on, so the window falls back to
            // centering on the screen.
            if (Owner != null && Owner.WindowState == FormWindowState.Minimized)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }
            else
            {
                StartPosition = FormStartPosition.CenterParent;
            }

            // Classic_Entreprise draws the title band as a vertical gradient; other brands use a
            // solid colour with a background image anchored top right.
            if (PaieSettings.Marque == TypeMarque.Classic_Entreprise)
            {
                _pnTitre.GradientStartColor = CstColors.TitreFenetre_BackColor;
                _pnTitre.GradientEndColor = Color.White;
                _pnTitre.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            }
            else
            {
                _pnTitre.BackColor = CstColors.TitreFenetre_BackColor;
                _pnTitre.BkgImage = CstImages.Bkg_TitreFenetre;
                _pnTitre.BkgImageAlignment = ContentAlignment.TopRight;
            }

            _lbTitre.Font = PaieFontHelper.NewPaieFont_TitreFenetre();
            _lbTitre.ForeColor = CstDesign.StyleDLS ? Color.White : CstColors.TitreFenetre_ForeColor;
            _lbTitre.BackColor = CstDesign.StyleDLS ? CstColors.CHARTE_BACKCOLOR_MESSAGE : Color.Transparent;

            // In DLS style the padding is 0, and _setTitre instead prefixes the text with two
            // spaces.
            _pnTitre.Padding = new Padding(CstDesign.StyleDLS ? 0 : 10, 0, 0, 0);
            _pnAvancement.Padding = new Padding(10, 0, 0, 0);
            _pnProgressBar.Padding = new Padding(10, 0, 10, 0);

            if (CstDesign.StyleDLS)
            {
                _progressBar.VisualStyle = VisualStyle.Vista;
            }
            else
            {
                _progressBar.VisualStyle = VisualStyle.Office2007;
                _progressBar.Office2007ColorScheme = Office2007ColorScheme.Custom;
                _progressBar.Office2007CustomColor = CstColors.ProgressBar_Color;
            }

            _lbAvancement.Text = "En cours ...";

            // The cancel button's visibility is set here and again on the first progress display.
            _setCancellable(_annulable);
        }
        #endregion

        #region Cycle de vie
        /// <summary>
        /// Retourne le résulat du traitement.
        /// Pour que cette procédure soit utilisable il faut que l'option AvecResult ai été activée.
        /// </summary>
        public object GetResult()
        {
            // Read it after the dialog closes with OK; otherwise it is null.
            return _result;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // The polling loop runs off the UI thread so the form stays responsive. Its completed
            // handler closes the form.
            BackgroundWorker progressStatus = new BackgroundWorker();
            progressStatus.DoWork += _runAttente;
            progressStatus.RunWorkerCompleted += _attenteCompleted;
            progressStatus.RunWorkerAsync();

            // Test sur threadId car lancement depuis un bijoutier
            if (!_threadId.HasValue)
            {
                // Runs MakeTraitementAsync.Run on a worker thread; the job reports under its own
                // ThreadId, which the polling loop reads.
                BackgroundWorker backgroundWorker = new BackgroundWorker();
                backgroundWorker.DoWork += _makeTraitement.Run;
                backgroundWorker.RunWorkerAsync();
            }
        }
        #endregion

        private UbiProgressThreadStatus _getProgressStatus()
        {
            // Externally started jobs are queried through the main manager. Locally started ones
            // are read directly by their allocated ThreadId.
            return _makeTraitement == null ?
                _mainManager.GetProgressStatus(_threadId.Value) :
                UbiProgressThread.GetProgressStatus(_makeTraitement.ThreadId);
        }

        /// <summary>
        /// Runs on the worker thread and returns only through a finished status or an exception. A
        /// null status just waits for the next poll.
        /// </summary>
        private DialogResult _attente()
        {
            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Passed to every progress display; when true, the display resets the bar mode and
                // the cancel button.
                bool premierAffichage = true;

                while (true)
                {
                    var status = _getProgressStatus();
                    if (status != null)
                    {
                        // Completed yields OK. Failed with an Exception result rethrows it, which
                        // the general catch below turns into an error message and Cancel. Any
                        // other finished state yields Cancel.
                        if (status.IsFinished)
                        {
                            if (status.JobStatus == UbiProgressThreadStatus.JobStatusEnum.Completed ||
                                status.JobStatus == UbiProgressThreadStatus.JobStatusEnum.Completed)
                            {
                                // Encore faut-il que le résultat existe ..
                                if (_avecResult)
                                {
                                    _result = status.JobResult;
                                }
                                return DialogResult.OK;
                            }

                            if (status.JobStatus == UbiProgressThreadStatus.JobStatusEnum.Failed)
                            {
                                Exception e = status.JobResult as Exception;
                                UbiLog.Debug(e);
                                if (e != null)
                                {
                                    throw e;
                                }
                            }
                            return DialogResult.Cancel;
                        }
                        else
                        {
                            _invokeAfficheProgression(status, premierAffichage);
                        }
                    }
                    // Poll interval in milliseconds comes from the "AsyncProgressDelay" setting,
                    // default 1000; a 1000 value means one status read per second.
                    UbiCore.Sleep(Sage.Common.Tools.Configuration.SctConfiguration.GetLongValue("AsyncProgressDelay", 1000));
                }
            }
            catch (OutOfMemoryException e)
            {
                // Out-of-memory gets its own message; both catches return Cancel, so the caller
                // never sees the exception.
                UbiLog.Exception(e);
                PaieMessageBoxHelper.PaieMessageBoxAttention(null, "Mémoire insuffisante.\r\nVeuillez recommencer.");
                return DialogResult.Cancel;
            }
            catch(Exception e)
            {
                UbiLog.Exception(e);
                PaieMessageBoxHelper.PaieMessageBoxAttention(null, "Une erreur est survenue lors du traitement.\r\nVeuillez recommencer.");
                return DialogResult.Cancel;
            }
            finally
            {
                // Restores whatever cursor was current before the loop, whatever the outcome.
                Cursor.Current = cursor;
            }
        }

        private void _runAttente(object sender, DoWorkEventArgs e)
        {
            // The DialogResult is boxed into e.Result and unboxed in _attenteCompleted.
            e.Result = _attente();
        }

        private void _attenteCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // If the worker failed, reading e.Result throws; the finally still closes the
                // form.
                DialogResult = (DialogResult)e.Result;
            }
            finally
            {
                Close();
            }
        }

        /// <summary>
        /// A null or empty title shows "Patientez ..."; in DLS style the shown text gets a
        /// two-space prefix, e.g. "  Calcul".
        /// </summary>
        private void _setTitre(string titre)
        {
            _lbTitre.Text = string.IsNullOrEmpty(titre) ? _defaultTitre : titre;
            if (CstDesign.StyleDLS)
            {
                _lbTitre.Text = "  " + _lbTitre.Text;
            }
            _titre = titre;
        }

        #region Gestion de la barre de progression
        /// <summary>
        /// Cycles the value 1…100. At 100 it resets to 0 and then adds 1, so the next tick shows 1.
        /// </summary>
        private void _timer_Tick(object sender, ElapsedEventArgs e)
        {
            if (_progressBar.Value == 100)
            {
                _progressBar.Value = 0;
            }
            _progressBar.Value += 1;
        }

        /// <summary>
        /// Switching modes also rewrites _avecProgression, so a later percentage is applied only in
        /// determinate mode.
        /// </summary>
        private void _setProgressionInfinie(bool infini)
        {
            if (infini)
            {
                // The null check keeps repeated calls, one per poll, from creating more timers.
                if (_timer == null) // on ne lance le timer qu'une seule fois
                {
                    _progressBar.Value = 0;
                    _timer = new System.Timers.Timer();
                    _timer.Elapsed += _timer_Tick;
                    _timer.Interval = 10; // moins c'est, plus c'est fluide
                    // With the form as SynchronizingObject, Elapsed is marshalled to the UI
                    // thread, so the tick can touch the progress bar.
                    _timer.SynchronizingObject = this;
                    _timer.Start();
                    _lbAvancement.Text = "En cours ...";
                }
                _avecProgression = false;
            }
            else
            {
                // Only unsubscribes the tick handler and drops the reference, which stops the
                // looping; the bar then keeps its last value until a percentage arrives.
                if (_timer != null)
                {
                    _timer.Elapsed -= _timer_Tick;
                    _timer = null;
                }
                _avecProgression = true;
            }
        }
        #endregion

        private void _setCancellable(bool cancellable)
        {
            _btCancel.Visible = cancellable;
        }

        private delegate void _afficheProgressionDelegate(UbiProgressThreadStatus status, bool premierAffichage);
        private _afficheProgressionDelegate _doAfficheProgression;
        /// <summary>
        /// Called from the polling worker, so it normally goes through Invoke. Invoke blocks the
        /// poll until the UI update is done.
        /// </summary>
        private void _invokeAfficheProgression(UbiProgressThreadStatus status, bool premierAffichage)
        {
            // Affichage en accord avec la gestion du multi-thread
            if (InvokeRequired)
            {
                _doAfficheProgression = new _afficheProgressionDelegate(_afficheProgression);
                Invoke(_doAfficheProgression, new object[] { status, premierAffichage });
            }
            else
            {
                _afficheProgression(status, premierAffichage);
            }
        }

        private void _afficheProgression(UbiProgressThreadStatus status, bool premierAffichage)
        {
            // Since infini is !_avecProgression, the mode call leaves _avecProgression unchanged.
            // It only starts the timer when progress was not requested.
            if (premierAffichage)
            {
                _setProgressionInfinie(!_avecProgression);
                _setCancellable(_annulable);
            }

            // A blank label clears the text rather than keeping the previous step's label.
            _lbAvancement.Text = string.IsNullOrWhiteSpace(status.JobLabel) ? null : status.JobLabel;

            // Negative values are mode commands, not percentages. With _avecProgression true, 42
            // sets the bar to 42. With -1 the bar switches to looping and the value is ignored.
            int valeur = (int)status.Percentage;
            if (valeur == -1)
            {
                // Si avec progression et que le milieu de calcul est capable d'envoyer une progression à 0, l'affichage se bloque.
                _setProgressionInfinie(true);
            }
            else if (valeur == -2)
            {
                _setProgressionInfinie(false);
            }
            // Values 0 and above apply only in determinate mode; -1 and -2 never reach the bar.
            if (_avecProgression && valeur >= 0)
            {
                _progressBar.Value = valeur;
            }
        }

        private void PaieWaitingBox_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaches the tick so a pending Elapsed cannot update a closed form.
            if (_timer != null)
            {
                _timer.Elapsed -= _timer_Tick;
            }
        }

        private void _btCancel_Click(object sender, EventArgs e)
        {
            // Only requests cancellation; the form stays open until the polling loop sees a
            // finished status.
            if (PaieMessageBoxHelper.PaieMessageBoxYesNo(null, "Confirmez-vous l'arrêt du traitement ?") == DialogResult.Yes)
            {
                // Le thread a pu être lancé par un bijoutier ou depuis le mbeanControler
                if (_makeTraitement == null)
                {
                    // _threadId has a value here, because _makeTraitement is null only when the
                    // constructor taking a thread id was used.
                    _mainManager.CancelAsyncJob(_threadId.Value);
                }
                else
                {
                    UbiProgressThread.UpdateProgressStatus(_makeTraitement.ThreadId, UbiProgressThreadStatus.JobStatusEnum.Cancelled);
                }
            }
        }
    }

    /// <summary>
    /// Job wrapper run by PaieProgressBarAsync: subclasses override DoJob, and Run reports start,
    /// failure and end through PaieOutils under an allocated thread id.
    /// </summary>
    internal class MakeTraitementAsync
    {
        public long ThreadId { get; }
        private readonly string _label;

        protected virtual object DoJob()
        {
            // The default returns null, so a job without an override finishes with no result.
            return null;
        }

        public void Run(object sender, DoWorkEventArgs e)
        {
            object result = null;
            try
            {
                // Binds this worker thread to the allocated id before any progress call, so
                // reports land under the id the window polls.
                UbiCurrentThread.ThreadId = ThreadId;
                PaieOutils.AffichageProgression.Traitement_DemarreProgression(true);

                result = DoJob();
            }
            catch (Exception exception)
            {
                // The exception is handed to the progress reporting with the label instead of
                // being rethrown, so the BackgroundWorker itself completes normally.
                PaieOutils.AffichageProgression.Traitement_Exception(true, _label, exception);
            }
            finally
            {
                // Always called; after an exception the result passed is still null.
                PaieOutils.AffichageProgression.Traitement_Finalise(true, result);
            }
        }

        public MakeTraitementAsync(string label)
        {
            // Allocated when the object is created, so the window can poll this id as soon as it
            // is shown.
            ThreadId = UbiCurrentThread.AllocThreadId();
            _label = label;
        }
    }
}
