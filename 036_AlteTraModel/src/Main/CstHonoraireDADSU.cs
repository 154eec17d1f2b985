using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Main
{
    /// <summary>
    /// Constantes de AlteTra.Model.DeclarationDADSU.HonoraireDADSU
    /// </summary>
    public sealed class CstHonoraireDADSU : CstDeclarationDADSU
    {
        #region Zone des propriétés

        /// <summary>
        /// Retourne le modèle de l'entité HonoraireDADSU
        /// </summary>
        private static AlteTra.Model.DeclarationDADSU.HonoraireDADSUModel _entiteModel
        {
            get
            {
                // The package model is null when it could not be obtained; the table, instance and
                // property names then all become null.
                if (PaquetModel == null)
                {
                    return null;
                }
                return PaquetModel.HonoraireDADSUModel;
            }
        }
        /// <summary>
        /// Retourne le nom de la table de l'entité HonoraireDADSU
        /// </summary>
        public static string TableName
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.TableName;
            }
        }
        /// <summary>
        /// Retourne le nom de l'instance du modèle de l'entité HonoraireDADSU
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
        /// Chemin de la propriété IdEtablissementDADSU de l'entité HonoraireDADSU
        /// </summary>
        internal static string IdEtablissementDADSU
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.IdEtablissementDADSUProperty.Name;
            }
        }
        /// <summary>
        /// Chemin de la propriété IdBeneficiaireDADSU de l'entité HonoraireDADSU
        /// </summary>
        internal static string IdBeneficiaireDADSU
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.IdBeneficiaireDADSUProperty.Name;
            }
        }
        /// <summary>
        /// Chemin de la propriété Date de l'entité HonoraireDADSU
        /// </summary>
        internal static string Date
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.DateProperty.Name;
            }
        }
        #endregion

        #region Pour les critères

        /// <summary>
        /// Génère le script et calcule valeur égale à idEtablissementDADSU sur la propriété IdEtablissement
        /// </summary>
        /// <returns>Script AQL de comparaison</returns>
        public static string ScriptEgalIdEtablissementDADSU(System.Guid idEtablissementDADSU)
        {
            // Matches fees attached to one declared establishment.
            return ScriptEgalGuid(IdEtablissementDADSU, idEtablissementDADSU);
        }

    /// <summary>
    /// Génère le script et calcule valeur égale à idBeficiaireDADSU sur la propriété IdBeficiaire
    /// </summary>
    /// <returns>Script AQL de comparaison</returns>
    public static string ScriptEgalIdBeficiaireDADSU(System.Guid idBeneficiaireDADSU)
        {
            // Matches fees paid to one beneficiary.
            return ScriptEgalGuid(IdBeneficiaireDADSU, idBeneficiaireDADSU);
        }

    /// <summary>
    /// Génère le script et calcule valeur doit être supérieure ou égale date sur la propriété date
    /// </summary>
    /// <returns>Script AQL de comparaison</returns>
    public static string ScriptSuperieurEgalDate(UbiDate date)
        {
            // Calls the base helper with the Date path; the overload with one argument is this
            // class's own, so the two-argument call does not recurse.
            return ScriptSuperieurEgalDate(Date, date);
        }

    /// <summary>
    /// Génère le script et calcule valeur doit être inférieure ou égale date sur la propriété date
    /// </summary>
    /// <returns>Script AQL de comparaison</returns>
    public static string ScriptInferieurEgalDate(UbiDate date)
        {
            return ScriptInferieurEgalDate(Date, date);
        }

        /// <summary>
        /// Génère le script pour sur une période de date
        /// </summary>
        /// <returns>Script AQL sur une période</returns>
        public static string ScriptPeriodeDate(UbiDate dateDebut, UbiDate dateFin)
        {
            // An open start bound leaves only the upper limit: fees dated on or before dateFin.
            if (dateDebut == null && dateFin != null)
            {
                return ScriptInferieurEgalDate(dateFin);
            }
            else if (dateDebut != null && dateFin == null)
            {
                // An open end bound leaves only the lower limit: fees dated on or after dateDebut.
                return ScriptSuperieurEgalDate(dateDebut);
            }
            else
            {
                // Both bounds given gives an inclusive range, e.g. 01/01 to 31/12 keeps fees where
                // 01/01 <= Date <= 31/12. Both null also lands here, so callers below check that
                // case first.
                return ScriptConcatene(ScriptSuperieurEgalDate(dateDebut), Et, ScriptInferieurEgalDate(dateFin));
            }
        }

        /// <summary>
        /// Filters fees of one establishment, restricted to a date range only when at least one
        /// bound is given.
        /// </summary>
        public static string ScriptEgalIdEtablissementDADSUEtPeriodeDate(System.Guid idEtablissementDADSU, UbiDate dateDebut, UbiDate dateFin)
        {
            // With no bounds at all, the period part is dropped so it never reaches the both-null
            // branch of ScriptPeriodeDate.
            if (dateDebut == null && dateFin == null)
            {
                return ScriptEgalIdEtablissementDADSU(idEtablissementDADSU);
            }
            else
            {
                return ScriptConcatene(ScriptEgalIdEtablissementDADSU(idEtablissementDADSU), Et, ScriptPeriodeDate(dateDebut, dateFin));
            }
        }

        /// <summary>
        /// Filters fees of one beneficiary, restricted to a date range only when at least one bound
        /// is given.
        /// </summary>
        public static string ScriptBeneficiaireEtPeriodeDate(System.Guid idBeneficiaireDADSU, UbiDate dateDebut, UbiDate dateFin)
        {
            // With no bounds, only the beneficiary condition is kept, for the same reason as the
            // establishment variant.
            if (dateDebut == null && dateFin == null)
            {
                return ScriptEgalIdBeficiaireDADSU(idBeneficiaireDADSU);
            }
            else
            {
                return ScriptConcatene(ScriptEgalIdBeficiaireDADSU(idBeneficiaireDADSU), Et, ScriptPeriodeDate(dateDebut, dateFin));
            }
        }
        #endregion
    }
}
