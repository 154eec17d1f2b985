using System;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationMSA
{
    /// <summary>
    /// Constantes LigneMSAEtablissement
    /// </summary>
    public sealed class CstLigneMSAEtablissement : CstDeclarationMSA
    {
        #region Constantes Métier


        /// <summary>
        /// EntiteModel
        /// </summary>
        private static LigneMSAEtablissementModel EntiteModel
        {
            // Returns null when the package cannot be reached, so every name below is null as
            // well.
            get { return PaquetModel == null ? null : PaquetModel.LigneMSAEtablissementModel; }
        }

        /// <summary>
        /// Retourne le nom de l'Entite LigneMSAEtablissement pour les recherches par Field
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
        /// Propriété IdMSA
        /// </summary>
        private static string IdMsa
        {
            get { return EntiteModel == null ? null : EntiteModel.IdMSAProperty.Name; }
        }

        /// <summary>
        /// Propriété IdentifiantEtablissement
        /// </summary>
        private static string IdentifiantEtablissement
        {
            get { return EntiteModel == null ? null : EntiteModel.IdentifiantEtablissementProperty.Name; }
        }

        /// <summary>
        /// ScriptEgaux pour Id
        /// </summary>
        /// <returns></returns>
        public static string ScriptEgalIdMsa(Guid id)
        {
            // Script comparing the IdMSA column with the given Guid.
            return ScriptEgalGuid(IdMsa, id);
        }

        /// <summary>
        /// ScriptEgaux pour IdentifiantEtablissement
        /// </summary>
        /// <returns></returns>
        public static string ScriptEgalIdentifiantEtablissement(string idEtablissement)
        {
            // Identifiant here is a string, so this is a text comparison, not a Guid match.
            return ScriptEgalString(IdentifiantEtablissement, idEtablissement);
        }

        /// <summary>
        /// ScriptEgal pour IdMsa et IdentifiantEtablissement
        /// </summary>
        /// <param name="id"></param>
        /// <param name="idEtablissement"></param>
        /// <returns></returns>
        public static string ScriptEgalIdMsaEtIdentifiantEtablissement(Guid id, string idEtablissement)
        {
            // Both conditions are joined with Et, so a line must match both the declaration and
            // the establishment.
            return ScriptConcatene(ScriptEgalIdMsa(id), Et, ScriptEgalIdentifiantEtablissement(idEtablissement));
        }

        #endregion
    }
}
