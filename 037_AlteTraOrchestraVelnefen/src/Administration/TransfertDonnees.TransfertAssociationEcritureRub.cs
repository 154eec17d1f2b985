/*
 * Copies the links between accounting écritures and payroll rubriques (with their amount) from a
 * source dossier into the destination, as one TransfertObjet<T> subclass nested in
 * TransfertDonnees. Its source objects are gathered by walking each écriture and collecting its
 * AssociationsEcritureRub. Destination matches are looked up either by instance id or by the
 * (IdEcriture, IdRubrique) pair. Ajout and MontantRubrique are copied as data, and foreign keys
 * are rendered as the écriture Numero and the rubrique Code. The class declares Insert as its
 * transfer action and Delete as its duplicate action.
 */
using System.Collections.Generic;
using Valdera.Kernel.Meta;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.Main;

namespace AlteTra.Orchestra.Velnefen.Administration
{
    internal static partial class TransfertDonnees
    {

        // Transfert d'association écriture rubrique
        private class TransfertAssociationEcritureRub : TransfertObjet<IAssociationEcritureRub>
        {
            /// <summary>
            /// Metadata model for this type; ConvertFK matches property names against its
            /// IdEcritureProperty and IdRubriqueProperty.
            /// </summary>
            protected override PaieTransactableModel Model
            {
                get
                {
                    return PaieModel.Instance.ComptabiliteModel.AssociationEcritureRubModel;
                }
            }

            protected override string LibelleClasse
            {
                get
                {
                    return "AssociationEcritureRub";
                }
            }

            /// <summary>
            /// The label is the rubrique code alone, so links from different écritures to the same
            /// rubrique produce the same label.
            /// </summary>
            protected override string LibelleObjet(IAssociationEcritureRub objet)
            {
                return objet.CodeRubrique;
            }

            /// <summary>
            /// Copies only the data fields, Ajout and MontantRubrique; the two ids forming the key
            /// are set separately by CopieSK.
            /// </summary>
            protected override void Copie(IAssociationEcritureRub source, IAssociationEcritureRub destination)
            {
                destination.Ajout = source.Ajout;
                destination.MontantRubrique = source.MontantRubrique;
            }

            /// <summary>
            /// The secondary key is the (IdEcriture, IdRubrique) pair, which is the same pair
            /// RechercheBySK passes to GetAssociationEcritureRubBySK.
            /// </summary>
            protected override void CopieSK(IAssociationEcritureRub source, IAssociationEcritureRub destination)
            {
                destination.IdEcriture = source.IdEcriture;
                destination.IdRubrique = source.IdRubrique;
            }

            /// <summary>
            /// Replaces an id with a business value. IdEcriture becomes the écriture number as text
            /// (Numero 7 gives "7"), and IdRubrique becomes the rubrique Code. Any other property
            /// name is handled by the base implementation.
            /// </summary>
            protected override string ConvertFK(IAssociationEcritureRub source, string propertyName)
            {
                if (PaieModel.Instance.ComptabiliteModel.AssociationEcritureRubModel.IdEcritureProperty.Name == propertyName)
                {
                    return source.Ecriture.Numero.ToString();
                }
                if (PaieModel.Instance.ComptabiliteModel.AssociationEcritureRubModel.IdRubriqueProperty.Name == propertyName)
                {
                    return source.Rubrique.Code;
                }
                return base.ConvertFK(source, propertyName);
            }

            protected override IAssociationEcritureRub RechercheById(IAssociationEcritureRub source)
            {
                return DestinationMainManager.ComptabiliteManager.GetAssociationEcritureRubByPK(source.InstanceId);
            }

            protected override IAssociationEcritureRub RechercheBySK(IAssociationEcritureRub source)
            {
                return DestinationMainManager.ComptabiliteManager.GetAssociationEcritureRubBySK(source.IdEcriture, source.IdRubrique);
            }

            /// <summary>
            /// Leaves the duplicate unchanged, because this type's duplicate action is Delete
            /// rather than Rename.
            /// </summary>
            protected override void RenameSK(IAssociationEcritureRub doublon, bool sage)
            {
            }

            protected override IAssociationEcritureRub Cree(IAssociationEcritureRub source)
            {
                IAssociationEcritureRub association = New(source);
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
            /// Flattens the per-écriture association collections into one eagerly built list,
            /// keeping the order of GetAllEcritures. The list is empty when there are no écritures
            /// or none of them has associations.
            /// </summary>
            protected override IEnumerable<IAssociationEcritureRub> GetListeObjets(IPaieMainManager mainManager)
            {
                List<IAssociationEcritureRub> liste = new List<IAssociationEcritureRub>();
                foreach (IEcriture ecriture in mainManager.ComptabiliteManager.GetAllEcritures())
                {
                    liste.AddRange(ecriture.AssociationsEcritureRub);
                }
                return liste;
            }

        }


    }
}
