/*
 * Transfers conventional statuses, inserting or updating them with the code as secondary key and
 * renaming duplicates. Copie moves the label and status type, CopieSK the code. On creation, the
 * new status gets a fresh profile built from the source's profile, replacing whatever profile the
 * new object already had.
 */
using System;
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    /// <summary>
    /// Traiter pour transférer les objets StatutConventionnel
    /// </summary>
    internal sealed class TransfertStatutConventionnel : TransfertObjet<IStatutConventionnel>
    {
        #region Constructeur

        internal TransfertStatutConventionnel(TransfertContext transfertContext) : base(transfertContext)
        {
        }

        #endregion

        #region Propriétés

        /// <inheritdoc />
        protected override PaieTransactableModel Model => PaieModel.Instance.InfosGlobalesModel.StatutConventionnelModel;

        /// <inheritdoc />
        protected override string LibelleClasse => "Statut conventionnel";

        /// <inheritdoc />
        protected override TypeActionTransfert ActionTransfert => TypeActionTransfert.Insert | TypeActionTransfert.Update;

        /// <inheritdoc />
        protected override TypeActionDoublon ActionDoublon => TypeActionDoublon.Rename;

        #endregion

        #region Valeurs

        /// <inheritdoc />
        protected override String LibelleObjet(IStatutConventionnel objet)
        {
            // The code serves as the display label, the same value RechercheBySK matches on.
            return objet.Code;
        }
        #endregion

        #region Copies

        /// <inheritdoc />
        protected override void Copie(IStatutConventionnel source, IStatutConventionnel destination)
        {
            destination.Libelle = source.Libelle;
            destination.TypeStatutConventionnel = source.TypeStatutConventionnel;
        }

        /// <inheritdoc />
        protected override void CopieSK(IStatutConventionnel source, IStatutConventionnel destination)
        {
            destination.Code = source.Code;
        }
        #endregion

        #region Recherches

        /// <inheritdoc />
        protected override IStatutConventionnel RechercheById(IStatutConventionnel source)
        {
            // Lookup by primary key uses the source's instance id directly in the target.
            return Context.TargetMainManager.InfosGlobalesManager.GetStatutConventionnelByPK(source.InstanceId);
        }

        /// <inheritdoc />
        protected override IStatutConventionnel RechercheBySK(IStatutConventionnel source)
        {
            return Context.TargetMainManager.InfosGlobalesManager.GetStatutConventionnelBySK(source.Code);
        }
        #endregion

        #region Renommages

        /// <inheritdoc />
        protected override void RenameSK(IStatutConventionnel doublon, bool sage)
        {
            // The duplicate's code is prefixed in place, with the sage flag passed through
            // unchanged.
            doublon.Code = TransfertDonnees.AddPrefixeDoublon(doublon.Code, sage);
        }
        #endregion

        #region Créations
        /// <inheritdoc />
        protected override IStatutConventionnel Cree(IStatutConventionnel source)
        {
            // New builds the status from the source; its profile is handled separately below.
            var statut = New(source);
            // If the object from New already has a profile, that profile is deleted so only the
            // copy made below stays linked.
            if (statut.StatutConventionnelProfil != null)
            {
                statut.StatutConventionnelProfil.Delete();
            }
            // The source profile is cast to PaieObject, copied through NewPaieObject and cast
            // back; the first cast fails if the source profile is not a PaieObject.
            statut.StatutConventionnelProfil = (IStatutConventionnelProfil)NewPaieObject((PaieObject)source.StatutConventionnelProfil);
            return statut;
        }
        #endregion

        #region Sélections

        /// <inheritdoc />
        protected override IEnumerable<IStatutConventionnel> GetListeObjets(IPaieMainManager mainManager)
        {
            return mainManager.InfosGlobalesManager.GetAllStatutConventionnels();
        }

        #endregion
    }
}
