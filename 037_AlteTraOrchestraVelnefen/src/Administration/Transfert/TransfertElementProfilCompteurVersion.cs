/*
 * Transfers the dated versions of profile-counter elements. Each version holds counter values that
 * run from a start plan update and date to an end update and date. Versions are collected by
 * walking every profile from TransfertDonnees.GetListeProfils, then each counter element of that
 * profile, then its Versions. In the destination a version is identified by its element id, start
 * update id and start date. The end update, end date and values are plain fields that are
 * overwritten on update. Both insert and update are allowed, and a clashing duplicate is deleted.
 */
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    internal sealed class TransfertElementProfilCompteurVersion : TransfertObjet<IElementProfilCompteurVersion>
    {
        #region Constructeur
        internal TransfertElementProfilCompteurVersion(TransfertContext transfertContext) : base(transfertContext)
        {
        }
        #endregion

        #region Overrides of TransfertBase<IElementProfilCompteurVersion>
        protected override PaieTransactableModel Model => PaieModel.Instance.PlanPaieModel.ElementProfilCompteurVersionModel;

        protected override string LibelleClasse => "ElementProfilCompteur - Plan paie";

        protected override TypeActionTransfert ActionTransfert => TypeActionTransfert.Insert | TypeActionTransfert.Update;

        protected override TypeActionDoublon ActionDoublon => TypeActionDoublon.Delete;

        /// <summary>
        /// Joins the profile code, the counter code and the start update's Libelle with " - " so a
        /// message can name the version.
        /// </summary>
        protected override string LibelleObjet(IElementProfilCompteurVersion objet)
        {
            return $"{objet.ElementProfilCompteur.CodeProfil} - {objet.ElementProfilCompteur.CodeCompteur} - {objet.MiseAJourPlanPaieDebut.Libelle}";
        }

        /// <summary>
        /// Copies only the closing side of the interval (end update and DateFin) and the values.
        /// The opening side is part of the key and is set by CopieSK.
        /// </summary>
        protected override void Copie(IElementProfilCompteurVersion source, IElementProfilCompteurVersion destination)
        {
            destination.IdMiseAJourPlanPaieFin = source.IdMiseAJourPlanPaieFin;
            destination.DateFin = source.DateFin;
            destination.ValeurAcquise = source.ValeurAcquise;
            destination.ValeurAcquiseSupplementaire = source.ValeurAcquiseSupplementaire;
            destination.ValeurPrise = source.ValeurPrise;
            destination.ValeurPriseSupplementaire = source.ValeurPriseSupplementaire;
            destination.DureeDePrise = source.DureeDePrise;
            destination.DelaiDePrise = source.DelaiDePrise;
            destination.MoisInitialisation = source.MoisInitialisation;
        }

        /// <summary>
        /// The element id is copied unchanged, without the common-profile rebinding that
        /// TransfertElementProfilCompteur applies to its own key.
        /// </summary>
        protected override void CopieSK(IElementProfilCompteurVersion source, IElementProfilCompteurVersion destination)
        {
            destination.IdElementProfilCompteur = source.IdElementProfilCompteur;
            destination.IdMiseAJourPlanPaieDebut = source.IdMiseAJourPlanPaieDebut;
            destination.DateDebut = source.DateDebut;
        }

        /// <summary>
        /// An element reference is rendered as "CodeProfil/CodeCompteur", using a slash rather than
        /// the " - " of LibelleObjet. The start and end updates are rendered by their Libelle.
        /// </summary>
        protected override string ConvertFK(IElementProfilCompteurVersion source, string propertyName)
        {
            if (PaieModel.Instance.PlanPaieModel.ElementProfilCompteurVersionModel.IdElementProfilCompteurProperty.Name == propertyName)
            {
                return source.ElementProfilCompteur.CodeProfil + "/" + source.ElementProfilCompteur.CodeCompteur;
            }
            if (PaieModel.Instance.PlanPaieModel.ElementProfilCompteurVersionModel.IdMiseAJourPlanPaieDebutProperty.Name == propertyName)
            {
                return source.MiseAJourPlanPaieDebut.Libelle;
            }
            if (PaieModel.Instance.PlanPaieModel.ElementProfilCompteurVersionModel.IdMiseAJourPlanPaieFinProperty.Name == propertyName)
            {
                return source.MiseAJourPlanPaieFin.Libelle;
            }
            return base.ConvertFK(source, propertyName);
        }

        protected override IElementProfilCompteurVersion RechercheById(IElementProfilCompteurVersion source)
        {
            return Context.TargetMainManager.PlanPaieManager.GetElementProfilCompteurVersionByPK(source.InstanceId);
        }

        /// <summary>
        /// Matches on the same three values that CopieSK writes, so a version found here has the
        /// key an insert would have produced.
        /// </summary>
        protected override IElementProfilCompteurVersion RechercheBySK(IElementProfilCompteurVersion source)
        {
            return Context.TargetMainManager.PlanPaieManager.GetElementProfilCompteurVersionBySK(source.IdElementProfilCompteur, source.IdMiseAJourPlanPaieDebut, source.DateDebut);
        }

        /// <summary>
        /// Empty because duplicates of this type are deleted, not renamed.
        /// </summary>
        protected override void RenameSK(IElementProfilCompteurVersion doublon, bool sage)
        {
        }

        protected override IElementProfilCompteurVersion Cree(IElementProfilCompteurVersion source)
        {
            var elementProfilCompteurVersion = New((PaieObject)source);
            return elementProfilCompteurVersion;
        }

        /// <summary>
        /// Walks three levels: profiles, then their counter elements, then each element's versions.
        /// Any empty level simply contributes nothing to the list.
        /// </summary>
        protected override IEnumerable<IElementProfilCompteurVersion> GetListeObjets(IPaieMainManager mainManager)
        {
            var list = new List<IElementProfilCompteurVersion>();
            foreach (var profil in TransfertDonnees.GetListeProfils(mainManager))
            {
                foreach (var elementProfilCompteur in profil.ElementsProfilCompteur)
                {
                    list.AddRange(elementProfilCompteur.Versions);
                }
            }
            return list;
        }
        #endregion
    }
}
