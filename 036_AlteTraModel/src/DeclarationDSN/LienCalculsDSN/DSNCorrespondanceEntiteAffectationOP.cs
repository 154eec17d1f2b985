using System;
using System.Collections.Generic;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    /// <summary>
    /// Classe de correspondance entre une entité d'affectation et plusieurs organismes de protection sociale concernés
    /// </summary>
    [Serializable]
    public class DSNCorrespondanceEntiteAffectationOP
    {
        /// <summary>
        /// Numero du bloc adhérant
        /// </summary>
        public string NumeroBloc { get; set; }

        /// <summary>
        /// Type de l'organisme de protection sociale adhérant
        /// </summary>
        public TypeOrganismeEnum TypeOrganisme { get; set; }

        /// <summary>
        /// Entité d'affectation
        /// </summary>
        public string EntiteAffectation { get; set; }

        /// <summary>
        /// Natures des organismes de protection sociale rattachés à ce bloc
        /// </summary>
        public List<string> Enumeres { get; set; }

        /// <summary>
        /// Constructeur de la classe <see cref="DSNCorrespondanceEntiteAffectationOP"/>.
        /// </summary>
        /// <param name="numeroBloc">Numéro de bloc adhérant</param>
        /// <param name="typeOrganisme">Type de l'organisme adhérant</param>
        /// <param name="entiteAffectation">Identifiant de l'entité d'affectation</param>
        /// <param name="enumeres">Identifiant des organismes de protection sociale rattachés au bloc</param>
        public DSNCorrespondanceEntiteAffectationOP(string numeroBloc, string typeOrganisme, string entiteAffectation, List<string> enumeres)
        {
            NumeroBloc = numeroBloc;
            EntiteAffectation = entiteAffectation;
            // The label is turned into the enum through the helper, so the text must match a label
            // known to TypeOrganismeEnum.
            TypeOrganisme = (TypeOrganismeEnum)PaieUbiquisHelper.GetEnumFromLabel(typeof(TypeOrganismeEnum), typeOrganisme);
            // The list is stored by reference, not copied; changes made by the caller show up in
            // this correspondence.
            Enumeres = enumeres;
        }
    }

    /// <summary>
    /// Classe utilitaire contenant les correspondances entre organismes de protection sociale concernés et entités d'affectation de la DSN
    /// </summary>
    public static class DSNCorrespondancesEntiteAffectationOP
    {
        /// <summary>
        /// Manager metier
        /// </summary>
        private static IPaieMainManager _mainManager;

        /// <summary>
        /// Liste des correspondances entre organimes et entités d'affectation
        /// </summary>
        private static List<DSNCorrespondanceEntiteAffectationOP> _correspondances;

        /// <summary>
        /// Correspondances entre organimes et entités d'affectation pour les panels
        /// </summary>
        private static List<DSNCorrespondanceEntiteAffectationOP> _correspondancesEntites
        {
            get
            {
                // Loaded once on first read and kept for the life of the process; _mainManager
                // must be set before this getter runs or it throws.
                if (_correspondances == null) { _correspondances = _mainManager.DeclarationDSNManager.GetCorrespondancesEntiteAffectationOP(); }
                return _correspondances;
            }
        }

        /// <summary>
        /// Retourne les correspondances entre un organimes et des entités d'affectation DSN
        /// </summary>
        /// <param name="mainManager">Manager metier</param>
        /// <returns>Les correspondances entre un organisme et des entités d'affectation DSN</returns>
        public static List<DSNCorrespondanceEntiteAffectationOP> GetCorrespondancesEntiteAffectation(IPaieMainManager mainManager)
        {
            List<DSNCorrespondanceEntiteAffectationOP> retour = null;

            // The manager is kept only for the lazy load in the getter and is released afterwards,
            // so no static reference to it stays alive.
            _mainManager = mainManager;
            // The getter may load the list here; after the first load the manager passed in is no
            // longer used.
            if (_correspondancesEntites != null)
            {
                retour = _correspondancesEntites;
            }

            _mainManager = null;

            return retour;
        }

        /// <summary>
        /// Retourne une entité d'affectation DSN par organimes de protection sociale
        /// </summary>
        /// <param name="bloc">Numero du bloc</param>
        /// <param name="correspondances">Des correspondances entre organimes et entités d'affectation DSN</param>
        /// <param name="organisme">L'organisme de protection sociale</param>
        /// <param name="nature">La nature de l'organisme de protection sociale</param>
        /// <returns>Une entité d'affectation DSN</returns>
        public static DSNCorrespondanceEntiteAffectationOP GetCorrespondancesEntiteAffectationParOrganismeNature(string bloc, List<DSNCorrespondanceEntiteAffectationOP> correspondances, TypeOrganismeEnum organisme, string nature)
        {
            if (correspondances != null)
            {
                // Find returns the first entry whose bloc, kind and nature all match, or null.
                // Enumeres must not be null on any entry that reaches the Contains check, or it
                // throws.
                return correspondances.Find(correspondance => correspondance.NumeroBloc == bloc && correspondance.TypeOrganisme == organisme && correspondance.Enumeres.Contains(nature));
            }
            else
            {
                // A null list gives null, the same result as no match, so callers cannot tell the
                // two apart.
                return null;
            }
        }
    }
}
