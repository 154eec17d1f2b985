using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Main
{
    /// <summary>
    /// Constantes de AlteTra.Model.DeclarationDADSU.SalarieChangementSituationDADSU
    /// </summary>
    public sealed class CstSalarieChangementSituationDADSU : CstDeclarationDADSU
    {
        #region Zone des propriétés

        /// <summary>
        /// Retourne le modèle de l'entité SalarieChangementSituationDADSU
        /// </summary>
        private static AlteTra.Model.DeclarationDADSU.SalarieChangementSituationDADSUModel _entiteModel
        {
            get
            {
                // The package model is null when it could not be obtained, so every path below
                // becomes null.
                if (PaquetModel == null)
                {
                    return null;
                }
                return PaquetModel.SalarieChangementSituationDADSUModel;
            }
        }
        /// <summary>
        /// Retourne le nom de l'instance du modèle de l'entité SalarieChangementSituationDADSU
        /// </summary>
        public static string InstanceName
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.Name;
            }
        }
        /// <summary>
        /// Chemin de la propriété IdSalarieDADSU de l'entité SalarieChangementSituationDADSU
        /// </summary>
        internal static string IdSalarieDADSU
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.IdSalarieDADSUProperty.Name;
            }
        }
        /// <summary>
        /// Chemin de la propriété DateChangement de l'entité SalarieChangementSituationDADSU
        /// </summary>
        public static string DateChangement
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.DateChangementProperty.Name;
            }
        }
        #endregion

        #region Pour les critères

        /// <summary>
        /// Génère le script valeur egale a idSalarieDADSU sur la propriété idSalarieDADSU
        /// </summary>
        /// <returns>Script AQL de comparaison</returns>
        public static string ScriptEgalIdSalarieDADSU(System.Guid idSalarieDADSU)
        {
            return ScriptEgalGuid(IdSalarieDADSU, idSalarieDADSU);
        }

        /// <summary>
        /// Génère le script doit être supérieure ou égale date sur la propriété date changement
        /// </summary>
        /// <returns>Script AQL de comparaison</returns>
        internal static string ScriptSuperieurEgalDateChangement(UbiDate date)
        {
            return ScriptSuperieurEgalDate(DateChangement, date);
        }

        /// <summary>
        /// Génère le script doit être inférieure ou égale date sur la propriété date changement
        /// </summary>
        /// <returns>Script AQL de comparaison</returns>
        internal static string ScriptInferieurEgalDateChangement(UbiDate date)
        {
            return ScriptInferieurEgalDate(DateChangement, date);
        }


    /// <summary>
    /// A change is a single date, so the period is a plain inclusive range on DateChangement:
    /// dateDebut &lt;= DateChangement &lt;= dateFin. Both bounds are required.
    /// </summary>
    internal static string ScriptPeriodeDate(UbiDate dateDebut, UbiDate dateFin)
        {
            return ScriptConcatene(ScriptInferieurEgalDateChangement(dateFin), Et, ScriptSuperieurEgalDateChangement(dateDebut));
        }

        /// <summary>
        /// Situation changes of one employee that fall within the given period.
        /// </summary>
        public static string ScriptEgalIdSalarieDADSUEtPeriodeDate(System.Guid idSalarieDADSU, UbiDate dateDebut, UbiDate dateFin)
        {
            return ScriptConcatene(ScriptEgalIdSalarieDADSU(idSalarieDADSU), Et, ScriptPeriodeDate(dateDebut, dateFin));
        }
        #endregion

    }
}
