using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Proxy.Observers;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Main;
using AlteTra.Orchestra.Model.Main;
using AlteTra.Model.Main;
using AlteTra.Winforms.Controls;
using System.Xml;
using System.Timers;
using System.ComponentModel;
using Valdera.Kernel.Remoting;

namespace AlteTra.Desktop.Forms.Tools.Controls
{
    /// <summary>
    /// Classe de base pour toutes les fenêtres ds.
    /// </summary>
    internal class PaieForm : UbiForm
    {
        /// <summary>
        /// Set once registration succeeds, so the timer ticks stop re-registering observers;
        /// cleared again only by a successful unregistration on close.
        /// </summary>
        private bool _registeredForProxies;
        private readonly System.Timers.Timer _timer;
        /// <summary>
        /// Title as last assigned through Text, without the company suffix; stays null until Text
        /// is set, and while null or empty the title is never extended.
        /// </summary>
        private string _textSansRaisonSociale = null;
        private IPaieMainManager _previousCurrentMainManager = null;
        /// <summary>
        /// Static, so every form in the process shares one settings document, loaded by the first
        /// form constructed.
        /// </summary>
        private static XmlDocument _userSettingsDocument;
        /// <summary>
        /// Filled only by LoadUserLayout(false); while null, SetDictionaryLayout ignores writes and
        /// GetDictionaryLayout returns null.
        /// </summary>
        private Dictionary<string, object> _dictionaryLayout;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Le mainmanager raccourci orchestra en cours.
        /// </summary>
        public IPaieOrchestraMainManager CurrentOrchestraMainManager
        {
            get { return PaieDesktopManager.CurrentOrchestraMainManager; }
        }

        /// <summary>
        /// Le mainmanager raccourci paie en cours.
        /// </summary>
        public IPaieMainManager CurrentPaieMainManager
        {
            get { return PaieDesktopManager.CurrentPaieMainManager; }
        }

        /// <summary>
        /// Futures grilles pour laquelle il va falloir s'enregistrer pour certains évènements
        /// en mode proxy.
        /// </summary>
        protected virtual PaieGrille[] GrillesRegisteredForProxies
        {
            get { return null; }
        }

        /// <summary>
        /// Rappel si un changement important est subi sur une factory
        /// </summary>
        protected virtual void FactoryModifiedEventHandler(UbiBaseObject.Factory factory)
        {
        }

        /// <summary>
        /// S'enregistre pour recevoir les notifications des contrats en mode proxy.
        /// </summary>
        private void _registerForProxies()
        {
            // Registration waits until proxies are on, a paie main manager exists and the subclass
            // lists grids, which is why it is retried on every timer tick instead of done once in
            // the constructor.
            if (!_registeredForProxies &&
                PaieDesktopManager.UseProxies &&
                CurrentPaieMainManager != null &&
                GrillesRegisteredForProxies != null)
            {
                try
                {
                    foreach (PaieGrille grille in GrillesRegisteredForProxies)
                    {
                        foreach (UbiBaseObject.Factory factory in grille.FactoriesRegisteredForProxies)
                        {
                            SbfClientObserversManager observersManager = SbfClientObserversManager.GetObserversManager(CurrentPaieMainManager);
                            observersManager.RegisterObserver(factory, FactoryModifiedEventHandler);
                        }
                    }
                    // Set only after every factory registered; if any registration throws, the
                    // flag stays false and the next tick tries again from the start, registering
                    // earlier factories a second time.
                    _registeredForProxies = true;
                    PaieDesktopManager.PaieLogConnexion("Register proxies");
                }
                catch (Exception ex)
                {
                    UbiLog.Exception(ex);
                }
            }
        }

        /// <summary>
        /// Se désenregistre pour recevoir les notifications des contrats en mode proxy.
        /// </summary>
        private void _unregisterForProxies()
        {
            // Only undoes a registration that completed, so closing a form that never registered
            // does nothing here.
            if (_registeredForProxies && PaieDesktopManager.UseProxies && GrillesRegisteredForProxies != null)
            {
                try
                {
                    foreach (PaieGrille grille in GrillesRegisteredForProxies)
                    {
                        foreach (UbiBaseObject.Factory factory in grille.FactoriesRegisteredForProxies)
                        {
                            // Construction du manager comme cela au même moment de la création pour ne pas créer un contexte différent
                            SbfClientObserversManager observersManager = SbfClientObserversManager.GetObserversManager(CurrentPaieMainManager);
                            observersManager.UnregisterObserver(factory, FactoryModifiedEventHandler);
                        }
                    }
                    // Any exception leaves the flag set and is swallowed, so closing the form is
                    // never blocked by a failed unregistration.
                    _registeredForProxies = false;
                }
                catch { }
            }
        }

        /// <summary>
        /// Fenêtre parent ds.
        /// </summary>
        public PaieForm PaieOwnerForm
        {
            get { return Owner as PaieForm; }
        }

        /// <summary>
        /// Private parameterless constructor kept for the designer; it builds a form without an
        /// owner.
        /// </summary>
        private PaieForm() : this(null)
        {
        }

        public PaieForm(PaieForm owner)
        {
            InitializeComponent();

            // With an owner, the form centres on it and the title never gets the company suffix,
            // which is kept for top-level windows.
            Owner = owner;
            if (owner != null)
            {
                StartPosition = FormStartPosition.CenterParent;
            }

            // Only the first form loads the document; later forms reuse it, so a settings file
            // changed after that is not re-read.
            if (_userSettingsDocument == null)
            {
                _userSettingsDocument = UserSettingsHelper.GetUserXmlDocument();
            }
            OpenMode = UbiDataBindingManager.EditMode.Default;

            FormErrorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            ShowIcon = true;
            Icon = CstIcons.Logo_DS;
            ShowInTaskbar = false;

            // Timer pour la mise à jour du titre de la fenêtre ainsi que de l'enregistrement
            // des factories observées en mode proxy
            _timer = new System.Timers.Timer();
            _timer.Elapsed += _actionsTimer;
            _timer.Interval = 2001;
            // Elapsed is marshalled onto the UI thread through this form, so the handler may touch
            // the title and the grids directly.
            _timer.SynchronizingObject = this;
            _timer.Start();

        }

        /// <summary>
        /// Runs about every two seconds until the form closes; both calls return early once their
        /// work is done.
        /// </summary>
        private void _actionsTimer(object sender, ElapsedEventArgs e)
        {
            _setTextRaisonSociale();
            _registerForProxies();

        }

        public PaieForm FormAide { get; set; }

        /// <summary>
        /// Runs the job in the background behind the waiting box over this form; returns its result.
        /// </summary>
        public object AppelFenetreAttente(string message, PaieWaitingHelper.TargetWithArgsDelegate target, params object[] args)
        {
            return new PaieWaitingHelper(this, message, target, args).Execute();
        }

        public void OnAideClosed()
        {
            FormAide = null;
            BringToFront();
        }


        /// <summary>
        /// The suffix is written again only when the current main manager changes, so switching
        /// company updates the title within one tick, while a form whose company has no main
        /// establishment keeps its plain title and is checked again on each tick.
        /// </summary>
        private void _setTextRaisonSociale()
        {
            if (Owner == null && CurrentPaieMainManager != null && !string.IsNullOrEmpty(_textSansRaisonSociale))
            {
                if (_previousCurrentMainManager == null || _previousCurrentMainManager != CurrentPaieMainManager)
                {
                    if (CurrentPaieMainManager.DossierManager.Societe != null && CurrentPaieMainManager.DossierManager.Societe.EtablissementPrincipal != null)
                    {
                        // Example: text "Salariés" and company "ACME" give the title "Salariés -
                        // ACME".
                        string raisonSociale = string.Format("- {0}",CurrentPaieMainManager.DossierManager.Societe.EtablissementPrincipal.RaisonSociale);
                        _previousCurrentMainManager = CurrentPaieMainManager;
                        base.Text = string.Format("{0} {1}", _textSansRaisonSociale, raisonSociale);
                    }
                }
            }

        }

        /// <summary>
        /// Conserve le texte de la form dans le champs privé et met à jour la fenêtre.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }

            set
            {
                // Keeps the unsuffixed value so the timer can append the company name again;
                // assigning Text removes the suffix until the main manager changes.
                _textSansRaisonSociale = value;
                base.Text = value;
            }
        }

        /// <summary>
        /// Indique si il faut quitter l'application.
        /// </summary>
        protected bool NeedToLeaveApplication { get; set; }

        /// <summary>
        /// Quitte l'application.
        /// </summary>
        private void _leaveApplication()
        {
            Application.ExitThread();
        }

        /// <summary>
        /// Permet de spécifier si on peut sauvegarder la transaction ou l'annuler si il y a des changements en attente.
        /// </summary>
        protected virtual bool SpecificAllowClose()
        {
            return true;
        }

        /// <summary>
        /// Permet de modifier le message qui s'affiche en cas de modifications en cours.
        /// </summary>
        protected virtual string IsInTransactionMsg
        {
            get { return "Vous avez des modifications en cours, voulez-vous les sauvegarder ?"; }
        }

        /// <summary>
        /// Vérifie que l'utilisateur peut fermer la fenêtre.
        /// </summary>
        /// <returns>True si l'utilisateur peut fermer la fenêtre.</returns>
        public override bool AllowClose()
        {
            if (!SpecificAllowClose())
            {
                return false;
            }

            // Yes commits and closes only if the commit succeeds, No rolls back and closes, Cancel
            // keeps the form open.
            if (IsInTransaction)
            {
                DialogResult result = PaieMessageBoxHelper.PaieMessageBoxYesNoCancel(this, IsInTransactionMsg, PaieMessageBoxHelper.CaptionAttention);
                if (result == DialogResult.No)
                {
                    RollbackTransaction();
                    return true;
                }

                if (result == DialogResult.Cancel)
                {
                    return false;
                }

                if (result == DialogResult.Yes)
                {
                    return this.CommitTransaction();
                }
            }
            return true;
        }

        #region Gestion sauvegarde Layout


        public XmlDocument UserSettingsDocument
        {
            get { return _userSettingsDocument; }
        }


        /// <summary>
        /// Sauvegarde le layout de la fenêtre et des grilles sur le fichier paieds_user.xml
        /// Pour enregister les grilles, elles ont besoin d'être enregistrées dans une liste de grilles dont la plupart existent déjà dans les fenêtres Paie
        /// </summary>
        protected void SaveUserLayout(string suffixGridName)
        {
            // si mise à jour des valeurs de layout
            InitValeursFormLayout(_dictionaryLayout);
            // The form layout key is the full type name plus the form suffix, so two instances of
            // one form type share their saved values unless a subclass overrides the suffix.
            UserSettingsHelper.SaveFormLayout(_userSettingsDocument, this.GetType().ToString() + GetSuffixFormName(), _dictionaryLayout);
            UserSettingsHelper.SaveUserLayoutRegisteredGrille(_userSettingsDocument, this.GetType().ToString(), suffixGridName, this.GrillesRegisteredForSaveLayout);

        }
        /// <summary>
        /// Sauvegarde le layout des grilles sur le fichier paieds_user.xml
        /// Pour enregister les grilles, elles ont besoin d'être enregistrées dans une liste de grilles dont la plupart existent déjà dans les fenêtres Paie
        /// </summary>
        protected void SaveUserLayoutRegisteredGrille(string suffixGridName)
        {
            UserSettingsHelper.SaveUserLayoutRegisteredGrille(_userSettingsDocument, this.GetType().ToString(), suffixGridName, this.GrillesRegisteredForSaveLayout);
        }

        /// <summary>
        /// Permet de redéfinir le suffixe utilisé pour sauvegarder le layout d'une grille.
        /// </summary>
        protected virtual string GetSuffixGridName()
        {
            return string.Empty;
        }
        /// <summary>
        /// Permet de redéfinir le suffixe utilisé pour sauvegarder le layout d'une form.
        /// </summary>
        protected virtual string GetSuffixFormName()
        {
            return string.Empty;
        }



        protected virtual void UpdateFormLayout(Dictionary<string, object> dictionaryLayout)
        {
        }

        /// <summary>
        /// Layout and size are written to disk before AllowClose, so they are saved even when the
        /// user then cancels the close.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            _saveFormSizeSettings();

            SaveUserLayout(GetSuffixGridName());
            UserSettingsHelper.SaveSettingsFile(UserSettingsDocument);

            if (!AllowClose())
            {
                DialogResult = DialogResult.None;
                e.Cancel = true;
            }

            // The timer is stopped and observers unregistered only once the close is confirmed, so
            // a cancelled close keeps the title and proxy updates running.
            if (!e.Cancel)
            {
                _timer.Stop();
                _unregisterForProxies();
            }

            // ExitThread ends the message loop of the UI thread, which closes the whole
            // application when this form runs on the main thread.
            if (!e.Cancel && NeedToLeaveApplication)
            {
                _leaveApplication();
            }
        }

        /// <summary>
        /// enregistre la taille de la fenêtre
        /// Toutes les fenêtres qui possèdent une taille modifiable par l'utilisateur.
        /// </summary>
        [Category("Paie Configuration")]
        [DefaultValue("false")]
        [Description("Enregistre/restaure taille du formulaire.")]
        public bool SaveFormSize { get; set; }

        /// <summary>
        /// The designer writes SaveFormSize to code only when it is true.
        /// </summary>
        public bool ShouldSerializeSaveFormSize()
        {
            return SaveFormSize;
        }

        /// <summary>
        /// enregistre les dimensions de la fenêtre.
        /// </summary>
        private void _saveFormSizeSettings()
        {
            if (!this.SaveFormSize)
            {
                return;
            }
            // Keys are built from the form Name, so forms sharing a Name share their saved size.
            UbiApplicationData.SetUserIntSetting(Name + "Width", Width);
            UbiApplicationData.SetUserIntSetting(Name + "Height", Height);
        }

        /// <summary>
        /// restore les dimensions sauvegardées.
        /// </summary>
        private void _initFormSize()
        {
            if (!this.SaveFormSize)
            {
                return;
            }

            var s = new Size(UbiApplicationData.GetUserIntSetting(Name + "Width", 0), UbiApplicationData.GetUserIntSetting(Name + "Height", 0));

            // A width of 0 is the default returned when nothing is stored yet, so the designer
            // size is kept.
            if (s.Width == 0)
            {
                return;
            }

            Size screenMaximizedWindowSize = SystemInformation.PrimaryMonitorMaximizedWindowSize;
            // A saved size at least as large as the maximised window on the primary monitor in
            // both directions restores as maximised instead of as a fixed size.
            if (s.Width >= screenMaximizedWindowSize.Width && s.Height >= screenMaximizedWindowSize.Height)
            {
                WindowState = FormWindowState.Maximized;
                return;
            }
            Size = s;
        }


        public virtual PaieGrille[] GrillesRegisteredForSaveLayout
        {
            get { return null; }
        }

        /// <summary>
        /// Restaure le layout de la fenêtre
        /// </summary>
        public bool LoadUserLayout(bool grilles)
        {
            if (grilles)
            {
                return UserSettingsHelper.LoadUserLayoutRegisteredGrille(UserSettingsDocument, this.GetType().ToString(), GetSuffixGridName(), GrillesRegisteredForSaveLayout);
            }
            else
            {
                // Gestion layout des fenêtres
                UserSettingsHelper.LoadFormLayout(this.UserSettingsDocument, this.GetType().ToString() + GetSuffixFormName(), ref _dictionaryLayout);
                try
                {
                    UpdateFormLayout(_dictionaryLayout);
                }
                catch (Exception)
                {
                    // valeur non correcte dans le fichier sauvegarde alors on reset le fichier de sauvegarde
                    UbiLog.Debug(string.Format("Format de données incorrect dans {0} : Réinitialisation par leurs valeurs par défaut ", UserSettingsHelper.GetPathAndNameSettingsFile()));
                    // A value that UpdateFormLayout cannot handle is only logged; the form keeps
                    // its default layout and the caller gets false.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Restaure le layout des grilles
        /// </summary>
        public bool LoadUserLayoutRegisteredGrille(string suffixGridName)
        {
            return UserSettingsHelper.LoadUserLayoutRegisteredGrille(UserSettingsDocument, this.GetType().ToString(), suffixGridName, GrillesRegisteredForSaveLayout);
        }

        protected void SetDictionaryLayout(string key, object value)
        {
            if (_dictionaryLayout == null)
            {
                return;
            }
            if (_dictionaryLayout.ContainsKey(key))
            {
                _dictionaryLayout[key] = value;
            }
            else
            {
                _dictionaryLayout.Add(key, value);
            }
        }

        protected object GetDictionaryLayout(string key)
        {
            object value = null;

            if (_dictionaryLayout != null && _dictionaryLayout.ContainsKey(key))
            {
                value = _dictionaryLayout[key];
            }
            return value;
        }

        protected virtual void InitValeursFormLayout(Dictionary<string, object> dictionaryLayout)
        {
        }

        #endregion


        /// <summary>
        /// Window size and form values are restored at Load, before the form appears.
        /// </summary>
        private void PaieForm_Load(object sender, EventArgs e)
        {
            _initFormSize();
            LoadUserLayout(false);
        }

        /// <summary>
        /// Grid layouts are restored at Shown, once the grids exist and the form is visible.
        /// </summary>
        private void PaieForm_Shown(object sender, EventArgs e)
        {
            LoadUserLayout(true);
        }

        /// <summary>
        /// true lorsqu'on est en cours de redimensionnement.
        /// </summary>
        public bool ResizeInProgress { get; private set; }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Lets handlers that run during the resize recognise a size change; the finally clears
            // the flag even when a handler throws.
            ResizeInProgress = true;
            try
            {
                base.OnSizeChanged(e);
            }
            finally
            {
                ResizeInProgress = false;
            }
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PaieForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "PaieForm";
            this.Text = "PaieForm";
            this.Load += new System.EventHandler(this.PaieForm_Load);
            this.Shown += new System.EventHandler(this.PaieForm_Shown);
            this.ResumeLayout(false);

        }
        #endregion
    }

}
