/*
 * Runs one follow-up window per synchro id and declaration type on its own STA thread, and carries
 * out the agent's remote calls on that window's thread. `Traitement` builds the page that matches
 * the declaration type and shows it as a modal dialog. The dialog's message loop is what lets
 * `Control.Invoke` calls from other threads run. Each public entry point checks `InvokeRequired`,
 * then calls the stored delegate through `Invoke` or runs the private method directly. None of
 * these entry points can work before `_form` exists and has a handle, which `WaitFormShowing` lets
 * other threads wait for. When the dialog closes, the thread unregisters itself under its current
 * id and type. Both of these values can change after creation.
 */
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Main;
using AlteTra.HelperSystem.Model;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;
using AlteTra.MutualisationProtocol;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.Main;
using System;
using System.Security;
using System.Windows.Forms;
using Valdera.Kernel.Core;

namespace AlteTra.Desktop.COM
{
    /// <summary>
    /// Each instance is registered in `AppelsCOMHelper` under the key (`_idDossier`,
    /// `_typeDeclaration`). `AppelsCOMAgent` finds it through that key.
    /// </summary>
    class AppelsCOMThread : PaieOrchestraThread
    {
        #region Constructeur

        public AppelsCOMThread(Guid idDossier, TypeDeclaration_V2 typeDeclaration)
            : base("DS", false)
        {
            // WinForms windows and dialogs need a single-threaded apartment, so this is set before
            // the thread starts.
            SetSTAApartmentState();          

            _idDossier = idDossier;
            _typeDeclaration = typeDeclaration;
            _form = null;

            // The delegates are built once here and reused for every `Invoke`.
            _ticketSynchro = _ticketSynchroMethod;
            _affiche = _afficheMethod;
            _getDateMetier = _getDateMetierMethod;
        }

        #endregion

        #region Traitement

        /// <summary>
        /// Maps a declaration type to the DSN nature used by the pages. DsnModelG maps to
        /// dsnFinMois and DsnModelGMens maps to dsnModelG. Any other type, including DADSU or CICE,
        /// falls back to dsnMens. `_afficheMethod` also casts this result to short for non-DSN
        /// types.
        /// </summary>
        private static NatureDSN _getNatureDSNFromTypeDeclaration(TypeDeclaration_V2 typeDeclaration)
        {
            if (typeDeclaration == TypeDeclaration_V2.DSNMens)
                return NatureDSN.dsnMens;
            if (typeDeclaration == TypeDeclaration_V2.DSNFinMois
                || typeDeclaration == TypeDeclaration_V2.DsnModelG)
                return NatureDSN.dsnFinMois;
            if (typeDeclaration == TypeDeclaration_V2.DSNFAE)
                return NatureDSN.dsnFAE;
            if (typeDeclaration == TypeDeclaration_V2.DSNSoci)
                return NatureDSN.dsnSoci;
            if (typeDeclaration == TypeDeclaration_V2.DSNPrev)
                return NatureDSN.dsnPrev;
            if (typeDeclaration == TypeDeclaration_V2.DsnModelGMens)
                return NatureDSN.dsnModelG;
            return NatureDSN.dsnMens;
        }

        /// <summary>
        /// Branches are tested in order. DsnModelG gets the page with the model G flag set only
        /// when `EstDeclarationDSN` has not already accepted it. Types not listed fall back to the
        /// DADSU page.
        /// </summary>
        private void _createForm()
        {
            if (_typeDeclaration == TypeDeclaration_V2.DADSU)
                _form = new Forms.DADSU.Pages.DADSU_SuiviDeclarations(null);
            else if (_typeDeclaration == TypeDeclaration_V2.AED)
                _form = new Forms.DADSU.Pages.AED_SuiviDeclarations(null);
            else if (_typeDeclaration == TypeDeclaration_V2.CICE)
                _form = new Forms.CICE.Pages.CICESuiviDeclarations();
            else if (AppelsCOMHelper.EstDeclarationDSN(_typeDeclaration))
                _form = new Forms.DSN.Pages.DSN_SuiviDeclarations(_getNatureDSNFromTypeDeclaration(_typeDeclaration), false, null);
            else if (_typeDeclaration == TypeDeclaration_V2.DsnModelG)
                _form = new Forms.DSN.Pages.DSN_SuiviDeclarations(_getNatureDSNFromTypeDeclaration(_typeDeclaration), true, null);
            else if (_typeDeclaration == TypeDeclaration_V2.MSAFinMois)
                _form = new Forms.MSA.Pages.MSA_SuiviDeclarations(null);
            else if (_typeDeclaration == TypeDeclaration_V2.DSIJ_SIRET)
                _form = new Forms.DSIJ.Pages.DSIJ_SuiviDeclarations(null);
            else
                _form = new Forms.DADSU.Pages.DADSU_SuiviDeclarations(null);
        }

        /// <summary>
        /// `ShowDialog` blocks this thread until the form closes, and meanwhile runs the form's
        /// message loop that executes other threads' `Invoke` calls. Size is applied only to pages
        /// whose `IPaieCOMPage.Resizable` is true.
        /// </summary>
        private void _showForm()
        {
            _createForm();
            if (_form == null)
                return;

            // Positionnement de la taille de la fenêtre
            if ((_form as IPaieCOMPage).Resizable)
            {
                if (AppelsCOMHelper.EstDeclarationDSN(_typeDeclaration)
                    || _typeDeclaration == TypeDeclaration_V2.DsnModelG)
                {
                    _form.Width = Forms.Tools.CstDesign.DSN_MainFormWidth;
                    _form.Height = Forms.Tools.CstDesign.DSN_MainFormHeight;
                }
                else
                {
                    _form.Width = Forms.Tools.CstDesign.MainFormWidth;
                    _form.Height = Forms.Tools.CstDesign.MainFormHeight;
                }
            }
            // DEBUT V16.20 : pas de fenêtre
            if (HelperSystemConfig.IsDsOnline || PaieSettings.AppelMigrationCiel())
            {
                // In DS online mode or during a Ciel migration, the window starts minimized with a
                // fixed border. `_afficheMethod` later sets the state it shows in.
                _form.FormBorderStyle = FormBorderStyle.FixedSingle;
                _form.WindowState = FormWindowState.Minimized;
                _form.ShowIcon = true;
            }
            _form.ShowInTaskbar = !PaieSettings.AppelMigrationCiel();
            // FIN V16.20 : pas de fenêtre
            _form.ShowDialog();
        }

        /// <summary>
        /// Permet d'attendre que la fenêtre soit affichée pour avoir un handle valide
        /// </summary>
        public bool WaitFormShowing()
        {
            // A return of true means keep waiting. A null form means `Traitement` has not created
            // it yet.
            if (_form == null)
                return true;

            // From another thread, once the handle exists, the check runs on the form's own
            // thread. There the thread test passes, so the result becomes false, meaning ready. A
            // disposed form also returns false, which stops the wait.
            if (_form.InvokeRequired)
            {
                var d = new _waitFormShowingDelegate(WaitFormShowing);
                return (bool)_form.Invoke(d);
            }

            // Under Mono a window has its handle a moment before it knows its thread (InvokeRequired
            // still false elsewhere): another thread keeps waiting until it can Invoke.
            return (!_form.IsHandleCreated || System.Threading.Thread.CurrentThread != Thread) && !_form.IsDisposed;
        }

        /// <summary>
        /// The finally block runs even if creating or showing the form throws. It unregisters under
        /// the current `_idDossier` and `_typeDeclaration`, which `_ticketSynchroMethod` and
        /// `_afficheMethod` may have changed. The method always returns null.
        /// </summary>
        public override string Traitement()
        {
            try
            {
                // The handler is attached for this thread's lifetime and detached in finally, so
                // handlers do not pile up across successive threads.
                Application.ThreadException += Program.Application_ThreadException;

                // La fenêtre
                _showForm();
            }
            finally
            {
                PaieDesktopManager.CloseProxySession();

                AppelsCOMHelper.RemoveThreadByIdDossier(_idDossier, _typeDeclaration);

                Application.ThreadException -= Program.Application_ThreadException;
            }

            return null;
        }

        #endregion

        #region Propriétés

        private delegate DialogResult _messageBoxDelegate(string message, string titre, MessageBoxButtons messageBoxButtons);
        /// <summary>
        /// The box is always shown through `Invoke` on the form's thread. `Invoke` runs
        /// synchronously when called from that thread, and requires the form's handle to exist.
        /// </summary>
        public DialogResult MessageBox(string message, string titre, MessageBoxButtons messageBoxButtons)
        {
            return (DialogResult)_form.Invoke(new _messageBoxDelegate(_messageBox), message, titre, messageBoxButtons);
        }

        /// <summary>
        /// The form is briefly made TopMost so the box shows above other windows, then its previous
        /// setting is restored.
        /// </summary>
        private DialogResult _messageBox(string message, string titre, MessageBoxButtons messageBoxButtons)
        {
            var topMost = _form.TopMost;
            _form.TopMost = true;
            var result = System.Windows.Forms.MessageBox.Show(_form, message, titre, messageBoxButtons);
            _form.TopMost = topMost;
            return result;
        }

        #endregion

        #region Ticket

        private delegate Guid _ticketSynchroDelegate(Guid idSynchro,
                                                    string nomDossier,
                                                    string cheminDossier,
                                                    string serveur,
                                                    string login,
                                                    bool SSPI,
                                                    string marque,
                                                    DateTime? dateDerniereSynchro,
                                                    DateTime? dateAppel,
                                                    SecureString declaration,
                                                    string keyDeclaration,
                                                    string optionsPortailEC);

        /// <summary>
        /// Runs on the form's thread. `Guid.Empty` means the call stopped early: an update was
        /// installed, the versions differ, or Orchestra cannot start. `GuidErreur` means the
        /// synchronisation itself failed. The last two early exits and the failure close the form,
        /// which ends `ShowDialog` so that `Traitement` unregisters the thread.
        /// </summary>
        private Guid _ticketSynchroMethod(Guid idSynchro,
                                            string nomDossier,
                                            string cheminDossier,
                                            string serveur,
                                            string login,
                                            bool SSPI,
                                            string marque,
                                            DateTime? dateDerniereSynchro,
                                            DateTime? dateAppel,
                                            SecureString declaration,
                                            string keyDeclaration,
                                            string optionsPortailEC
            )
        {
            PaieDesktopManager.PaieLogConnexion("Ticket synchro traitement debut");

            _form.BringToFront();
            _form.Activate();

            // MAJ !
            try
            {
                #region SageUpdate

                // Update checking is skipped in DS online mode. Any exception while checking is
                // logged and ignored, and the ticket continues.
                if (PaieSettings.EstSageUpdateActif  && !HelperSystemConfig.IsDsOnline)
                {
                    PaieDesktopManager.PaieLogConnexion("Ticket synchro vérification SageUpdate");
                    using (var sageUpdate = new SageUpdate.EaiSageUpdateHelper())
                    {
                        // When an update is installed, `Guid.Empty` is returned and the form stays
                        // open. Otherwise only the pending messages are shown.
                        if (sageUpdate.DownloadUpdatesIfAny(_form, false, false))
                        {
                            PaieDesktopManager.PaieLogConnexion("Ticket synchro vérification SageUpdate mise à jour trouvée et installée");

                            return Guid.Empty;
                        }
                        else
                        {
                            // toujours vérifier les messages
                            sageUpdate.GetMessages(_form);
                        }
                    }
                }

                #endregion
            }
            catch (Exception e)
            {
                UbiLog.Exception(new UbiException(e, "SageUpdate"));
            }
            PaieDesktopManager.PaieLogConnexion("Ticket synchro vérification version Client et Serveur");
            if (!PaieDesktopManager.VerifieVersionClientServeur())
            {
                PaieDesktopManager.PaieLogConnexion("Ticket synchro pb versions client et serveur différentes");
                _form.Close();
                return Guid.Empty;
            }

            // On test la presence d'Orchestra instancié
            PaieDesktopManager.PaieLogConnexion("Ticket synchro traitement 1");
            if (!PaieDesktopManager.CanLaunchOrchestra(_form, declaration, keyDeclaration))
            {
                PaieDesktopManager.PaieLogConnexion("Ticket synchro traitement pb orchestra");
                _form.Close();
                return Guid.Empty;
            }

            PaieDesktopManager.PaieLogConnexion("Ticket synchro traitement - sous appel");
            IPaieMainManager paieMainManager = null;
            bool isNewIdDossier;

            // A Ce database is identified by the folder path, and SQL Server by the server name.
            // `paieMainManager` is filled in by the call.
            var result = TicketSynchroFiche.TicketSynchronisation(
                _form,
                idSynchro,
                nomDossier,
                (PaieDesktopManager.TypeSGBD == TypeSGBD.Ce ? cheminDossier : serveur),
                dateDerniereSynchro,
                dateAppel,
                ref paieMainManager,
                out isNewIdDossier);
            if (result == TicketSynchroFiche.GuidErreur)
            {
                PaieDesktopManager.PaieLogConnexion($"Ticket synchro traitement erreur synchro = {result}");
                _form.Close();
                return result;
            }

            // Example: a call with id A that returns a new folder id B moves both this field and
            // the helper's registry key from A to B. Later agent calls made with B then find this
            // thread.
            if (idSynchro != result && isNewIdDossier)
            {
                _idDossier = result;
                AppelsCOMHelper.ChangeIdDossierOfThread(idSynchro, result, _typeDeclaration);
            }

            PaieDesktopManager.PaieLogConnexion($"Ticket synchro traitement set current paie result={result}");
            // The portal options and current manager are set before `Actualise`, so the page
            // refreshes against the manager just loaded.
            PaieExpertComptableHelper.PaieExpertComptableEnvoi.Init(optionsPortailEC);
            PaieDesktopManager.SetCurrentPaieMainManager(paieMainManager);

            (_form as IPaieCOMPage).Actualise();

            PaieDesktopManager.PaieLogConnexion($"Ticket synchro traitement result = {result}");

            return result;
        }

        /// <summary>
        /// Any exception, including one raised by `Invoke` on a closed form, is turned into
        /// `GuidErreur` for the remote caller. A null `_form` ends up there too.
        /// </summary>
        public Guid TicketSynchronisation(Guid idSynchro,
                                            string nomDossier,
                                            string cheminDossier,
                                            string serveur,
                                            string login,
                                            bool SSPI,
                                            string marque,
                                            DateTime? dateDerniereSynchro,
                                            DateTime? dateAppel,
                                            SecureString declaration,
                                            string keyDeclaration,
                                            string optionsPortailEC
            )
        {
            try
            {
                PaieDesktopManager.PaieLogConnexion($"Ticket synchro appel interne, demande = {dateAppel}, precedente = {dateDerniereSynchro}");
                if (_form.InvokeRequired)
                {
                    PaieDesktopManager.PaieLogConnexion("Ticket synchro appel interne - Invoke");
                    return (Guid)_form.Invoke(_ticketSynchro, idSynchro, nomDossier, cheminDossier, serveur, login, SSPI, marque, dateDerniereSynchro, dateAppel, declaration, keyDeclaration, optionsPortailEC);
                }
                else
                {
                    PaieDesktopManager.PaieLogConnexion("Ticket synchro appel interne - Directe");
                    return _ticketSynchroMethod(idSynchro, nomDossier, cheminDossier, serveur, login, SSPI, marque, dateDerniereSynchro, dateAppel, declaration, keyDeclaration, optionsPortailEC);
                }
            }
            catch
            {
                return TicketSynchroFiche.GuidErreur;
            }
        }

        #endregion

        #region Date métier

        private delegate DateTime _getDateMetierDelegate();

        /// <summary>
        /// Reads the last sent business date from the current manager's synchronisation info. A
        /// null at any step returns DateTime.MinValue. On an exception the error is logged and
        /// shown in a message box, and MinValue is returned.
        /// </summary>
        private DateTime _getDateMetierMethod()
        {
            try
            {
                var dateEnvoyee = DateTime.MinValue;

                var ipmm = PaieDesktopManager.CurrentPaieMainManager;
                if (ipmm != null && ipmm.LienPaieExterneManager.InfosSynchronisation != null
                    && ipmm.LienPaieExterneManager.InfosSynchronisation.DerniereDateMetierEnvoyee != null)
                {
                    dateEnvoyee = ipmm.LienPaieExterneManager.InfosSynchronisation.DerniereDateMetierEnvoyee.ToDateTime();
                }
                PaieDesktopManager.PaieLogConnexion($"Date métier renvoyée ={dateEnvoyee}");
                return dateEnvoyee;
            }
            catch (Exception e)
            {
                PaieDesktopManager.PaieLogConnexion("Date métier, e =" + e.Message);
                UbiLog.Exception(new UbiException(e, "Date métier"));
                System.Windows.Forms.MessageBox.Show("Impossible d'obtenir la dernière date d'envoi.\r\n" + e.Message);
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// A failure while marshalling to the form's thread also yields DateTime.MinValue. The
        /// caller therefore cannot tell an error apart from an absence of any sent date.
        /// </summary>
        public DateTime GetDateMetier()
        {
            try
            {
                if (_form.InvokeRequired)
                    return (DateTime)_form.Invoke(_getDateMetier);
                return _getDateMetierMethod();
            }
            catch
            {
                return DateTime.MinValue;
            }
        }
        #endregion

        #region Affiche

        private delegate void _afficheDelegate(
            string fluxPopulation,
            string fileName,
            string marque,
            TypeDeclaration_V2 typeDeclaration
        );

        /// <summary>
        /// Refreshes the open page for a generation request. The brand goes into `PaieSettings`
        /// first.
        /// </summary>
        private void _afficheMethod(
            string fluxPopulation,
            string fileName,
            string marque,
            TypeDeclaration_V2 typeDeclaration
            )
        {
            PaieSettings.Marque = AppelsCOMHelper.GetMarque(marque);

            // A different DSN type reuses the existing DSN page: only its list is switched, and
            // the thread's stored type is updated. The thread then unregisters under this new type
            // when it ends.
            if (AppelsCOMHelper.EstDeclarationDSN(typeDeclaration) && _typeDeclaration != typeDeclaration)
            {
                (_form as Forms.DSN.Pages.DSN_SuiviDeclarations).ChangeListeDSN(
                    _getNatureDSNFromTypeDeclaration(typeDeclaration),
                    typeDeclaration == TypeDeclaration_V2.DsnModelG
                );
                _typeDeclaration = typeDeclaration;
            }

            // DEBUT V16.20 : pas de fenêtre
            if (!PaieSettings.AppelMigrationCiel())
                _form.WindowState = FormWindowState.Normal;
            if (HelperSystemConfig.IsDsOnline)
            {
                _form.WindowState = FormWindowState.Maximized;
                _form.MinimizeBox = false;
                _form.MaximizeBox = false;
            }
            // FIN V16.20 : pas de fenêtre
            _form.BringToFront();
            _form.Activate();

            (_form as IPaieCOMPage).FluxPopulation = fluxPopulation;
            (_form as IPaieCOMPage).SetFluxDeclaration(fileName, (short)_getNatureDSNFromTypeDeclaration(typeDeclaration));

            PaieDesktopManager.PaieLogConnexion("Generation traitement");
        }

        /// <summary>
        /// Exceptions are logged and not rethrown, so the remote generation call returns normally
        /// even if the display failed.
        /// </summary>
        public void AfficheDeclarations(
            string fluxPopulation,
            string fileName,
            string marque,
            TypeDeclaration_V2 typeDeclaration
            )
        {
            try
            {
                if (_form.InvokeRequired)
                    _form.Invoke(_affiche, fluxPopulation, fileName, marque, typeDeclaration);
                else
                    _afficheMethod(fluxPopulation, fileName, marque, typeDeclaration);
            }
            catch (Exception e)
            {
                UbiLog.Exception(new UbiException(e, "Génération"));
            }
        }

        #endregion

        #region Privés

        /// <summary>
        /// Used by `WaitFormShowing` to call itself again on the form's thread.
        /// </summary>
        private delegate bool _waitFormShowingDelegate();

        #endregion

        #region Attributs

        /// <summary>
        /// Registry key in `AppelsCOMHelper`. It is replaced when a ticket returns a new folder id.
        /// </summary>
        Guid _idDossier;
        /// <summary>
        /// Second part of the registry key. `_afficheMethod` can change it to another DSN type.
        /// </summary>
        TypeDeclaration_V2 _typeDeclaration;
        /// <summary>
        /// Null until `_showForm` runs on this thread. The public entry points all dereference it.
        /// </summary>
        PaieForm _form;
        /// <summary>
        /// Used only as targets for `Invoke`. They are set in the constructor to the matching
        /// private methods.
        /// </summary>
        readonly _ticketSynchroDelegate _ticketSynchro;
        readonly _getDateMetierDelegate _getDateMetier;
        readonly _afficheDelegate _affiche;

        #endregion
    }
}
