using System;
using Valdera.Kernel.Core;
using AlteTra.Model.DeclarationDUCS;
using Valdera.Kernel.DateTime;


namespace AlteTra.Model.Main
{
    /// <summary>
    /// Constantes de AlteTra.Model.DeclarationDUCS.DUCS
    /// </summary>
    public sealed class CstDUCS : CstDeclarationDUCS
    {
        /// <summary>
        /// Retourne le modèle de l'entité DUCS
        /// </summary>
        private static DUCSModel _entiteModel
        {
            get
            {
                if (PaquetModel == null)
                {
                    return null;
                }
                return PaquetModel.DUCSModel;
            }
        }

        /// <summary>
        /// Retourne le chemin de la propriété IdOrganisme de l'entité DUCS
        /// </summary>
        private static string _idOrganisme
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                // Kept private because these paths are only used by the combined filter below.
                return _entiteModel.IdOrganismeProperty.Name;
            }
        }

        /// <summary>
        /// Retourne le chemin de la propriété IdGroupeOrganisme de l'entité DUCS
        /// </summary>
        private static string _idGroupeOrganisme
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.IdGroupeOrganismeProperty.Name;
            }
        }

        /// <summary>
        /// Retourne le chemin de la propriété IdEtablissement de l'entité DUCS
        /// </summary>
        private static string _idEtablissement
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.IdEtablissementProperty.Name;
            }
        }

        /// <summary>
        /// Retourne le chemin de la propriété DatePaiement de l'entité DUCS
        /// </summary>
        public static string DatePaiement
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.DatePaiementProperty.Name;
            }
        }

        /// <summary>
        /// Génère le script egale a groupe organisme, organisme et etablissement
        /// </summary>
        /// <returns>Script AQL de comparaison</returns>
        public static string ScriptEgalOrganismeEtablissement(Guid idGroupeOrganisme, Guid idOrganisme, Guid idEtablissement)
        {
            // All three identifiers must match: group of organisations, organisation and
            // establishment, each joined with Et.
            return ScriptConcatene(ScriptEgalGuid(_idGroupeOrganisme, idGroupeOrganisme), Et, ScriptEgalGuid(_idOrganisme, idOrganisme), Et, ScriptEgalGuid(_idEtablissement, idEtablissement));
        }
    }
}
