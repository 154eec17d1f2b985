/*
 * Copies the dated versions of profile/variable elements of the plan paie by overriding the
 * TransfertObjet hooks for IElementProfilVariableVersion. Versions are collected by walking each
 * profile from TransfertDonnees and then each of its ElementProfilVariable. A version is
 * identified by its parent element, start update and start date: CopieSK writes these and
 * RechercheBySK searches by them. Copie carries only the end update, end date and Valeur.
 * Duplicates are set to Delete.
 */
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    internal sealed class TransfertElementProfilVariableVersion : TransfertObjet<IElementProfilVariableVersion>
    {
        internal TransfertElementProfilVariableVersion(TransfertContext transfertContext) : base(transfertContext)
        {
        }

        #region Propriétés redéfinies

        protected override PaieTransactableModel Model
        {
            get { return PaieModel.Instance.PlanPaieModel.ElementProfilVariableVersionModel; }
        }

        protected override string LibelleClasse
        {
            get { return "ElementProfilVariable - Plan paie"; }
        }

        protected override TypeActionTransfert ActionTransfert
        {
            // Both insert and update flags are set for this type.
            get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
        }

        protected override TypeActionDoublon ActionDoublon
        {
            // Delete is the duplicate action, which is why RenameSK is empty.
            get { return TypeActionDoublon.Delete; }
        }

        #endregion

        #region Méthodes redéfinies

        protected override string LibelleObjet(IElementProfilVariableVersion objet)
        {
            // Builds CodeProfil, CodeVariable and the start update Libelle, so P1, V2 and "MAJ 2"
            // give "P1 - V2 - MAJ 2".
            return objet.ElementProfilVariable.CodeProfil + " - " + objet.ElementProfilVariable.CodeVariable + " - " + objet.MiseAJourPlanPaieDebut.Libelle;
        }

        protected override void Copie(IElementProfilVariableVersion source, IElementProfilVariableVersion destination)
        {
            // Copies the end update id, end date and Valeur. The start fields that identify the
            // version are left to CopieSK.
            destination.IdMiseAJourPlanPaieFin = source.IdMiseAJourPlanPaieFin;
            destination.DateFin = source.DateFin;
            destination.Valeur = source.Valeur;
        }

        protected override void CopieSK(IElementProfilVariableVersion source, IElementProfilVariableVersion destination)
        {
            // These three values are the same ones RechercheBySK passes to
            // GetElementProfilVariableVersionBySK.
            destination.IdElementProfilVariable = source.IdElementProfilVariable;
            destination.IdMiseAJourPlanPaieDebut = source.IdMiseAJourPlanPaieDebut;
            destination.DateDebut = source.DateDebut;
        }

        protected override string ConvertFK(IElementProfilVariableVersion source, string propertyName)
        {
            // The parent element is shown as CodeProfil/CodeVariable, for example "P1/V2". The
            // start and end updates are shown by their Libelle. Other names go to the base class.
            if (PaieModel.Instance.PlanPaieModel.ElementProfilVariableVersionModel.IdElementProfilVariableProperty.Name == propertyName)
                return source.ElementProfilVariable.CodeProfil + "/" + source.ElementProfilVariable.CodeVariable;
            else if (PaieModel.Instance.PlanPaieModel.ElementProfilVariableVersionModel.IdMiseAJourPlanPaieDebutProperty.Name == propertyName)
                return source.MiseAJourPlanPaieDebut.Libelle;
            else if (PaieModel.Instance.PlanPaieModel.ElementProfilVariableVersionModel.IdMiseAJourPlanPaieFinProperty.Name == propertyName)
                return source.MiseAJourPlanPaieFin.Libelle;
            return base.ConvertFK(source, propertyName);
        }

        protected override IElementProfilVariableVersion RechercheById(IElementProfilVariableVersion source)
        {
            // Looks up the target version that has the same InstanceId as the source.
            return Context.TargetMainManager.PlanPaieManager.GetElementProfilVariableVersionByPK(source.InstanceId);
        }

        protected override IElementProfilVariableVersion RechercheBySK(IElementProfilVariableVersion source)
        {
            // Searches by the parent element id, start update id and start date set in CopieSK.
            return Context.TargetMainManager.PlanPaieManager.GetElementProfilVariableVersionBySK(source.IdElementProfilVariable, source.IdMiseAJourPlanPaieDebut, source.DateDebut);
        }

        protected override void RenameSK(IElementProfilVariableVersion doublon, bool sage)
        {
			//Rien à renommer
        }

        protected override IElementProfilVariableVersion Cree(IElementProfilVariableVersion source)
        {
            // The source is cast to PaieObject to pass it to the inherited New.
            return New((PaieObject)source);
        }

        protected override IEnumerable<IElementProfilVariableVersion> GetListeObjets(IPaieMainManager mainManager)
        {
            List<IElementProfilVariableVersion> liste = new List<IElementProfilVariableVersion>();
            // Versions are reached only through profiles and their ElementsProfilVariable, so only
            // versions of listed profiles are gathered.
            foreach (IProfil profil in TransfertDonnees.GetListeProfils(mainManager))
            {
                foreach (IElementProfilVariable element in profil.ElementsProfilVariable)
                {
                    liste.AddRange(element.Versions);
                }
            }
            return liste;
        }

        #endregion
    }
}
