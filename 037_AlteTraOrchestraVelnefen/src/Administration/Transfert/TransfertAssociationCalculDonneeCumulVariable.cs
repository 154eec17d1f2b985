/*
 * Transfers the links between data calculations and cumul variables in the same way as the other
 * calculation links. Each link carries Sens as its only copied field, is keyed by its calculation
 * id and cumul variable id, and is exported with those ids replaced by codes. Links are collected
 * from the calculations and looked up in the target by instance id or by the id pair; they are
 * created from the source object, and duplicates are handled with Delete. Transfert.Execute runs
 * this step only for payroll, right after the cumul links and before the links between
 * calculations.
 */
using System.Collections.Generic;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Declarations;

// Cr‚ation d'1 alias pour regrouper les constantes et les m‚thodes
using AlteTra.Model.PlanPaie;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    internal sealed class TransfertAssociationCalculDonneeCumulVariable : TransfertObjet<IAssociationCalculDonneeCumulVariable>
    {
        #region Constructeurs

        internal TransfertAssociationCalculDonneeCumulVariable(TransfertContext transfertContext)
            : base(transfertContext)
        {
        }

        #endregion


        protected override PaieTransactableModel Model
        {
            get
            {
                return PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeCumulVariableModel;
            }
        }

        protected override string LibelleClasse
        {
            get { return "Association CalculDonnee - CumulVariable"; }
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
        /// The label pairs the two codes, so calculation C1 with cumul variable V3 reads "C1 - V3".
        /// </summary>
        protected override string LibelleObjet(IAssociationCalculDonneeCumulVariable objet)
        {
            return objet.CalculDonnee.Code + " - " + objet.CumulVariable.Code;
        }

        protected override void Copie(IAssociationCalculDonneeCumulVariable source, IAssociationCalculDonneeCumulVariable destination)
        {
            destination.Sens = source.Sens;
        }

        protected override void CopieSK(IAssociationCalculDonneeCumulVariable source, IAssociationCalculDonneeCumulVariable destination)
        {
            destination.IdCalculDonnee = source.IdCalculDonnee;
            destination.IdCumulVariable = source.IdCumulVariable;
        }

        /// <summary>
        /// Replaces the calculation id or the cumul variable id with the linked object's Code,
        /// matching the property name taken from the model; any other name falls back to the base.
        /// </summary>
        protected override string ConvertFK(IAssociationCalculDonneeCumulVariable source, string propertyName)
        {
            if (PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeCumulVariableModel.IdCalculDonneeProperty.Name == propertyName)
                return source.CalculDonnee.Code;
            if (PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeCumulVariableModel.IdCumulVariableProperty.Name == propertyName)
                return source.CumulVariable.Code;
            // Ni en source, ni en m‚moire => bien envoyer quelque chose !!
            return base.ConvertFK(source, propertyName);
        }
 
        protected override IAssociationCalculDonneeCumulVariable RechercheById(IAssociationCalculDonneeCumulVariable source)
        {
            return Context.TargetMainManager.DeclarationsManager.GetAssociationCalculDonneeCumulVariableByPK(source.InstanceId);
        }

        /// <summary>
        /// The key lookup uses both ids as they stand in the source; Sens is not part of the key.
        /// </summary>
        protected override IAssociationCalculDonneeCumulVariable RechercheBySK(IAssociationCalculDonneeCumulVariable source)
        {
            return Context.TargetMainManager.DeclarationsManager.GetAssociationCalculDonneeCumulVariableBySK(source.IdCalculDonnee, source.IdCumulVariable);
        }

        protected override void RenameSK(IAssociationCalculDonneeCumulVariable doublon, bool sage)
        {
        }

        /// <summary>
        /// The cast requires the source link to be a PaieObject, or else an InvalidCastException is
        /// thrown.
        /// </summary>
        protected override IAssociationCalculDonneeCumulVariable Cree(IAssociationCalculDonneeCumulVariable source)
        {
            return New((PaieObject)source);
        }

        /// <summary>
        /// Collects the links calculation by calculation from GetAllCalculDonnees; a manager with
        /// no calculations yields an empty list.
        /// </summary>
        protected override IEnumerable<IAssociationCalculDonneeCumulVariable> GetListeObjets(IPaieMainManager mainManager)
        {
            List<IAssociationCalculDonneeCumulVariable> associations = new List<IAssociationCalculDonneeCumulVariable>();
            foreach (ICalculDonnee calcul in mainManager.DeclarationsManager.GetAllCalculDonnees())
            {
                associations.AddRange(calcul.AssociationsCalculDonneeCumulVariable);
            }

            return associations;
        }
    }
}
