/*
 * Gives a model profile its code, label and display text, and fills a model profile listing entry
 * with the profile and its associated pay items. GetCode is also the override reached through
 * Profil.Helper when a profile-variable link reports its profile code. Each listing line for a pay
 * item is created through the editions model factory.
 */
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie.Editions;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Objet métier... Contient exclusivement les mappages relatifs aux propriétés calculées plus complexes.
    /// </summary>
    public sealed class ProfilModeleHelperObject : ProfilHelperObject
    {
        public ProfilModeleHelperObject(IProfilModele profilModele)
            : base(profilModele)
        {
        }

        #region Surcharges Méthodes
        public override string Label
        {
            get
            {
                // For a code PM1 and a label Cadres, this yields the Profil resource text followed
                // by " : PM1 - Cadres".
                return string.Format("{0} : {1} - {2}", MsgDonnees.Profil, GetCode(), GetLibelle());
            }
        }

        public override string GetCode()
        {
            return ProfilModele.Code;
        }

        public override string GetLibelle()
        {
            return ProfilModele.Libelle;
        }
        #endregion

        // NOTE : applique les infos du profil modele sur un edition list profil modele
        public void InitialiseEdition(IListeProfilsModeles etatProfilModele)
        {
            etatProfilModele.Code = ProfilModele.Code;
            etatProfilModele.ConditionAffectation = ProfilModele.ConditionAffectation;
            etatProfilModele.Libelle = ProfilModele.Libelle;
            IListeProfilsModeles_Rubriques EtatRubrique;
            // Each associated pay item appends one new line to ListeRubriques. Existing lines are
            // not cleared, and a profile with no items adds none.
            foreach (IRubrique rubrique in ProfilModele.RubriquesAssociees)
            {
                EtatRubrique = (IListeProfilsModeles_Rubriques)PaieModel.Instance.PlanPaieEditionsModel.ListeProfilsModeles_RubriquesModel.CreateObject(this);
                EtatRubrique.Code = rubrique.Code;
                EtatRubrique.ConditionAffectation = rubrique.ConditionAffectation;
                EtatRubrique.ConditionApplication = rubrique.ConditionApplication;
                EtatRubrique.Libelle = rubrique.Libelle;
                etatProfilModele.ListeRubriques.Add(EtatRubrique);
            }
        }

        #region Propriétés
        public IProfilModele ProfilModele
        {
            get
            {
                return (IProfilModele)Transactable;
            }
        }
        #endregion
    }
}
