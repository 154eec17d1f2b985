/*
 * Transfers the links between data calculations and cumuls, whose only copied non-key field is
 * Sens and whose secondary key is the pair of calculation id and cumul id. The links are gathered
 * from every calculation of a manager and matched in the target by instance id or by that pair. On
 * export, their two foreign-key ids are written as the codes of the linked objects.
 * Transfert.Execute runs this step only for payroll, after TransfertCalculDADSU,
 * TransfertCalculDSN and TransfertAssociationCalculDonneeRubrique.
 */
using System.Collections.Generic;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Declarations;

// Création d'1 alias pour regrouper les constantes et les méthodes
using AlteTra.Model.PlanPaie;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    internal sealed class TransfertAssociationCalculDonneeCumul : TransfertObjet<IAssociationCalculDonneeCumul>
    {
        #region Constructeurs

        internal TransfertAssociationCalculDonneeCumul(TransfertContext transfertContext)
            : base(transfertContext)
        {
        }

        #endregion


        protected override PaieTransactableModel Model
        {
            get
            {
                return PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeCumulModel;
            }
        }

        protected override string LibelleClasse
        {
            get { return "Association CalculDonnee - Cumul"; }
        }
        
        protected override TypeActionTransfert ActionTransfert
        {
            get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
        }

        protected override TypeActionDoublon ActionDoublon
        {
            get { return TypeActionDoublon.Delete; }
        }

        /// <summary>
        /// Builds the label from both codes: calculation code C1 and cumul code K2 give "C1 - K2".
        /// </summary>
        protected override string LibelleObjet(IAssociationCalculDonneeCumul objet)
        {
            return objet.CalculDonnee.Code + " - " + objet.Cumul.Code;
        }

        protected override void Copie(IAssociationCalculDonneeCumul source, IAssociationCalculDonneeCumul destination)
        {
            destination.Sens = source.Sens;
        }

        protected override void CopieSK(IAssociationCalculDonneeCumul source, IAssociationCalculDonneeCumul destination)
        {
            destination.IdCalculDonnee = source.IdCalculDonnee;
            destination.IdCumul = source.IdCumul;
        }

        /// <summary>
        /// Maps the two id properties to readable codes. When propertyName equals the name of
        /// IdCumulProperty, the result is source.Cumul.Code rather than the id; any other property
        /// name goes to the base conversion.
        /// </summary>
        protected override string ConvertFK(IAssociationCalculDonneeCumul source, string propertyName)
        {
            if (PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeCumulModel.IdCalculDonneeProperty.Name == propertyName)
                return source.CalculDonnee.Code;
            if (PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeCumulModel.IdCumulProperty.Name == propertyName)
                return source.Cumul.Code;
            // Ni en source, ni en m‚moire => bien envoyer quelque chose !!
            return base.ConvertFK(source, propertyName);
        }
 
        protected override IAssociationCalculDonneeCumul RechercheById(IAssociationCalculDonneeCumul source)
        {
            return Context.TargetMainManager.DeclarationsManager.GetAssociationCalculDonneeCumulByPK(source.InstanceId);
        }

        /// <summary>
        /// Matches on the ids held by the source object, so a match needs the target to hold the
        /// same calculation id and cumul id.
        /// </summary>
        protected override IAssociationCalculDonneeCumul RechercheBySK(IAssociationCalculDonneeCumul source)
        {
            return Context.TargetMainManager.DeclarationsManager.GetAssociationCalculDonneeCumulBySK(source.IdCalculDonnee, source.IdCumul);
        }

        /// <summary>
        /// Left empty: the key is a pair of ids, so no code is rewritten for a duplicate.
        /// </summary>
        protected override void RenameSK(IAssociationCalculDonneeCumul doublon, bool sage)
        {
        }

        protected override IAssociationCalculDonneeCumul Cree(IAssociationCalculDonneeCumul source)
        {
            return New((PaieObject)source);
        }

        /// <summary>
        /// Flattens the AssociationsCalculDonneeCumul of each calculation into one list, in
        /// calculation order. With no calculations the list is empty, and AddRange keeps any
        /// repeats.
        /// </summary>
        protected override IEnumerable<IAssociationCalculDonneeCumul> GetListeObjets(IPaieMainManager mainManager)
        {
            List<IAssociationCalculDonneeCumul> associations = new List<IAssociationCalculDonneeCumul>();
            foreach (ICalculDonnee calcul in mainManager.DeclarationsManager.GetAllCalculDonnees())
            {
                associations.AddRange(calcul.AssociationsCalculDonneeCumul);
            }

            return associations;
        }
    }
}
