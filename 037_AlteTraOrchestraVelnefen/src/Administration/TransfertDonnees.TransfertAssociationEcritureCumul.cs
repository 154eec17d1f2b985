/*
 * Copies the links between accounting entries (écritures) and cumuls from a source payroll dossier
 * into the destination, as one TransfertObjet<T> subclass nested in TransfertDonnees. Its source
 * objects are gathered by walking each écriture and collecting its AssociationsEcritureCumul.
 * Destination matches are looked up either by instance id or by the (IdEcriture, IdCumul) pair.
 * Only Ajout is copied as data, and foreign keys are rendered as the écriture Numero and the cumul
 * Code. The class declares Insert as its transfer action and Delete as its duplicate action.
 */
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Orchestra.Velnefen.Administration
{
    internal static partial class TransfertDonnees
    {

        // Transfert d'association écriture cumul
        private class TransfertAssociationEcritureCumul : TransfertObjet<IAssociationEcritureCumul>
        {
            /// <summary>
            /// Metadata model for this type; ConvertFK compares incoming property names against its
            /// IdEcritureProperty and IdCumulProperty names.
            /// </summary>
            protected override PaieTransactableModel Model
            {
                get
                {
                    return PaieModel.Instance.ComptabiliteModel.AssociationEcritureCumulModel;
                }
            }

            protected override string LibelleClasse
            {
                get
                {
                    return "AssociationEcritureCumul";
                }
            }

            /// <summary>
            /// The label is the cumul code alone, so links from different écritures to the same
            /// cumul produce the same label.
            /// </summary>
            protected override string LibelleObjet(IAssociationEcritureCumul objet)
            {
                return objet.CodeCumul;
            }

            protected override void Copie(IAssociationEcritureCumul source, IAssociationEcritureCumul destination)
            {
                destination.Ajout = source.Ajout;
            }

            /// <summary>
            /// The secondary key is the pair of ids. RechercheBySK queries the destination with
            /// this same pair, so both ids must be set on the copy for a later lookup to match it.
            /// </summary>
            protected override void CopieSK(IAssociationEcritureCumul source, IAssociationEcritureCumul destination)
            {
                destination.IdEcriture = source.IdEcriture;
                destination.IdCumul = source.IdCumul;
            }

            /// <summary>
            /// Turns a foreign-key id into a readable business value. For IdEcriture it returns the
            /// écriture number as text (Numero 42 gives "42"), and for IdCumul the cumul Code. Any
            /// other property name falls through to the base implementation.
            /// </summary>
            protected override string ConvertFK(IAssociationEcritureCumul source, string propertyName)
            {
                if (PaieModel.Instance.ComptabiliteModel.AssociationEcritureCumulModel.IdEcritureProperty.Name == propertyName)
                {
                    return source.Ecriture.Numero.ToString();
                }
                if (PaieModel.Instance.ComptabiliteModel.AssociationEcritureCumulModel.IdCumulProperty.Name == propertyName)
                {
                    return source.Cumul.Code;
                }
                return base.ConvertFK(source, propertyName);
            }

            protected override IAssociationEcritureCumul RechercheById(IAssociationEcritureCumul source)
            {
                return DestinationMainManager.ComptabiliteManager.GetAssociationEcritureCumulByPK(source.InstanceId);
            }

            protected override IAssociationEcritureCumul RechercheBySK(IAssociationEcritureCumul source)
            {
                return DestinationMainManager.ComptabiliteManager.GetAssociationEcritureCumulBySK(source.IdEcriture, source.IdCumul);
            }

            /// <summary>
            /// Leaves the duplicate unchanged; this type declares Delete, not Rename, as its
            /// duplicate action.
            /// </summary>
            protected override void RenameSK(IAssociationEcritureCumul doublon, bool sage)
            {
            }

            protected override IAssociationEcritureCumul Cree(IAssociationEcritureCumul source)
            {
                IAssociationEcritureCumul association = New(source);
                return association;
            }

            protected override TypeActionTransfert ActionTransfert
            {
                get
                {
                    return TypeActionTransfert.Insert;
                }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                get
                {
                    return TypeActionDoublon.Delete;
                }
            }

            /// <summary>
            /// Builds the whole list eagerly by appending each écriture's associations in the order
            /// GetAllEcritures returns them. If there are no écritures, or none has associations,
            /// the result is an empty list.
            /// </summary>
            protected override IEnumerable<IAssociationEcritureCumul> GetListeObjets(IPaieMainManager mainManager)
            {
                List<IAssociationEcritureCumul> liste = new List<IAssociationEcritureCumul>();
                foreach (IEcriture ecriture in mainManager.ComptabiliteManager.GetAllEcritures())
                {
                    liste.AddRange(ecriture.AssociationsEcritureCumul);
                }
                return liste;
            }

        }


    }
}
