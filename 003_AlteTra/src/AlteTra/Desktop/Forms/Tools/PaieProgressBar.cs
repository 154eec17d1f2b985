/*
 * Borderless, semi-transparent waiting window owned by a parent form, showing a title, a progress
 * text, a progress bar and an optional Annuler button. The caller sets it up with SetMessage and
 * SetParams, then passes each progress event to SetAvancement. That method updates the text and
 * bar, switches indeterminate mode, or saves and restores settings when a nested long task takes
 * over the window. Indeterminate mode is a System.Timers.Timer, and whether _timer is set is
 * itself the on/off flag. Cancel asks for confirmation, then calls Cancel on the callback stored
 * by SetParams.
 */
using System;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.UI;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Main;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Administration;

namespace AlteTra.Desktop.Forms.Tools
{
    /// <summary>
    /// Barre de progression pour traitements longs.  
    /// </summary>
    /// <remarks> 
    ///  <para>On peut paremetrer : </para> 
    ///  <para>* le message</para> 
    ///  <para>* la progression 0/100 (avec progression infini intégré) </para> 
    ///  <para>* le fonctionnement de l'icone d'état (actif/inactif) -> fonctionne différemment de la progression infini</para> 
    ///  </remarks>
    internal class PaieProgressBar : Form
    {
        #region Pop/Close

        /// <summary>
        /// Raw message from SetMessage, possibly empty; SetAvancement puts it back in the title
        /// whenever an event brings no new title.
        /// </summary>
        private String _titre;
        /// <summary>
        /// Cursor at construction, restored when the form closes.
        /// </summary>
        private Cursor _previousCursor;
        /// <summary>
        /// Callback given to SetParams; the Cancel button calls its Cancel, so SetParams must have
        /// run before the button is clicked.
        /// </summary>
        private PaieOutils.AfficheProgressionCallback _progress;
        /// <summary>
        /// Non-null exactly while indeterminate mode is on; _deasactiveParametrageInitial reads
        /// this to save the current mode.
        /// </summary>
        private System.Timers.Timer _timer;
        /// <summary>
        /// Settings saved by a Deactivate event for the enclosing task; null means nothing is
        /// saved, so Reactivate leaves that setting unchanged.
        /// </summary>
        private bool? _progressionInfinieInitiale;
        private bool? _cancellableInitial;
        private System.ComponentModel.IContainer components;

        private String _defaultMessage = "Patientez ...";

        /// <summary>
        /// A null or empty message shows the default text, but _titre still stores the raw value.
        /// </summary>
        public void SetMessage(String message)
        {
            if (String.IsNullOrEmpty(message))
                _lbTitre.Text = _defaultMessage;
            else
                _lbTitre.Text = message;

            _titre = message;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._panelBordure = new PaiePanelNew();
            this._panelContenu = new PaiePanelNew();
            this._pnTitre = new PaiePanelNew();
            this._lbTitre = new PaieLabelNew();
            this._pnAvancement = new PaiePanelNew();
            this._lbAvancement = new PaieLabelNew();
            this._pnProgressBar = new PaiePanelNew();
            this._progressBar = new UIProgressBar();
            this._pnBordureBas = new PaiePanelNew();
            this._btCancel = new PaieButton();
            this._panelBordure.SuspendLayout();
            this._panelContenu.SuspendLayout();
            this._pnTitre.SuspendLayout();
            this._pnAvancement.SuspendLayout();
            this._pnProgressBar.SuspendLayout();
            this._pnBordureBas.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelBordure
            // 
            this._panelBordure.BackColor = Color.Transparent;
            this._panelBordure.BorderColor = Color.Transparent;
            this._panelBordure.Controls.Add(this._panelContenu);
            this._panelBordure.Dock = DockStyle.Fill;
            this._panelBordure.Location = new Point(2, 2);
            this._panelBordure.Name = "_panelBordure";
            this._panelBordure.Padding = new Padding(2);
            this._panelBordure.Size = new Size(349, 167);
            this._panelBordure.TabIndex = 2;
            // 
            // _panelContenu
            // 
            this._panelContenu.BackColor = Color.Transparent;
            this._panelContenu.BorderColor = Color.Transparent;
            this._panelContenu.Controls.Add(this._pnTitre);
            this._panelContenu.Controls.Add(this._pnAvancement);
            this._panelContenu.Controls.Add(this._pnProgressBar);
            this._panelContenu.Controls.Add(this._pnBordureBas);
            this._panelContenu.Dock = DockStyle.Fill;
            this._panelContenu.Location = new Point(2, 2);
            this._panelContenu.Name = "_panelContenu";
            this._panelContenu.Size = new Size(345, 163);
            this._panelContenu.TabIndex = 4;
            // 
            // _pnTitre
            // 
            this._pnTitre.Controls.Add(this._lbTitre);
            this._pnTitre.Dock = DockStyle.Fill;
            this._pnTitre.Location = new Point(0, 0);
            this._pnTitre.Name = "_pnTitre";
            this._pnTitre.Size = new Size(345, 77);
            this._pnTitre.TabIndex = 6;
            // 
            // _lbTitre
            // 
            this._lbTitre.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbTitre.Dock = DockStyle.Fill;
            this._lbTitre.Font = new Font("Tahoma", 10F);
            this._lbTitre.ForeColor = Color.SteelBlue;
            this._lbTitre.Location = new Point(0, 0);
            this._lbTitre.Name = "_lbTitre";
            this._lbTitre.Size = new Size(345, 77);
            this._lbTitre.TabIndex = 6;
            this._lbTitre.Text = "Titre";
            this._lbTitre.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _pnAvancement
            // 
            this._pnAvancement.Controls.Add(this._lbAvancement);
            this._pnAvancement.Dock = DockStyle.Bottom;
            this._pnAvancement.Location = new Point(0, 77);
            this._pnAvancement.Name = "_pnAvancement";
            this._pnAvancement.Size = new Size(345, 21);
            this._pnAvancement.TabIndex = 8;
            // 
            // _lbAvancement
            // 
            this._lbAvancement.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbAvancement.Dock = DockStyle.Fill;
            this._lbAvancement.Font = new Font("Tahoma", 9F);
            this._lbAvancement.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbAvancement.Location = new Point(0, 0);
            this._lbAvancement.Name = "_lbAvancement";
            this._lbAvancement.Size = new Size(345, 21);
            this._lbAvancement.TabIndex = 0;
            this._lbAvancement.Text = "Avancement";
            this._lbAvancement.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _pnProgressBar
            // 
            this._pnProgressBar.Controls.Add(this._progressBar);
            this._pnProgressBar.Dock = DockStyle.Bottom;
            this._pnProgressBar.Location = new Point(0, 98);
            this._pnProgressBar.Name = "_pnProgressBar";
            this._pnProgressBar.Size = new Size(345, 24);
            this._pnProgressBar.TabIndex = 7;
            // 
            // _progressBar
            // 
            this._progressBar.Dock = DockStyle.Fill;
            this._progressBar.Location = new Point(0, 0);
            this._progressBar.Name = "_progressBar";
            this._progressBar.Size = new Size(345, 24);
            this._progressBar.TabIndex = 0;
            this._progressBar.VisualStyle = VisualStyle.Office2010;
            // 
            // _pnBordureBas
            // 
            this._pnBordureBas.Controls.Add(this._btCancel);
            this._pnBordureBas.Dock = DockStyle.Bottom;
            this._pnBordureBas.Location = new Point(0, 122);
            this._pnBordureBas.Name = "_pnBordureBas";
            this._pnBordureBas.Size = new Size(345, 41);
            this._pnBordureBas.TabIndex = 9;
            // 
            // _btCancel
            // 
            this._btCancel.Location = new Point(135, 9);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new Size(75, 23);
            this._btCancel.TabIndex = 0;
            this._btCancel.Text = "Annuler";
            this._btCancel.Click += new EventHandler(this._btCancel_Click);
            // 
            // PaieProgressBar
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(353, 171);
            this.Controls.Add(this._panelBordure);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "PaieProgressBar";
            this.Opacity = 0.9D;
            this.Padding = new Padding(2);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Traitement en cours ...";
            this.FormClosed += new FormClosedEventHandler(this.PaieWaitingBox_FormClosed);
            this._panelBordure.ResumeLayout(false);
            this._panelContenu.ResumeLayout(false);
            this._pnTitre.ResumeLayout(false);
            this._pnAvancement.ResumeLayout(false);
            this._pnProgressBar.ResumeLayout(false);
            this._pnBordureBas.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private PaiePanelNew _panelBordure;
        private PaiePanelNew _panelContenu;
        private PaiePanelNew _pnAvancement;
        private PaieLabelNew _lbAvancement;
        private PaiePanelNew _pnProgressBar;
        private Janus.Windows.EditControls.UIProgressBar _progressBar;
        private PaiePanelNew _pnTitre;
        private PaieButton _btCancel;
        private PaiePanelNew _pnBordureBas;
        private PaieLabelNew _lbTitre;

        private PaieProgressBar() : this(null) {}

        public PaieProgressBar(Form parent)
        {
            this.InitializeComponent();
            this.Owner = parent;
            this.BackColor = CstColors.ForeColor_Label;
            this._panelBordure.BackColor = Color.White;

            // A minimized parent has no usable bounds on screen to center on, so the screen center
            // is used instead.
            if (parent != null && parent.WindowState == FormWindowState.Minimized)
                this.StartPosition = FormStartPosition.CenterScreen;
            else
                this.StartPosition = FormStartPosition.CenterParent;
            
            _previousCursor = this.Cursor;


            // White-label branding gets a vertical gradient title band; otherwise the band is a
            // solid colour with a background image in the top-right corner.
            if (PaieSettings.Marque == TypeMarque.MarqueBlanche)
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
            _lbTitre.ForeColor = CstColors.TitreFenetre_ForeColor;
            _lbTitre.BackColor = Color.Transparent;

            this._pnTitre.Padding = new Padding(10, 0, 0, 0);
            this._pnAvancement.Padding = new Padding(10, 0, 0, 0);
            this._pnProgressBar.Padding = new Padding(10, 0, 10, 0);

            this._progressBar.VisualStyle = VisualStyle.Office2010;
            this._progressBar.Office2007ColorScheme= Office2007ColorScheme.Custom;
            this._progressBar.Office2007CustomColor = CstColors.ProgressBar_Color;
        }

        #endregion Pop/Close

        #region ProgressBar Timer

        /// <summary>
        /// Wraps 100 back to 0 before incrementing, so the bar cycles through 1..100; at a 10 ms
        /// interval, one sweep takes about 100 × 10 ms = 1 s.
        /// </summary>
        void _timer_Tick(object sender, ElapsedEventArgs e)
        {
            if(_progressBar.Value == 100)
                _progressBar.Value = 0;

            _progressBar.Value += 1;
        }

        private void _setProgressionInfinie(bool infini)
        {
            if (infini)
            {
                // A second request while the mode is already on does nothing, so there is only one
                // timer and one handler.
                if (_timer == null)
                {
                    _progressBar.Value = 0;
                    _timer = new System.Timers.Timer();
                    _timer.Elapsed += new ElapsedEventHandler(_timer_Tick);
                    _timer.Interval = 10;
                    // Elapsed is marshalled onto the form's UI thread, so the tick can set
                    // _progressBar directly.
                    _timer.SynchronizingObject = this;
                    _timer.Start();
                    _lbAvancement.Text = "en cours ...";
                }
            }
            else
            {
                // Turning the mode off detaches the tick handler and clears the reference; the
                // next true creates a fresh timer. Removing through a new delegate works because
                // delegates compare by target and method.
                if (_timer != null)
                {
                    _timer.Elapsed -= new ElapsedEventHandler(_timer_Tick);
                    _timer = null;
                }
            }
        }

        private void _setCancellable(bool cancellable)
        {
            _btCancel.Visible = cancellable;
        }

        #endregion ProgressBar Timer

        #region Stack Management

        /// <summary>
        /// Saves the current mode and button visibility, then applies the nested task's settings,
        /// changing each one only if it differs. Only one level is kept: a second Deactivate before
        /// a Reactivate overwrites the saved values.
        /// </summary>
        private void _deasactiveParametrageInitial(bool infini, bool cancellable)
        {
            _progressionInfinieInitiale = _timer != null;
            _cancellableInitial = _btCancel.Visible;
            
            if (_progressionInfinieInitiale.Value != infini)
                _setProgressionInfinie(infini);

            if (_cancellableInitial.Value != cancellable)
                _setCancellable(cancellable);
        }

        /// <summary>
        /// Restores what Deactivate saved and then clears it, so a repeated Reactivate does
        /// nothing.
        /// </summary>
        private void _reactiveParametrageInitial()
        {
            if (_progressionInfinieInitiale != null)
            {
                _setProgressionInfinie((bool)_progressionInfinieInitiale);
                _progressionInfinieInitiale = null;
            }

            if (_cancellableInitial != null)
            {
                _setCancellable((bool)_cancellableInitial);
                _cancellableInitial = null;
            }
        }

        #endregion Stack Management

        #region Gestion des événements de la progression

        /// <summary>
        /// noProgressBar switches on indeterminate mode; cancellable can only hide the button here,
        /// never show it again.
        /// </summary>
        public void SetParams(PaieOutils.AfficheProgressionCallback progress, bool cancellable, bool noProgressBar)
        {
            if (noProgressBar)
                _setProgressionInfinie(true);

            _progress = progress;
            if (!cancellable)
                _setCancellable(false);
        }

        /// <summary>
        /// Each event is applied according to its Action, then the title is rewritten every time:
        /// the event's NouveauTitre wins if set, otherwise the message from SetMessage is restored.
        /// </summary>
        public void SetAvancement(PaieOutils.AfficheProgressionEventArgs e)
        {
            // Le message de la progression

            switch (e.Action)
            {
                case PaieOutils.AfficheProgressionAction.Avancement:
                    this._lbAvancement.Text = e.Avancement;
                    // In indeterminate mode, the timer overwrites this value on its next tick.
                    this._progressBar.Value = e.Pourcentage;
                    break;

                case PaieOutils.AfficheProgressionAction.SetProgressionInfinie:
                    _setProgressionInfinie(e.ProgressionInfinie);
                    break;

                case PaieOutils.AfficheProgressionAction.Deactivate:
                    // Ce cas correspond au cas d'un traitement long qui est contenu dans un traitement long. Cela
                    // permet de désactiver momentanément la barre de progression de la première ( parent ) et de 
                    // repasser sur la deuxième ( enfant ). Les deux duplicata de  barres de progression sont bien
                    // empilés quand c'est demandé.
                    _deasactiveParametrageInitial(e.ProgressionInfinie, e.Cancellable);
                    break;

                case PaieOutils.AfficheProgressionAction.Reactivate:
                    _reactiveParametrageInitial();
                    break;
            }


            // Le titre de la progressBar
            if (!String.IsNullOrEmpty(e.NouveauTitre))
                this._lbTitre.Text = e.NouveauTitre;
            else
                this._lbTitre.Text = _titre;

            // Refresh invalidates and repaints the form synchronously instead of waiting for the
            // message loop.
            this.Refresh();
        }

        private void PaieWaitingBox_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaching the tick handler stops further bar updates once the form is closed.
            this.Cursor = this._previousCursor;
            if (this._timer != null) this._timer.Elapsed -= new ElapsedEventHandler(this._timer_Tick);
        }

        private void _btCancel_Click(object sender, EventArgs e)
        {
            // Only a Yes answer cancels; No leaves the task running.
            Boolean confirmation = System.Windows.Forms.MessageBox.Show("Confirmez-vous l'arrêt du traitement ?", "", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes;
            if (confirmation)
            {
                _progress.Cancel();
            }
        }


        #endregion Gestion des événements de la progression
    }
}
