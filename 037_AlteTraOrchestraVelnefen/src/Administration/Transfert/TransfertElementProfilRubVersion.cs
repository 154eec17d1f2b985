/*
 * Copies the dated versions of profile/rubrique elements of the plan paie into the target by
 * overriding the TransfertObjet hooks for IElementProfilRubVersion. GetListeObjets collects the
 * versions by walking each profile from TransfertDonnees and then each of its ElementProfilRub.
 * RechercheById and RechercheBySK look for a matching version through Context.TargetMainManager.
 * CopieSK writes the identifying fields (parent element, start update, start date), and Copie
 * writes the end data, amounts and rates. Duplicates are set to Delete, so RenameSK does nothing.
 */
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    internal sealed class TransfertElementProfilRubVersion : TransfertObjet<IElementProfilRubVersion>
    {
        internal TransfertElementProfilRubVersion(TransfertContext transfertContext) : base(transfertContext)
        {
        }

        #region Propriétés redéfinies

        protected override PaieTransactableModel Model
        {
            get { return PaieModel.Instance.PlanPaieModel.ElementProfilRubVersionModel; }
        }

        protected override string LibelleClasse
        {
            get { return "ElementProfilRub - Plan paie"; }
        }

        protected override TypeActionTransfert ActionTransfert
        {
            // Both flags are combined, so this type is marked for inserting new versions as well
            // as updating existing ones.
            get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
        }

        protected override TypeActionDoublon ActionDoublon
        {
            // Delete is chosen here rather than Rename, which is why RenameSK below is left empty.
            get { return TypeActionDoublon.Delete; }
        }

        #endregion

        #region Méthodes redéfinies

        protected override string LibelleObjet(IElementProfilRubVersion objet)
        {
            // When the parent element has no Profil, the result is an empty string. Otherwise
            // profile code P1, rubrique R10 and start update "MAJ 2" give "P1 - R10 - MAJ 2".
            if (objet.ElementProfilRub.Profil != null)
                return objet.ElementProfilRub.CodeProfil + " - " + objet.ElementProfilRub.CodeRubrique + " - " + objet.MiseAJourPlanPaieDebut.Libelle;
            return string.Empty;
        }

        protected override void Copie(IElementProfilRubVersion source, IElementProfilRubVersion destination)
        {
            // Copies every non-identifying value, including the end update id and the end date.
            // The start fields that identify the version are written only by CopieSK.
            destination.IdMiseAJourPlanPaieFin = source.IdMiseAJourPlanPaieFin;
            destination.DateFin = source.DateFin;
            destination.Assiette = source.Assiette;
            destination.Base = source.Base;
            destination.DateRegularisation = source.DateRegularisation;
            destination.Libelle = source.Libelle;
            destination.MontantPatronal = source.MontantPatronal;
            destination.MontantSalarial = source.MontantSalarial;
            destination.TauxPatronal = source.TauxPatronal;
            destination.TauxSalarial = source.TauxSalarial;
        }

        protected override void CopieSK(IElementProfilRubVersion source, IElementProfilRubVersion destination)
        {
            // These three fields are exactly the ones RechercheBySK passes to
            // GetElementProfilRubVersionBySK, so a version written here can be found again by
            // them.
            destination.IdElementProfilRub = source.IdElementProfilRub;
            destination.IdMiseAJourPlanPaieDebut = source.IdMiseAJourPlanPaieDebut;
            destination.DateDebut = source.DateDebut;
        }

        protected override string ConvertFK(IElementProfilRubVersion source, string propertyName)
        {
            // Turns a key property name into readable text. The parent element becomes
            // CodeProfil/CodeRubrique, for example "P1/R10", and the start or end update becomes
            // its Libelle. Any other name goes to the base class.
            if (PaieModel.Instance.PlanPaieModel.ElementProfilRubVersionModel.IdElementProfilRubProperty.Name == propertyName)
                return source.ElementProfilRub.CodeProfil + "/" + source.ElementProfilRub.CodeRubrique;
            else if (PaieModel.Instance.PlanPaieModel.ElementProfilRubVersionModel.IdMiseAJourPlanPaieDebutProperty.Name == propertyName)
                return source.MiseAJourPlanPaieDebut.Libelle;
            else if (PaieModel.Instance.PlanPaieModel.ElementProfilRubVersionModel.IdMiseAJourPlanPaieFinProperty.Name == propertyName)
                return source.MiseAJourPlanPaieFin.Libelle;
            return base.ConvertFK(source, propertyName);
        }

        protected override IElementProfilRubVersion RechercheById(IElementProfilRubVersion source)
        {
            // Looks up the target version that has the same InstanceId as the source.
            return Context.TargetMainManager.PlanPaieManager.GetElementProfilRubVersionByPK(source.InstanceId);
        }

        protected override IElementProfilRubVersion RechercheBySK(IElementProfilRubVersion source)
        {
            // Searches by parent element id, start update id and start date, the three values
            // CopieSK sets.
            return Context.TargetMainManager.PlanPaieManager.GetElementProfilRubVersionBySK(source.IdElementProfilRub, source.IdMiseAJourPlanPaieDebut, source.DateDebut);
        }

        protected override void RenameSK(IElementProfilRubVersion doublon, bool sage)
        {
			//Rien à renommer
        }

        protected override IElementProfilRubVersion Cree(IElementProfilRubVersion source)
        {
            // The source is cast to PaieObject to pass it to the inherited New.
            return New((PaieObject)source);
        }

        protected override IEnumerable<IElementProfilRubVersion> GetListeObjets(IPaieMainManager mainManager)
        {
            List<IElementProfilRubVersion> liste = new List<IElementProfilRubVersion>();
            // Versions are reached only through the profiles GetListeProfils returns, so a version
            // whose element sits under any other profile is not listed.
            foreach (IProfil profil in TransfertDonnees.GetListeProfils(mainManager))
            {
                foreach (IElementProfilRub element in profil.ElementsProfilRub)
                {
                    liste.AddRange(element.Versions);
                }
            }
            return liste;
        }

        #endregion
    }
}
