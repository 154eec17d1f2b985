using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Main
{
    /// <summary>
    /// Constantes de AlteTra.Model.DeclarationDADSU.SalarieAbsenceDADSU
    /// </summary>
    public sealed class CstSalarieAbsenceDADSU : CstDeclarationDADSU
    {
        #region Zone des propriétés

        /// <summary>
        /// Retourne le modèle de l'entité SalarieAbsenceDADSU
        /// </summary>
        private static AlteTra.Model.DeclarationDADSU.SalarieAbsenceDADSUModel _entiteModel
        {
            // The package model is null when it could not be obtained, so every path below becomes
            // null.
            get
            {
                if (PaquetModel == null)
                {
                    return null;
                }
                return PaquetModel.SalarieAbsenceDADSUModel;
            }
        }
        /// <summary>
        /// Retourne le nom de l'instance du modèle de l'entité SalarieAbsenceDADSU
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
        /// Retourne le nom de l'id de l'entité SalarieAbsenceDADSU
        /// </summary>
        public static string InstanceId
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                // Returns the name of the identifier property, not an identifier value.
                return _entiteModel.InstanceIdProperty.Name;
            }
        }
        /// <summary>
        /// Chemin de la propriété IdSalarieDADSU de l'entité SalarieAbsenceDADSU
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
        /// Chemin de la propriété DateDebut de l'entité SalarieAbsenceDADSU
        /// </summary>
        internal static string DateDebut
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.DateDebutProperty.Name;
            }
        }
        /// <summary>
        /// Chemin de la propriété DateFin de l'entité SalarieAbsenceDADSU
        /// </summary>
        internal static string DateFin
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.DateFinProperty.Name;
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
        /// Génère le script doit être supérieure ou égale date sur la propriété date début
        /// </summary>
        /// <returns>Script AQL de comparaison</returns>
        internal static string ScriptSuperieurEgalDateDebut(UbiDate date)
        {
            return ScriptSuperieurEgalDate(DateDebut, date);
        }

        /// <summary>
        /// Génère le script doit être inférieure ou égale date sur la propriété date début
        /// </summary>
        /// <returns>Script AQL de comparaison</returns>
        internal static string ScriptInferieurEgalDateDebut(UbiDate date)
        {
            return ScriptInferieurEgalDate(DateDebut, date);
        }

        /// <summary>
        /// Génère le script doit être supérieure ou égale date sur la propriété date fin
        /// </summary>
        /// <returns>Script AQL de comparaison</returns>
        internal static string ScriptSuperieurEgalDateFin(UbiDate date)
        {
            return ScriptSuperieurEgalDate(DateFin, date);
        }

        /// <summary>
        /// Génère le script doit être inférieure ou égale date sur la propriété date fin
        /// </summary>
        /// <returns>Script AQL de comparaison</returns>
        internal static string ScriptInferieurEgalDateFin(UbiDate date)
        {
            return ScriptInferieurEgalDate(DateFin, date);
        }


        /// <summary>
        /// Overlap test, not containment: an absence is kept when it starts on or before dateFin
        /// and ends on or after dateDebut. For example, the period 10/03 to 20/03 keeps an absence
        /// from 01/03 to 15/03. Both bounds are required.
        /// </summary>
        internal static string ScriptPeriodeDate(UbiDate dateDebut, UbiDate dateFin)
        {
            return ScriptConcatene(ScriptInferieurEgalDateDebut(dateFin), Et, ScriptSuperieurEgalDateFin(dateDebut));
        }

        /// <summary>
        /// Absences of one employee that overlap the given period.
        /// </summary>
        public static string ScriptEgalIdSalarieDADSUEtPeriodeDate(System.Guid idSalarieDADSU, UbiDate dateDebut, UbiDate dateFin)
        {
            return ScriptConcatene(ScriptEgalIdSalarieDADSU(idSalarieDADSU), Et, ScriptPeriodeDate(dateDebut, dateFin));
        }
        #endregion
    }
}
