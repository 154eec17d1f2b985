/*
 * Holds module name strings as constants, several of them with accents and spaces.
 */
namespace CalneLia.Kernel.Core.Common
{
    public static class ModuleNameHelper
    {
        public const string BudgetsPlanning = "Budgets Planning";
        public const string ComptaAnalytique = "Comptabilité analytique";
        public const string appliComptabilite = "Comptabilité";
        public const string GestionDossier = "Gestion du dossier";
        public const string GestionTemps = "Gestion des temps";
        public const string Immobilisations = "Immobilisations";
        public const string appliMissions = "Missions de conseil";
        /// <summary>
        /// Because these are const, their values are compiled into calling assemblies, so changing
        /// one means rebuilding those callers; appliPayeCabinet and PayeCabinet hold different
        /// strings.
        /// </summary>
        public const string appliPayeCabinet = "AppliPayeCabinet";
        public const string SaisieTemps = "Saisie des temps";
        public const string appliSysteme = "Gestion interne";
        public const string ComptabiliteDecloture = "Comptabilité décloture";
        public const string PayeCabinet = "Paye Cabinet";
    }
}
