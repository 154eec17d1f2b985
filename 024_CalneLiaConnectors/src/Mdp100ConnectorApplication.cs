/*
 * Carries out the MDP100 actions requested for an accounting period. Each action reads the current
 * context through ContextGetter, resolves it as a ReferenceEs to an IAccountingPeriod and
 * delegates to a method of that period. Opening MDP100 also refuses read-only periods and an
 * already running SynchroMP100 process in the user's session, and it may run a preparation command
 * and report its output. All actions run synchronously and return an already completed task.
 * CloseProcessusSynchroMP100 is separate: it offers to kill the session's SynchroMP100 processes.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using CalneLia.CloudConnector.Services;
using CalneLia.Core.Model.Accounting;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Gui.Dialog;

namespace CalneLia.Connectors
{
    public class Mdp100ConnectorApplication : ConnectorApplication
    {
        public Mdp100ConnectorApplication(Guid companyId, Guid organizationId, Guid applicationId) : base(companyId, organizationId, applicationId)
        {
        }

        public override Task ExecuteActionAsync(string actionName, string editorName)
        {
            // Action names are matched exactly and case-sensitively. An unknown name throws
            // NotSupportedException directly instead of returning a faulted task.
            switch (actionName)
            {
                case "chooseBase":
                    return ChooseBase();
                case "openMDP100":
                    return OpenMDP100();
                case "editActivationDate":
                    return EditActivationDate();
                case "openAccountCorrespondenceMDP100":
                    return OpenAccountCorrespondenceMDP100();
                default:
                    throw new NotSupportedException($"Action {actionName} not supported");
            }
        }

        private Task ChooseBase()
        {
            // A null ContextGetter and a null context are handled alike. The context must be a
            // ReferenceEs to an accounting period, or the cast below throws InvalidCastException.
            var context = ContextGetter?.Invoke();
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context), "Context can not be defined");
            }

            var exercice = (IAccountingPeriod)((ReferenceEs)context).Get();
            exercice.ChooseBaseMDP100();
            return Task.CompletedTask;
        }
        private Task OpenMDP100()
        {
            var context = ContextGetter?.Invoke();
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context), "Context can not be defined");
            }

            var exercice = (IAccountingPeriod)((ReferenceEs)context).Get();

            //-----------------------------
            // L'exercice doit être ouvert
            if (exercice.IsReadOnly || exercice.IsLocked || exercice.HasClosedMonths())
            {
                // Any one of read-only, locked or having closed months stops the action with an
                // information message, and nothing is started.
                CoalaCommonDialog.MessageInfo_("L'exercice est en lecture seule, ce traitement ne peut pas être effectué.");
                return Task.CompletedTask;
            }

            //-----------------------------
            // une liaison MDP100 est déjà lancée
            Process[] processes = Process.GetProcesses();
            // Processes are filtered to the caller's Windows session, so a SynchroMP100 started by
            // another user logged on to the same machine does not block this one.
            int currentSessionID = Process.GetCurrentProcess().SessionId;
            if (processes.Where(p => p.SessionId == currentSessionID && p.ProcessName == "SynchroMP100").ToArray().Count() > 0)
            {
                CoalaCommonDialog.Show("Vous avez déjà lancé une liaison avec MDP100 en cours. Traitement annulé.");
                return Task.CompletedTask;
            }

            // Returns a command line for a preparation step, or null or empty when there is none;
            // in that case nothing is started.
            var prepareActions = exercice.OpenMDP100();

            // exercice complémentaire ? action de préparation ?
            if ((prepareActions != null) && (prepareActions != ""))
            {
                // The command line is split at the first space: "prep.exe /a /b" gives the program
                // "prep.exe" and the arguments " /a /b", with the leading space kept.
                var index = prepareActions.IndexOf(' ');
                string processName = prepareActions.Substring(0, index);
                string arguments = prepareActions.Substring(index);
                var process = Process.Start(new ProcessStartInfo(processName, arguments)
                {
                    UseShellExecute = false,
                    CreateNoWindow = false,
                    WindowStyle = ProcessWindowStyle.Normal,

                    // pour capter les informations envoyées par le processus dans la sortie standard et erreur.
                    RedirectStandardOutput = true,

                    RedirectStandardError = true

                });

                // Both streams are read asynchronously before WaitForExit. Waiting first could
                // block for ever once the child fills a redirected pipe buffer.
                var outputTask = process.StandardOutput.ReadToEndAsync();
                var errorTask = process.StandardError.ReadToEndAsync();

                // The wait window is opened with a message before the wait and called again
                // without one after the process exits, so it brackets the whole run.
                WaitWindow.DialogModal("Ouverture de Moyens de paiement 100 en cours...");
                process.WaitForExit();
                WaitWindow.DialogModal();

                //-----------------------------
                // on lit toutes les informations envoyées sur la sortie standard
                var message = outputTask.Result;
                // Error output is drained so its reader completes, but its text is not shown.
                errorTask.Wait();

                // on affiche un message s'il y a un problème
                if (!string.IsNullOrEmpty(message))
                {
                    // Only output starting with "Erreur" or "Information" is shown to the user;
                    // any other output is ignored.
                    if (message.StartsWith("Erreur")
                        || message.StartsWith("Information"))
                    {
                        CoalaCommonDialog.Show(message);
                    }
                }
            }
            return Task.CompletedTask;
        }

        private Task EditActivationDate()
        {
            var context = ContextGetter?.Invoke();
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context), "Context can not be defined");
            }

            var exercice = (IAccountingPeriod)((ReferenceEs)context).Get();
            exercice.EditActivationDateMDP100();
            return Task.CompletedTask;
        }
        private Task OpenAccountCorrespondenceMDP100()
        {
            var context = ContextGetter?.Invoke();
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context), "Context can not be defined");
            }

            var exercice = (IAccountingPeriod)((ReferenceEs)context).Get();
            exercice.OpenAccountCorrespondenceMDP100();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Cette fonction permet de fermer la page de synchro MDP100 si elle a été ouverte et que l'on ferme COALA
        /// </summary>
        public void CloseProcessusSynchroMP100()
        {
            //-----------------------------
            // Test si MDP100 a été ouvert par COALA
            Process[] processes = Process.GetProcesses();
            int currentSessionID = Process.GetCurrentProcess().SessionId;
            var processesArray = processes.Where(p => p.SessionId == currentSessionID && p.ProcessName == "SynchroMP100").ToArray();
            if (processesArray.Count() > 0)
            {
                // The user is asked first. Answering no leaves every process running; answering
                // yes kills each SynchroMP100 process found in this session.
                if (Kernel.Gui.Dialog.CoalaCommonDialog.ChoiceYesNo_("La liaison avec Moyens de Paiement 100 a été lancé.\rSouhaitez-vous l'interrompre ?", "Liaison MDP100", true))
                {
                    // La liaison MDP100 a été lancée, on la tue.
                    foreach (var process in processesArray)
                        process.Kill();
                }
            }
        }
    }
}
