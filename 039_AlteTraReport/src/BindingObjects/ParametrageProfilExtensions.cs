using System;
using System.Linq;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Collections;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Lecture des paramétrages de rubriques et de variables par profil, que le gestionnaire du plan de paie
    /// ne fait que créer : tous ceux du dossier, ou celui d'un identifiant donné.
    /// </summary>
    internal static class ParametrageProfilExtensions
    {
        public static UbiList<IParametrageProfilRubrique> GetAllParametrageProfilRubriques(this IPlanPaieManager planPaieManager)
        {
            return planPaieManager.MainManager.GetAllQuery<IParametrageProfilRubrique>("IParametrageProfilRubrique");
        }

        public static IParametrageProfilRubrique GetParametrageProfilRubriqueByPK(this IPlanPaieManager planPaieManager, Guid instanceId)
        {
            return planPaieManager.GetAllParametrageProfilRubriques().FirstOrDefault(parametrage => parametrage.InstanceId == instanceId);
        }

        public static UbiList<IParametrageProfilVariable> GetAllParametrageProfilVariables(this IPlanPaieManager planPaieManager)
        {
            return planPaieManager.MainManager.GetAllQuery<IParametrageProfilVariable>("IParametrageProfilVariable");
        }

        public static IParametrageProfilVariable GetParametrageProfilVariableByPK(this IPlanPaieManager planPaieManager, Guid instanceId)
        {
            return planPaieManager.GetAllParametrageProfilVariables().FirstOrDefault(parametrage => parametrage.InstanceId == instanceId);
        }
    }
}
