using System;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDUCS
{
    /// <summary>
    /// Regroupe toutes les constantes et méthodes d'accès au modèle des objets métiers liées aux éléments de déclaration pour le Paquet.<br/>
    /// A utiliser dans les Scripts afin de suivre l'évolution du modèle.<br/>
    /// (Utiliser la classe associée à chaque vue pour les requêtes liées à une entité.)
    /// </summary>
    public class CstDeclarationDUCS : CstClasse
    {
        /// <summary>
        /// Any exception while reading the model is swallowed and turns into null, so every
        /// accessor below must tolerate a null package model.
        /// </summary>
        protected static DeclarationDUCSManagerModel PaquetModel
        {
            get
            {
                try
                {
                    return PaieModel.Instance.DeclarationDUCSModel;
                }
                catch
                {
                    return null;
                }
            }
        }
    }

    /// <summary>
    /// Regroupe toutes les constantes et méthodes d'accès au modèle des objets métiers liées à l'entité <see cref="DUCSModel"/>.<br/>
    /// A utiliser dans les Scripts afin de suivre l'évolution du modèle.<br/>
    /// (Utiliser la classe associée à chaque vue pour les requêtes liées à une entité.)
    /// </summary>
    public sealed class CstDUCS : CstDeclarationDUCS
    {
        static DUCSModel EntiteModel
        {
            // With ?. each name below is null, not an exception, when the model cannot be loaded.
            get { return PaquetModel?.DUCSModel; }
        }

        static string IdOrganisme
        {
            get { return EntiteModel?.IdOrganismeProperty.Name; }
        }

        static string IdGroupeOrganisme
        {
            get { return EntiteModel?.IdGroupeOrganismeProperty.Name; }
        }

        static string IdEtablissement
        {
            get { return EntiteModel?.IdEtablissementProperty.Name; }
        }

        /// <summary>
        /// Nom de la propriété "DatePaiement".
        /// </summary>
        public static string DatePaiement
        {
            get { return EntiteModel?.DatePaiementProperty.Name; }
        }

        /// <summary>
        /// Builds a filter where group, organisation and establishment must all match; if the model
        /// is missing, the property names passed in are null.
        /// </summary>
        public static string ScriptEgalOrganismeEtablissement(Guid idGroupeOrganisme, Guid idOrganisme, Guid idEtablissement)
        {
            return ScriptConcatene(new string[]{
                ScriptEgalGuid(IdGroupeOrganisme, idGroupeOrganisme), 
                Et,
                ScriptEgalGuid(IdOrganisme, idOrganisme), 
                Et,
                ScriptEgalGuid(IdEtablissement, idEtablissement)});
        }
    }

    /// <summary>
    /// Regroupe toutes les constantes et méthodes d'accès au modèle des objets métiers liées à l'entité <see cref="SuffixeBulletinRubriqueDUCSModel"/>.<br/>
    /// A utiliser dans les Scripts afin de suivre l'évolution du modèle.<br/>
    /// (Utiliser la classe associée à chaque vue pour les requêtes liées à une entité.)
    /// </summary>
    public sealed class CstSuffixeBulletinRubriqueDUCS : CstDeclarationDUCS
    {
        /// <summary>
        /// Same null-propagating pattern as in CstDUCS, so InstanceName is null when the package
        /// model is unavailable.
        /// </summary>
        static SuffixeBulletinRubriqueDUCSModel EntiteModel
        {
            get { return PaquetModel?.SuffixeBulletinRubriqueDUCSModel; }
        }
        public static string InstanceName
        {
            get { return EntiteModel?.Name; }
        }
    }
}
