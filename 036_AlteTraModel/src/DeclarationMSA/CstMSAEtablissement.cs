/*
 * Exposes the names of the MSA establishment entity, its table and some of its columns as static
 * values read from the MSAEtablissementModel of the declaration package. Each getter returns null
 * when no model is available, which covers the case where the inherited PaquetModel catches an
 * exception and returns null. ScriptEgalIdEtablissement turns the establishment column name into
 * an equality filter through the inherited ScriptEgalGuid.
 */
using System;
using AlteTra.Model.Main;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationMSA
{
    /// <summary>
    /// Constantes MSAEtablissement
    /// </summary>
    public sealed class CstMSAEtablissement : CstDeclarationMSA
    {
        #region Constantes Métier

        /// <summary>
        /// EntiteModel
        /// </summary>
        private static MSAEtablissementModel EntiteModel
        {
            // Hides the inherited EntiteModel, which yields the MSA model, so every getter in this
            // class reads the establishment model instead.
            get { return PaquetModel == null ? null : PaquetModel.MSAEtablissementModel; }
        }

        /// <summary>
        /// Retourne le nom de l'Entite 
        /// </summary>
        public static string InstanceName
        {
            get
            {
                return EntiteModel == null ? null : EntiteModel.Name;
            }

        }

        /// <summary>
        /// TableName
        /// </summary>
        public static string TableName
        {
            get { return EntiteModel == null ? null : EntiteModel.TableName; }
        }

        /// <summary>
        /// Propriété IdEtablissement
        /// </summary>
        private static string IdEtablissement
        {
            // Returns the column name, not a value: the filter scripts compare this name against
            // the Guid they are given.
            get { return EntiteModel == null ? null : EntiteModel.IdEtablissementProperty.Name; }
        }

        /// <summary>
        /// Propriété IdMSA
        /// </summary>
        public static string IdMSA
        {
            get { return EntiteModel == null ? null : EntiteModel.IdMSAProperty.Name; }
        }

        /// <summary>
        /// Propriété Code
        /// </summary>
        public static string Code
        {
            get { return EntiteModel == null ? null : EntiteModel.CodeProperty.Name; }
        }

        /// <summary>
        /// ScriptEgaux pour IdEtablissement
        /// </summary>
        /// <returns></returns>
        public static string ScriptEgalIdEtablissement(Guid id)
        {
            return ScriptEgalGuid(IdEtablissement, id);
        }


        #endregion
    }
}
