using System;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationMSA
{
    /// <summary>
    /// Constantes MSALigneSalarieRemuneration31
    /// </summary>
    public sealed class CstMSALigneSalarieRemuneration31 : CstDeclarationMSA
    {
        #region Constantes Métier

        /// <summary>
        /// EntiteModel
        /// </summary>
        private static LigneMSARemunerationSalaires1Model EntiteModel
        {
            // The model behind this class is LigneMSARemunerationSalaires1Model, whatever the
            // class name says.
            get { return PaquetModel == null ? null : PaquetModel.LigneMSARemunerationSalaires1Model; }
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

        #region Privés

        /// <summary>
        /// Propriété IdentifiantEtablissement
        /// </summary>
        private static string IdentifiantEtablissement
        {
            // Establishment identifier as stored on the remuneration line; it is compared as a
            // string below.
            get { return EntiteModel == null ? null : EntiteModel.IdentifiantEtablissementProperty.Name; }
        }

        /// <summary>
        /// Propriété IdSalarie
        /// </summary>
        /// <returns></returns>
        private static string IdSalarie
        {
            // IdSalarie reads IdentifiantSalarieProperty; the same name serves both the Guid and
            // the string comparisons below.
            get { return EntiteModel == null ? null : EntiteModel.IdentifiantSalarieProperty.Name; }
        }

        /// <summary>
        /// Propriété IdMSA
        /// </summary>
        /// <returns></returns>
        public static string IdMSA
        {
            get { return EntiteModel == null ? null : EntiteModel.IdMSAProperty.Name; }
        }
        #endregion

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
            // InstanceId comes from the base constants class, not from this entity's model.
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
        /// ScriptEgal pour le Code de l'etablissement
        /// </summary>
        /// <param name="idEtablissement"></param>
        /// <returns></returns>
        public static string ScriptEgalIdentifiantEtablissement(string idEtablissement)
        {
            return ScriptEgalString(IdentifiantEtablissement, idEtablissement);
        }

        /// <summary>
        /// ScriptEgal pour l'identifiant du salarie
        /// </summary>
        /// <param name="identifiantSalarie"></param>
        /// <returns></returns>
        public static string ScriptEgalIdentifiantSalarie(string identifiantSalarie)
        {
            return ScriptEgalString(IdSalarie, identifiantSalarie);
        }

        /// <summary>
        /// ScriptEgal pour le IdMsa, code etablissement et code salarie
        /// </summary>
        /// <param name="id"></param>
        /// <param name="identifiantEtablissement"></param>
        /// <param name="identifiantSalarie"></param>
        /// <returns></returns>
        public static string ScriptEgalIdMsaEtIdEtablissementIdSalarie(Guid id, string identifiantEtablissement, string identifiantSalarie)
        {
            // All three conditions are joined with Et. An example result is IdMsa = g and Etab =
            // "E1" and Salarie = "S1".
            return ScriptConcatene(ScriptEgalIdMsa(id), Et, ScriptEgalIdentifiantEtablissement(identifiantEtablissement), Et, ScriptEgalIdentifiantSalarie(identifiantSalarie));
        }
        #endregion
    }
}
