using AlteTra.Velnefen.Main;
using Sage.Common.Tools.Configuration;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Core;
using Valdera.Kernel.Core.Scheduler;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Types;

namespace AlteTra.Velnefen.PlanPaie
{
    /// <summary>
    /// Objet metier du processus de mise á jour du modele de bulletin.
    /// </summary>
    [UbiVelnefenProcess(UbiVelnefenProcessType.Job)]
    public class JobPayslipModelUpdaterObject : IJobPayslipModelUpdater
    {
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public JobPayslipModelUpdaterObject(IPlanPaieManager manager)
        {
            this.Manager = manager;
        }

        /// <summary>
        /// Initialise les constantes du cache
        /// </summary>
        public void CacheInitialized()
        {
        }

        /// <summary>
        /// Mise à jour des DataModels de Bulletins
        /// </summary>
        /// <param name="context">Contexte d'execution de la tâche Job (Quartz)</param>
        public void Execute(SbfTaskExecutionContext context)
        {
        }

        /// <summary>
        /// Instance de l'UBM
        /// </summary>
        public IPlanPaieManager Manager { get; }

    }

    /// <summary>
    /// Thread d execution de mise á jour du modele de bulletin.
    /// Tâche className="AlteTra.Velnefen.PlanPaie.JobPayslipModelUpdaterThread" p_assembly="AlteTra.Velnefen.dll" p_period="OnEveryDay" p_interval="60" p_start="0h" p_end="24h" p_targetServiceName="Velnefen"
    /// </summary>
    public class JobPayslipModelUpdaterThread : SbfTask
    {
        /// <summary>
        /// Static, so every task instance shares it: checking and setting the in-progress flag
        /// stays atomic across scheduler threads.
        /// </summary>
        private static readonly object LockForTaskInProgress = new object();

        /// <summary>
        /// True while a run is executing. A trigger that fires during that time returns at once
        /// instead of starting a second, overlapping update.
        /// </summary>
        private static bool _taskInProgress;

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        public JobPayslipModelUpdaterThread()
            : base("JobPayslipModelUpdater")
        {
        }

        /// <summary>
        /// Methode statique de setup du trigger
        /// </summary>
        /// <param name="trigger"></param>
        private static void _triggerSetup(SbfTaskTrigger trigger)
        {
            trigger.TaskId = "AlteTra.Velnefen.PlanPaie.JobPayslipModelUpdaterThread";
            trigger.OnEveryDay();
            trigger.SetUtcStartDate(System.DateTime.Today);
            // Interval comes from the "Sage.PlanPaie.Quartz.UpdateInterval" setting, in minutes,
            // and defaults to 60 when the setting is absent.
            trigger.SetIntervalInMinutes(SctConfiguration.GetIntValue("Sage.PlanPaie.Quartz.UpdateInterval", 60));
            // The end date is one month after today's start date, so the trigger stops firing
            // after that window.
            trigger.SetUtcEndDate(System.DateTime.Today.AddMonths(1));
        }

        /// <summary>
        /// Exécution de la mise à jour des modeles
        /// </summary>
        /// <param name="context">Contexte d'execution de la tâche Job (Quartz)</param>
        protected override void Execute(SbfTaskExecutionContext context)
        {
            // Set only by the call that takes the flag. A call that returns early must not clear a
            // flag owned by the run still in progress.
            bool taskStarted = false;
            try
            {
                lock (LockForTaskInProgress)
                {
                    if (_taskInProgress)
                        return;
                    _taskInProgress = true;
                    taskStarted = true;
                }

                IPaieMainManager mainManager = PaieCacheContainer.MainManager;
                mainManager.PlanPaieManager.JobPayslipModelUpdater.Execute(context);
            }
            catch (System.Exception ex)
            {
                UbiLog.Exception(ex);
                // Rethrown after logging so the scheduler still sees the failure. The finally
                // block has already released the flag for the next trigger.
                throw;
            }
            finally
            {
                if (taskStarted)
                {
                    _taskInProgress = false;
                }
            }
        }
    }
}
