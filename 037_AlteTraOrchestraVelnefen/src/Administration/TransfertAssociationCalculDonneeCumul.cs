/*
 * Moves declaration associations between a source and a destination payroll base through the
 * generic TransfertObjet<T> base: calculated data linked to cumuls, to sub-calculated data and to
 * variable cumuls. Each class gathers its objects by walking the DADSU calculations of a given
 * main manager. It finds the matching destination object by instance id or by its pair of key ids,
 * and builds new ones from the source. Each class also copies its attributes and key ids. When a
 * key id property is converted, the linked object's Code replaces the raw id. All three allow
 * inserts and updates and delete duplicates.
 */
#region Imports

using System.Collections.Generic;

using AlteTra.Velnefen.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Meta;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Declarations;
using AlteTra.Orchestra.Model.Administration;

#endregion

namespace AlteTra.Orchestra.Velnefen.Administration
{
	internal static partial class TransfertDonnees
	{
		#region Transfert des associations calcul donnée - cumul

		private partial class TransfertAssociationCalculDonneeCumul : TransfertObjet<IAssociationCalculDonneeCumul>
		{
		    /// <summary>
		    /// The property name is compared with the model's IdCalculDonnee and IdCumul property
		    /// names. For example, a name equal to IdCumulProperty.Name returns source.Cumul.Code
		    /// rather than the stored id.
		    /// </summary>
		    protected override string ConvertFK(IAssociationCalculDonneeCumul source, string propertyName)
            {
                if (PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeCumulModel.IdCalculDonneeProperty.Name == propertyName)
                {
                    //On prefferera avoir les codes plutôt que les proxy
                    return source.CalculDonnee.Code;
                }
                
                if (PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeCumulModel.IdCumulProperty.Name == propertyName)
                {
                    //On prefferera avoir les codes plutôt que les proxy
                    return source.Cumul.Code;
                }
				
				// Any property other than the two key ids keeps the base conversion.
				return base.ConvertFK(source, propertyName);
			}
			#region ICopyTransfertObjet Membres

            /// <summary>
            /// This matches only when the destination already holds an association with the same
            /// InstanceId as the source.
            /// </summary>
            protected override IAssociationCalculDonneeCumul RechercheById(IAssociationCalculDonneeCumul source)
            {
                return DestinationMainManager.DeclarationsManager.GetAssociationCalculDonneeCumulByPK(source.InstanceId);
            }

            /// <summary>
            /// The secondary key is the pair (IdCalculDonnee, IdCumul), so one association per
            /// calculated data and cumul pair is looked up.
            /// </summary>
            protected override IAssociationCalculDonneeCumul RechercheBySK(IAssociationCalculDonneeCumul source)
            {
                return DestinationMainManager.DeclarationsManager.GetAssociationCalculDonneeCumulBySK(source.IdCalculDonnee,
                             source.IdCumul);
            }

		    /// <summary>
		    /// Left empty, so a duplicate found by secondary key keeps its key values and the sage
		    /// flag has no effect here.
		    /// </summary>
		    protected override void RenameSK(IAssociationCalculDonneeCumul doublon, bool sage)
		    {
		    }

		    /// <summary>
		    /// New&lt;T&gt;(source) only builds the destination instance; attribute and key values
		    /// are filled by the copy methods.
		    /// </summary>
		    protected override IAssociationCalculDonneeCumul Cree(IAssociationCalculDonneeCumul source)
			{
				IAssociationCalculDonneeCumul association = New<IAssociationCalculDonneeCumul>(source);
				return association;
			}

			protected override TypeActionTransfert ActionTransfert
			{
                // The flags are combined with a bitwise OR, so both inserting missing associations
                // and updating existing ones are enabled.
                get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
			}

			protected override TypeActionDoublon ActionDoublon
			{
				get { return TypeActionDoublon.Delete; }
			}

            /// <summary>
            /// The result is the concatenation of each calculation's AssociationsCalculDonneeCumul,
            /// in the order GetAllCalculDADSUs returns them. It is empty when there is no
            /// calculation, and an association not held by any calculation is not listed.
            /// </summary>
            protected override IEnumerable<IAssociationCalculDonneeCumul> GetListeObjets(IPaieMainManager mainManager)
            {
                List<IAssociationCalculDonneeCumul> associations = new List<IAssociationCalculDonneeCumul>();
                foreach (ICalculDADSU calcul in mainManager.DeclarationDADSUManager.GetAllCalculDADSUs())
                {
                    associations.AddRange(calcul.AssociationsCalculDonneeCumul);
                }
                return associations;
            }

			#endregion
		}
		#endregion
        #region Transfert des associations calcul donnée - soucus calcul donnée

        /// <summary>
        /// Same scheme as the cumul transfer, for links between a calculated data and a
        /// sub-calculated data, which carry a Nature and a Sens.
        /// </summary>
        private class TransfertAssociationCalculDonneeSousCalculDonnee : TransfertObjet<IAssociationCalculDonneeSousCalculDonnee>
        {

            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeSousCalculDonneeModel; }
            }

            protected override string LibelleClasse
            {
                get { return "Association CalculDonnee - SousCalculDonnee"; }
            }

            /// <summary>
            /// The label joins both codes, so calculated data "A" with sub-calculated data "B"
            /// gives "A - B".
            /// </summary>
            protected override string LibelleObjet(IAssociationCalculDonneeSousCalculDonnee objet)
            {
                return objet.CalculDonnee.Code + " - " + objet.SousCalculDonnee.Code;
            }

            /// <summary>
            /// Only Nature and Sens are copied here; the two key ids are set by CopieSK.
            /// </summary>
            protected override void Copie(IAssociationCalculDonneeSousCalculDonnee source, IAssociationCalculDonneeSousCalculDonnee destination)
            {
                destination.Nature = source.Nature;
                destination.Sens = source.Sens;
            }

            /// <summary>
            /// These two ids form the secondary key that RechercheBySK queries, so they must match
            /// the source for later lookups to find this object.
            /// </summary>
            protected override void CopieSK(IAssociationCalculDonneeSousCalculDonnee source, IAssociationCalculDonneeSousCalculDonnee destination)
            {
                destination.IdCalculDonnee = source.IdCalculDonnee;
                destination.IdSousCalculDonnee = source.IdSousCalculDonnee;
            }

            /// <summary>
            /// The IdCalculDonnee name is checked before the IdSousCalculDonnee name, and each
            /// match returns the Code of the linked object instead of its id.
            /// </summary>
            protected override string ConvertFK(IAssociationCalculDonneeSousCalculDonnee source, string propertyName)
            {
                if (PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeSousCalculDonneeModel.IdCalculDonneeProperty.Name == propertyName)
                {
                    //On prefferera avoir les codes plutôt que les proxy
                    return source.CalculDonnee.Code;
                }

                if (PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeSousCalculDonneeModel.IdSousCalculDonneeProperty.Name == propertyName)
                {
                    //On prefferera avoir les codes plutôt que les proxy
                    return source.SousCalculDonnee.Code;
                }

                // Other property names fall back to the base conversion.
                return base.ConvertFK(source, propertyName);
            }
            #region ICopyTransfertObjet Membres

            protected override IAssociationCalculDonneeSousCalculDonnee RechercheById(IAssociationCalculDonneeSousCalculDonnee source)
            {
                return DestinationMainManager.DeclarationsManager.GetAssociationCalculDonneeSousCalculDonneeByPK(source.InstanceId);
            }

            protected override IAssociationCalculDonneeSousCalculDonnee RechercheBySK(IAssociationCalculDonneeSousCalculDonnee source)
            {
                // The lookup key is the pair (IdCalculDonnee, IdSousCalculDonnee).
                return DestinationMainManager.DeclarationsManager.GetAssociationCalculDonneeSousCalculDonneeBySK(source.IdCalculDonnee,
                             source.IdSousCalculDonnee);
            }

            /// <summary>
            /// Empty, so duplicates are never renamed by this class.
            /// </summary>
            protected override void RenameSK(IAssociationCalculDonneeSousCalculDonnee doublon, bool sage)
            {
            }

            protected override IAssociationCalculDonneeSousCalculDonnee Cree(IAssociationCalculDonneeSousCalculDonnee source)
            {
                IAssociationCalculDonneeSousCalculDonnee association = New<IAssociationCalculDonneeSousCalculDonnee>(source);
                return association;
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
            /// The list is built from each calculation's AssociationsCalculDonneeSousCalculDonnee,
            /// calculation by calculation. It is empty when there are no calculations.
            /// </summary>
            protected override IEnumerable<IAssociationCalculDonneeSousCalculDonnee> GetListeObjets(IPaieMainManager mainManager)
            {
                List<IAssociationCalculDonneeSousCalculDonnee> associations = new List<IAssociationCalculDonneeSousCalculDonnee>();
                foreach (ICalculDADSU calcul in mainManager.DeclarationDADSUManager.GetAllCalculDADSUs())
                {
                    associations.AddRange(calcul.AssociationsCalculDonneeSousCalculDonnee);
                }
                return associations;
            }
            #endregion
        }
        #endregion
        #region Transfert des associations calcul donnée - cumul variable

        /// <summary>
        /// Same scheme for links between a calculated data and a variable cumul. The only copied
        /// attribute is Sens.
        /// </summary>
        private class TransfertAssociationCalculDonneeCumulVariable : TransfertObjet<IAssociationCalculDonneeCumulVariable>
        {
            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeCumulVariableModel; }
            }

            protected override string LibelleClasse
            {
                get { return "Association CalculDonnee - CumulVariable"; }
            }

            protected override string LibelleObjet(IAssociationCalculDonneeCumulVariable objet)
            {
                // For example, codes "A" and "V" give the label "A - V".
                return objet.CalculDonnee.Code + " - " + objet.CumulVariable.Code;
            }

            protected override void Copie(IAssociationCalculDonneeCumulVariable source, IAssociationCalculDonneeCumulVariable destination)
            {
                // Sens is the only non-key attribute copied; IdCalculDonnee and IdCumulVariable
                // are handled by CopieSK.
                destination.Sens = source.Sens;
            }

            protected override void CopieSK(IAssociationCalculDonneeCumulVariable source, IAssociationCalculDonneeCumulVariable destination)
            {
                destination.IdCalculDonnee = source.IdCalculDonnee;
                // The pair (IdCalculDonnee, IdCumulVariable) is the secondary key that
                // RechercheBySK queries.
                destination.IdCumulVariable = source.IdCumulVariable;
            }

            protected override string ConvertFK(IAssociationCalculDonneeCumulVariable source, string propertyName)
            {
                // A match on the IdCalculDonnee property name returns the calculated data's Code.
                if (PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeCumulVariableModel.IdCalculDonneeProperty.Name == propertyName)
                {
                    //On prefferera avoir les codes plutôt que les proxy
                    return source.CalculDonnee.Code;
                }

                // A match on the IdCumulVariable property name returns the variable cumul's Code;
                // any other name reaches the base conversion.
                if (PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeCumulVariableModel.IdCumulVariableProperty.Name == propertyName)
                {
                    //On prefferera avoir les codes plutôt que les proxy
                    return source.CumulVariable.Code;
                }
  
                return base.ConvertFK(source, propertyName);
            }
            #region ICopyTransfertObjet Membres

            protected override IAssociationCalculDonneeCumulVariable RechercheById(IAssociationCalculDonneeCumulVariable source)
            {
                // The destination is searched by the source's InstanceId.
                return DestinationMainManager.DeclarationsManager.GetAssociationCalculDonneeCumulVariableByPK(source.InstanceId);
            }

            protected override IAssociationCalculDonneeCumulVariable RechercheBySK(IAssociationCalculDonneeCumulVariable source)
            {
                // This finds the association for the same calculated data and variable cumul pair
                // in the destination.
                return DestinationMainManager.DeclarationsManager.GetAssociationCalculDonneeCumulVariableBySK(source.IdCalculDonnee,
                             source.IdCumulVariable);
            }

            /// <summary>
            /// Empty: a duplicate keeps its key values.
            /// </summary>
            protected override void RenameSK(IAssociationCalculDonneeCumulVariable doublon, bool sage)
            {
            }

            protected override IAssociationCalculDonneeCumulVariable Cree(IAssociationCalculDonneeCumulVariable source)
            {
                // The new object comes from New<T>(source); its values are set afterwards by Copie
                // and CopieSK.
                IAssociationCalculDonneeCumulVariable association = New<IAssociationCalculDonneeCumulVariable>(source);
                return association;
            }

            protected override TypeActionTransfert ActionTransfert
            {
                // Both insert and update are enabled through the OR of the two flags.
                get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                // Duplicates of this association are deleted.
                get { return TypeActionDoublon.Delete; }
            }

            /// <summary>
            /// Gathers every calculation's AssociationsCalculDonneeCumulVariable into one list, in
            /// calculation order. An association not held by any calculation is not listed.
            /// </summary>
            protected override IEnumerable<IAssociationCalculDonneeCumulVariable> GetListeObjets(IPaieMainManager mainManager)
            {
                List<IAssociationCalculDonneeCumulVariable> associations = new List<IAssociationCalculDonneeCumulVariable>();
                foreach (ICalculDADSU calcul in mainManager.DeclarationDADSUManager.GetAllCalculDADSUs())
                {
                    associations.AddRange(calcul.AssociationsCalculDonneeCumulVariable);
                }
                return associations;
            }
            #endregion
        }
        #endregion
	}
}
