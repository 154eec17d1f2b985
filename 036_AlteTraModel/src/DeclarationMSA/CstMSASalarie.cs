using System;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationMSA
{
    /// <summary>
    /// Constantes MSASalarie
    /// </summary>
    public sealed class CstMSASalarie : CstDeclarationMSA
    {
        #region Constantes Métier

        /// <summary>
        /// EntiteModel
        /// </summary>
        private static MSASalarieModel EntiteModel
        {
            // Returns null when the package is unavailable.
            get { return PaquetModel == null ? null : PaquetModel.MSASalarieModel; }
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
        /// Propriété IdMSAEtablissement
        /// </summary>
        private static string IdentifiantEtablissement
        {
            // Despite its name, this returns IdMSAEtablissement, a Guid column.
            get { return EntiteModel == null ? null : EntiteModel.IdMSAEtablissementProperty.Name; }
        }

        /// <summary>
        /// Propriété IdSalarie
        /// </summary>
        public static string IdSalarie
        {
            get { return EntiteModel == null ? null : EntiteModel.IdSalarieProperty.Name; }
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
        /// ScriptEgaux pour IdSalarie
        /// </summary>
        /// <returns></returns>
        public static string ScriptEgalIdSalarie(Guid id)
        {
            return ScriptEgalGuid(IdSalarie, id);
        }

        /// <summary>
        /// ScriptEgaux pour InstanceId
        /// </summary>
        /// <returns></returns>
        public static string ScriptEgalInstanceId(Guid id)
        {
            return ScriptEgalGuid(InstanceId, id);
        }

        /// <summary>
        /// ScriptEgaux pour IdMsa
        /// </summary>
        /// <returns></returns>
        public static string ScriptEgalIdMsa(Guid id)
        {
            return ScriptEgalGuid(IdMSA, id);
        }

        /// <summary>
        /// ScriptEgal pour l'etablissement
        /// </summary>
        /// <param name="idEtablissement"></param>
        /// <returns></returns>
        public static string ScriptEgalIdentifiantEtablissement(string idEtablissement)
        {
            // Passes the IdMSAEtablissement column to a string comparison, so the caller supplies
            // the value as text.
            return ScriptEgalString(IdentifiantEtablissement, idEtablissement);
        }

        #endregion
    }
}
