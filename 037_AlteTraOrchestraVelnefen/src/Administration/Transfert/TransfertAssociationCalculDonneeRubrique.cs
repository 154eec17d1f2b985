/*
 * Transfers the links between data calculations and rubriques, copying Desactive, Element, Nature,
 * Sens, Unite and NatureParentPaie. A link is found in the target by instance id, or by
 * calculation id, rubrique id, Nature and Unite taken together. On export, its two ids are written
 * as the codes of the linked calculation and rubrique. Transfert.Execute runs this step only for
 * payroll, after the DADSU and DSN calculations and before the cumul links.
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
    internal sealed class TransfertAssociationCalculDonneeRubrique : TransfertObjet<IAssociationCalculDonneeRubrique>
    {
        #region Constructeurs

        internal TransfertAssociationCalculDonneeRubrique(TransfertContext transfertContext)
            : base(transfertContext)
        {
        }

        #endregion


        protected override PaieTransactableModel Model
        {
            get
            {
                return PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeRubriqueModel;
            }
        }

        protected override string LibelleClasse
        {
            get { return "Association CalculDonnee - Rubrique"; }
        }
        
        protected override TypeActionTransfert ActionTransfert
        {
            get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
        }

        protected override TypeActionDoublon ActionDoublon
        {
            get { return TypeActionDoublon.Delete; }
        }

        protected override string LibelleObjet(IAssociationCalculDonneeRubrique objet)
        {
            return objet.CalculDonnee.Code + " - " + objet.Rubrique.Code;
        }

        /// <summary>
        /// Nature and Unite are copied here rather than in CopieSK, even though RechercheBySK uses
        /// them as part of the key, so the key is split across both copy methods.
        /// </summary>
        protected override void Copie(IAssociationCalculDonneeRubrique source, IAssociationCalculDonneeRubrique destination)
        {
            destination.Desactive = source.Desactive;
            destination.Element = source.Element;
            destination.Nature = source.Nature;
            destination.Sens = source.Sens;
            destination.Unite = source.Unite;
            destination.NatureParentPaie = source.NatureParentPaie;
        }

        protected override void CopieSK(IAssociationCalculDonneeRubrique source, IAssociationCalculDonneeRubrique destination)
        {
            destination.IdCalculDonnee = source.IdCalculDonnee;
            destination.IdRubrique = source.IdRubrique;
        }

        /// <summary>
        /// Returns the calculation's Code for IdCalculDonnee and the rubrique's Code for
        /// IdRubrique; the property names come from the model, and any other name goes to the base.
        /// </summary>
        protected override string ConvertFK(IAssociationCalculDonneeRubrique source, string propertyName)
        {
            if (PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeRubriqueModel.IdCalculDonneeProperty.Name == propertyName)
                return source.CalculDonnee.Code;
            if (PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeRubriqueModel.IdRubriqueProperty.Name == propertyName)
                return source.Rubrique.Code;
            // Ni en source, ni en m‚moire => bien envoyer quelque chose !!
            return base.ConvertFK(source, propertyName);
        }
 
        protected override IAssociationCalculDonneeRubrique RechercheById(IAssociationCalculDonneeRubrique source)
        {
            return Context.TargetMainManager.DeclarationsManager.GetAssociationCalculDonneeRubriqueByPK(source.InstanceId);
        }

        /// <summary>
        /// Two links with the same calculation and rubrique that differ in Nature or Unite are
        /// distinct keys here; the same Nature and Unite give a single match.
        /// </summary>
        protected override IAssociationCalculDonneeRubrique RechercheBySK(IAssociationCalculDonneeRubrique source)
        {
            return Context.TargetMainManager.DeclarationsManager.GetAssociationCalculDonneeRubriqueBySK(source.IdCalculDonnee, source.IdRubrique, source.Nature, source.Unite);
        }

        /// <summary>
        /// Empty, so a duplicate link keeps its ids unchanged.
        /// </summary>
        protected override void RenameSK(IAssociationCalculDonneeRubrique doublon, bool sage)
        {
        }

        protected override IAssociationCalculDonneeRubrique Cree(IAssociationCalculDonneeRubrique source)
        {
            return New((PaieObject)source);
        }

        /// <summary>
        /// Gathers the AssociationsCalculDonneeRubrique of every calculation into one list; with no
        /// calculations the list is empty.
        /// </summary>
        protected override IEnumerable<IAssociationCalculDonneeRubrique> GetListeObjets(IPaieMainManager mainManager)
        {
            List<IAssociationCalculDonneeRubrique> associations = new List<IAssociationCalculDonneeRubrique>();
            foreach (ICalculDonnee calcul in mainManager.DeclarationsManager.GetAllCalculDonnees())
            {
                associations.AddRange(calcul.AssociationsCalculDonneeRubrique);
            }

            return associations;
        }
    }
}
