/*
 * Wizard view for activating Sage for Accountants: prerequisite checks, then migration progress,
 * then the result. A presenter drives it through ISfaActivationView and the public Update and Show
 * methods, and it gets page loads and check reruns back as events. Most methods may be called from
 * worker threads, so they go through the private Invoke helper, which marshals to the UI thread.
 * During the migration a 500 ms timer polls the provisioning and migration progress resolvers and
 * rewrites the progress text until EnableFinish stops it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Widgets.Wizard;
using CalneLia.SfaConnector.Migration;
using CalneLia.SfaConnector.MigrationChecks;

namespace CalneLia.SfaConnector.Forms
{
    /// <summary>
    /// Wizard moving the practice to Sage for Accountants: the checks that must pass, the migration with its
    /// progress, and its outcome.
    /// </summary>
    public class SfaActivationWizard : Wizard, ISfaActivationView
    {
        /// <summary>
        /// Read only by ShowProgress, on every tick and once more when the migration ends.
        /// </summary>
        private readonly IProvisionProgressResolver provisionProgress;
        private readonly IMigrationProgressResolver<MigrationData> migrationProgress;
        private readonly WizardPage prerequisitesPage;
        private readonly WizardPage migrationPage;
        private readonly WizardPage migrationCompletePage;
        /// <summary>
        /// The four check lines, 24 px apart from top to bottom: admin, e-mail, extracted folders,
        /// contacts base.
        /// </summary>
        private readonly Label adminStatus = NewStatusLabel(0);
        private readonly Label emailStatus = NewStatusLabel(1);
        private readonly Label extractedStatus = NewStatusLabel(2);
        private readonly Label mongoDbStatus = NewStatusLabel(3);
        /// <summary>
        /// Sits below the rerun button, which is at y 110, and lists what blocks the migration.
        /// </summary>
        private readonly Label errors = new Label { Location = new Point(10, 140), Size = new Size(560, 120), ForeColor = Color.DarkRed };
        private readonly Label progressLabel = new Label { Location = new Point(10, 10), Size = new Size(560, 200) };
        private readonly Label resultLabel = new Label { Location = new Point(10, 10), Size = new Size(560, 200) };
        /// <summary>
        /// A WinForms timer, so Tick runs on the UI thread and ShowProgress can set the label
        /// without marshalling.
        /// </summary>
        private readonly Timer progressTimer = new Timer { Interval = 500 };

        public SfaActivationWizard(IProvisionProgressResolver provisionProgress, IMigrationProgressResolver<MigrationData> migrationProgress)
        {
            this.provisionProgress = provisionProgress;
            this.migrationProgress = migrationProgress;
            Text = "Activation de Sage for Accountants";

            prerequisitesPage = new WizardPage { Title = "Prérequis", Description = "Vérification des conditions de la migration" };
            var rerun = new Button { Text = "Relancer les vérifications", Location = new Point(10, 110), AutoSize = true };
            rerun.Click += (s, e) => RunPreMigrationChecks?.Invoke(this, EventArgs.Empty);
            prerequisitesPage.Controls.AddRange(new Control[] { adminStatus, emailStatus, extractedStatus, mongoDbStatus, rerun, errors });

            // Finish is shown on the migration page but stays disabled until EnableFinish.
            migrationPage = new WizardPage { Title = "Migration", Description = "Envoi des dossiers et des collaborateurs", FinishVisible = true, FinishEnabled = false };
            migrationPage.Controls.Add(progressLabel);

            // Back is disabled so the migration cannot be reached again from the result page.
            migrationCompletePage = new WizardPage { Title = "Terminé", Description = "Résultat de la migration", FinishVisible = true, FinishEnabled = true, BackEnabled = false };
            migrationCompletePage.Controls.Add(resultLabel);

            foreach (var page in new[] { prerequisitesPage, migrationPage, migrationCompletePage })
            {
                AddPage(page);
            }

            progressTimer.Tick += (s, e) => ShowProgress();
            // Forwards every page change to the presenter as a SfaActivationWizardPage value.
            AfterPageSelect += (s, e) => LoadPage?.Invoke(GetCurrentWizardPage());
        }

        public event Action<SfaActivationWizardPage> LoadPage;

        public event EventHandler RunPreMigrationChecks;

        private static Label NewStatusLabel(int line) => new Label { Location = new Point(10, 10 + line * 24), Size = new Size(560, 22) };

        public SfaActivationWizardPage GetCurrentWizardPage()
        {
            // Any page other than the two later ones is reported as the prerequisites page.
            return SelectedPage == migrationCompletePage ? SfaActivationWizardPage.MigrationCompletePage
                 : SelectedPage == migrationPage ? SfaActivationWizardPage.MigrationPage
                 : SfaActivationWizardPage.PrerequisitesPage;
        }

        public void SetCurrentWizardPage(SfaActivationWizardPage page)
        {
            // Marshalled because the presenter may switch pages from a background task.
            Invoke(() => SelectedPage = page == SfaActivationWizardPage.MigrationCompletePage ? migrationCompletePage
                                      : page == SfaActivationWizardPage.MigrationPage ? migrationPage
                                      : prerequisitesPage);
        }

        public void SetNextButtonEnabled(bool enabled)
        {
            // Affects only the prerequisites page, which is the one whose checks decide whether
            // Next is allowed.
            Invoke(() => prerequisitesPage.NextEnabled = enabled);
        }

        public void StartTrackingMigrationProgress()
        {
            Invoke(() =>
            {
                // Next and Back are turned off so the user cannot leave the page while the
                // migration runs.
                migrationPage.NextEnabled = false;
                migrationPage.BackEnabled = false;
                progressTimer.Start();
            });
        }

        private void ShowProgress()
        {
            // A null progress means that kind of data has not started. For example, 3 processed
            // out of 10 with 1 failed reads "Dossiers : 3/10 (1 en erreur)".
            string Line(string what, MigrationProgress p) => p == null ? $"{what} : en attente" : $"{what} : {p.Processed}/{p.Total} ({p.Failed} en erreur)";
            // The error code is added in parentheses only when the resolver has one.
            progressLabel.Text = $"Création du compte : {provisionProgress.State}{(provisionProgress.ErrorCode == null ? "" : " (" + provisionProgress.ErrorCode + ")")}\n"
                                 + Line("Dossiers", migrationProgress.GetProgress(MigrationData.Folders)) + "\n"
                                 + Line("Collaborateurs", migrationProgress.GetProgress(MigrationData.Users));
        }

        public void EnableFinish(bool provisionResult, bool hydrationResult)
        {
            Invoke(() =>
            {
                // The timer is stopped first, then one last refresh shows the final counts, since
                // the last tick may be up to 500 ms old.
                progressTimer.Stop();
                ShowProgress();
                // Both results true gives success; provisioning alone gives partial success;
                // failed provisioning gives failure whatever hydration gave.
                resultLabel.Text = provisionResult && hydrationResult
                    ? "La migration vers Sage for Accountants est terminée."
                    : provisionResult
                        ? "Le compte a été créé mais tous les dossiers ou collaborateurs n'ont pas pu être migrés."
                        : "La création du compte Sage for Accountants a échoué.";
                migrationPage.FinishEnabled = true;
            });
        }

        public void EnableExit()
        {
            Invoke(() =>
            {
                migrationCompletePage.FinishEnabled = true;
                // Lets the window's close button work again.
                DisableCloseButton = false;
            });
        }

        public bool ConfirmFinish()
        {
            // Not marshalled, so it must be called on the UI thread. Returns true only on Yes.
            return MessageBox.Show(this, "La migration n'est pas terminée. Activer tout de même Sage for Accountants ?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public void NotifyUnableToRestoreContext()
        {
            Invoke(() => MessageBox.Show(this, "Les informations du cabinet enregistrées lors de l'inscription sont introuvables.", Text, MessageBoxButtons.OK, MessageBoxIcon.Stop));
        }

        public new void Close()
        {
            // Hides Form.Close so the view can be closed from any thread. A call through a Form
            // reference still reaches the base method directly.
            Invoke(() => base.Close());
        }

        /// <summary>
        /// Sets the labels directly without marshalling, so it is meant for the UI thread; it
        /// blanks the four check lines before a rerun.
        /// </summary>
        public void ClearImages()
        {
            foreach (var label in new[] { adminStatus, emailStatus, extractedStatus, mongoDbStatus })
            {
                label.Text = string.Empty;
            }
        }

        public void ClearErrors()
        {
            errors.Text = string.Empty;
        }

        /// <summary>
        /// A check mark is added for a passed check and a cross for a failed one.
        /// </summary>
        private static string Status(string what, bool ok) => (ok ? "✔ " : "✘ ") + what;

        public void UpdateStatusAdminControl(bool ok) => Invoke(() => adminStatus.Text = Status("Seul l'administrateur est connecté, sur ce poste", ok));

        public void UpdateStatusEmailUniquenessControl(bool ok) => Invoke(() => emailStatus.Text = Status("Chaque collaborateur a une adresse e-mail qui lui est propre", ok));

        public void UpdateStatusExtractedControl(bool ok) => Invoke(() => extractedStatus.Text = Status("Aucun dossier n'est extrait", ok));

        public void UpdateMongoDbToolsExecutedControl(bool ok) => Invoke(() => mongoDbStatus.Text = Status("Maintenance de la base des contacts", ok));

        /// <summary>Lists what stops the migration; true when nothing does.</summary>
        public bool ShowErrorsIfNecessary(IMigrationPrerequisitesChecker checker)
        {
            // One line per blocking item: other connected users, users with extracted folders, and
            // e-mails shared by several collaborators.
            var problems = checker.OtherConnectedUsers.Select(u => $"{u} est connecté")
                .Concat(checker.OtherExtractedUsers.Select(u => $"{u} a des dossiers extraits"))
                .Concat(checker.CollaboratorsUniquenessEmails.Select(e => $"L'adresse {e} est partagée par plusieurs collaborateurs"))
                .ToList();
            // Always written, so an empty list clears the errors of an earlier run.
            Invoke(() => errors.Text = string.Join(Environment.NewLine, problems));
            // The result comes from the checker's flags alone, not from the listed lines. A false
            // flag with no list entry, such as a remote admin, still returns false without a line.
            return checker.OnlyAdminIsConnected && checker.AdminIsNotRemote && checker.EmailIsUnique
                   && checker.ExtractedClients && checker.MongoDbToolsExecuted;
        }

        /// <summary>
        /// Off the UI thread the action runs through Control.Invoke and the caller waits for it; on
        /// the UI thread it runs at once.
        /// </summary>
        private void Invoke(Action action)
        {
            if (InvokeRequired)
            {
                base.Invoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
