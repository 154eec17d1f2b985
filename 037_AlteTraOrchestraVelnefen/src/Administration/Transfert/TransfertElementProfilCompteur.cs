/*
 * Transfers, between payroll bases, the counter settings held per profile: acquired and taken
 * values, duration, delay and initial month. It does this as one TransfertObjet specialisation.
 * Source objects come from every profile returned by TransfertDonnees.GetListeProfils, so elements
 * under the common, model, collective-agreement, conventional-status and region profiles are all
 * included. The secondary key is the pair of profile id and counter id, and elements of the common
 * profile are keyed on the destination base's own common profile. Rows may be inserted or updated,
 * and a clashing duplicate is deleted rather than renamed.
 */
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    internal sealed class TransfertElementProfilCompteur : TransfertObjet<IElementProfilCompteur>
    {
        #region Constructeur
        internal TransfertElementProfilCompteur(TransfertContext transfertContext) : base(transfertContext)
        {
        }
        #endregion

        #region Overrides of TransfertObjet<IElementProfilCompteur>
        protected override PaieTransactableModel Model => PaieModel.Instance.PlanPaieModel.ElementProfilCompteurModel;

        protected override string LibelleClasse => "Elément Profil - Compteur";

        /// <summary>
        /// Both flags are combined, so an element already found in the destination is updated
        /// instead of skipped.
        /// </summary>
        protected override TypeActionTransfert ActionTransfert => TypeActionTransfert.Insert | TypeActionTransfert.Update;

        protected override TypeActionDoublon ActionDoublon => TypeActionDoublon.Delete;

        protected override string LibelleObjet(IElementProfilCompteur objet)
        {
            return $"{objet.Profil.Label} - {objet.Compteur.Code}";
        }

        /// <summary>
        /// Copies the value fields only, because the profile and counter ids form the key and are
        /// written by CopieSK.
        /// </summary>
        protected override void Copie(IElementProfilCompteur source, IElementProfilCompteur destination)
        {
            destination.TypeProfil = source.TypeProfil;
            destination.ValeurAcquise = source.ValeurAcquise;
            destination.ValeurAcquiseSupplementaire = source.ValeurAcquiseSupplementaire;
            destination.ValeurPrise = source.ValeurPrise;
            destination.ValeurPriseSupplementaire = source.ValeurPriseSupplementaire;
            destination.DureeDePrise = source.DureeDePrise;
            destination.DelaiDePrise = source.DelaiDePrise;
            destination.MoisInitialisation = source.MoisInitialisation;
        }

        /// <summary>
        /// An element of the common profile is rebound to the destination's common profile id,
        /// while any other profile id is copied unchanged. This keeps the key written here equal to
        /// the key RechercheBySK looks up.
        /// </summary>
        protected override void CopieSK(IElementProfilCompteur source, IElementProfilCompteur destination)
        {
            if (source.Profil.TypeProfil == TypeProfilEnum.Commun)
            {
                destination.IdProfil = Context.TargetMainManager.PlanPaieManager.ProfilCommun.InstanceId;
            }
            else
            {
                destination.IdProfil = source.IdProfil;
            }
            destination.IdCompteur = source.IdCompteur;
        }

        /// <summary>
        /// A profile reference is rendered by its Label and a counter reference by its Code, the
        /// same two pieces LibelleObjet joins with " - ".
        /// </summary>
        protected override string ConvertFK(IElementProfilCompteur source, string propertyName)
        {
            if (PaieModel.Instance.PlanPaieModel.ElementProfilCompteurModel.IdProfilProperty.Name == propertyName)
            {
                return source.Profil.Label;
            }
            if (PaieModel.Instance.PlanPaieModel.ElementProfilCompteurModel.IdCompteurProperty.Name == propertyName)
            {
                return source.Compteur.Code;
            }
            return base.ConvertFK(source, propertyName);
        }

        protected override IElementProfilCompteur RechercheById(IElementProfilCompteur source)
        {
            return Context.TargetMainManager.PlanPaieManager.GetElementProfilCompteurByPK(source.InstanceId);
        }

        protected override IElementProfilCompteur RechercheBySK(IElementProfilCompteur source)
        {
            // The search maps the common profile to the target base's common profile id, as CopieSK does.
            if (source.Profil.TypeProfil == TypeProfilEnum.Commun)
            {
                return Context.TargetMainManager.PlanPaieManager.GetElementProfilCompteurBySK(Context.TargetMainManager.PlanPaieManager.ProfilCommun.InstanceId, source.IdCompteur);
            }
            return Context.TargetMainManager.PlanPaieManager.GetElementProfilCompteurBySK(source.IdProfil, source.IdCompteur);
        }

        /// <summary>
        /// Left empty because this type declares Delete as its duplicate action, so it never needs
        /// to rename a duplicate.
        /// </summary>
        protected override void RenameSK(IElementProfilCompteur doublon, bool sage)
        {
        }

        protected override IElementProfilCompteur Cree(IElementProfilCompteur source)
        {
            var elementProfilCompteur = New((PaieObject)source);
            return elementProfilCompteur;
        }

        /// <summary>
        /// Flattens the elements of each profile into one list. A profile with no elements adds
        /// nothing, and an empty profile list gives an empty result.
        /// </summary>
        protected override IEnumerable<IElementProfilCompteur> GetListeObjets(IPaieMainManager mainManager)
        {
            var list = new List<IElementProfilCompteur>();
            foreach (var profil in TransfertDonnees.GetListeProfils(mainManager))
            {
                list.AddRange(profil.ElementsProfilCompteur);
            }
            return list;
        }
        #endregion
    }
}
