/*
 * Defines how payroll-plan cumuls, variable cumuls, their sub-cumul and rubrique associations, and
 * the per-version rows of those associations are transferred, each as a nested subclass of
 * TransfertObjet<T> inside the static TransfertDonnees. Each subclass supplies hooks to the shared
 * base: the objects listed through a given main manager, lookups in DestinationMainManager by
 * primary key or by natural key (SK), separate copies of key fields and of the other fields,
 * creation through New, and labels. Objects keyed by a Code declare Rename as their duplicate
 * action, with RenameSK prefixing that Code. Association and version rows are keyed by a pair of
 * ids and declare Delete instead. ConvertFK turns id-valued foreign-key properties into the codes
 * or labels of the objects they point at.
 */
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Velnefen.Administration
{
    internal static partial class TransfertDonnees
    {
        #region Profils & modeles

        /// <remarks>Processus présent dans l'orchestrateur permettant le transfert des profils & modèles.</remarks>
        private partial class TransfertProfilModele : TransfertObjet<IProfilModele>
        {
            /// <summary>
            /// Reads the profiles and models through the manager passed in rather than through
            /// DestinationMainManager, so the caller decides which side is listed.
            /// </summary>
            protected override IEnumerable<IProfilModele> GetListeObjets(IPaieMainManager mainManager)
            {
                return mainManager.PlanPaieManager.GetAllProfilsModeles();
            }
        }
        #endregion

        #region Cumuls

        /// <remarks>Processus présent dans l'orchestrateur permettant le transfert des cumuls.</remarks>
        private class TransfertCumul : TransfertObjet<ICumul>
        {
            /// <summary>
            /// Cumul descriptor taken from the PaieModel singleton; the association classes below
            /// read their own descriptors from the same singleton to match foreign-key property
            /// names.
            /// </summary>
            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.PlanPaieModel.CumulModel; }
            }

            /// <summary>
            /// Fixed label for this kind of object, used alongside the per-object label from
            /// LibelleObjet.
            /// </summary>
            protected override string LibelleClasse
            {
                get { return "Cumul"; }
            }

            /// <summary>
            /// A cumul is named by its Code alone, the same value RechercheBySK uses as its natural
            /// key.
            /// </summary>
            protected override string LibelleObjet(ICumul objet)
            {
                return objet.Code;
            }

            /// <summary>
            /// Copies every non-key field of a cumul; Code is left to CopieSK, so calling Copie on
            /// an object found by key never changes the key it carries.
            /// </summary>
            protected override void Copie(ICumul source, ICumul destination)
            {
                destination.Libelle = source.Libelle;
                destination.MoisInitialisation = source.MoisInitialisation;
                destination.ReinitialisationSortieDuSalarie = source.ReinitialisationSortieDuSalarie;
                destination.TypeCumul = source.TypeCumul;
                destination.Sens = source.Sens;
                destination.NatureCumul = source.NatureCumul;
                destination.Description = source.Description;
                destination.RecalculAutorise = source.RecalculAutorise;
                destination.NonStocke = source.NonStocke;
            }

            /// <summary>
            /// The natural key is the single Code value, which RechercheBySK searches by and
            /// RenameSK prefixes on a duplicate.
            /// </summary>
            protected override void CopieSK(ICumul source, ICumul destination)
            {
                destination.Code = source.Code;
            }

            /// <summary>
            /// Primary-key lookup in the destination, using the source's InstanceId unchanged.
            /// </summary>
            protected override ICumul RechercheById(ICumul source)
            {
                return DestinationMainManager.PlanPaieManager.GetCumulByPK(source.InstanceId);
            }
            /// <summary>
            /// Natural-key lookup in the destination, so a cumul with a different id but the same
            /// Code is found as the same object.
            /// </summary>
            protected override ICumul RechercheBySK(ICumul source)
            {
                return DestinationMainManager.PlanPaieManager.GetCumulBySK(source.Code);
            }

            /// <summary>
            /// Pairs with the Rename duplicate action below: the duplicate's Code is replaced by
            /// what _addPrefixeDoublon returns, with the sage flag passed through unchanged.
            /// </summary>
            protected override void RenameSK(ICumul doublon, bool sage)
            {
                doublon.Code = _addPrefixeDoublon(doublon.Code, sage);
            }

            /// <summary>
            /// Creation goes through the base New, which is handed the source object.
            /// </summary>
            protected override ICumul Cree(ICumul source)
            {
                var cree = New(source);
                return cree;
            }
            /// <summary>
            /// Flags combined with a bitwise OR, so both inserting new cumuls and updating existing
            /// ones are allowed.
            /// </summary>
            protected override TypeActionTransfert ActionTransfert
            {
                get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
            }
            /// <summary>
            /// Rename rather than the Delete used by the association classes; RenameSK supplies the
            /// new Code.
            /// </summary>
            protected override TypeActionDoublon ActionDoublon
            {
                get { return TypeActionDoublon.Rename; }
            }

            /// <summary>
            /// Every cumul of the given manager's payroll plan is a candidate for transfer.
            /// </summary>
            protected override IEnumerable<ICumul> GetListeObjets(IPaieMainManager mainManager)
            {
                return mainManager.PlanPaieManager.GetAllCumuls();
            }
        }

        /// <remarks>Processus présent dans l'orchestrateur permettant le transfert des associations cumuls - sous-cumuls.</remarks>
        private class TransfertAssociationCumulSousCumul : TransfertObjet<IAssociationCumulSousCumul>
        {
            /// <summary>
            /// Descriptor of the cumul to sub-cumul association; ConvertFK compares property names
            /// against the IdCumul and IdSousCumul properties of this same model.
            /// </summary>
            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.PlanPaieModel.AssociationCumulSousCumulModel; }
            }

            protected override string LibelleClasse
            {
                get { return "Association Cumul - Sous cumul"; }
            }

            /// <summary>
            /// Joins the codes of both ends, e.g. cumul C1 with sub-cumul S1 gives "C1 - S1".
            /// </summary>
            protected override string LibelleObjet(IAssociationCumulSousCumul objet)
            {
                return objet.Cumul.Code + " - " + objet.SousCumul.Code;
            }

            /// <summary>
            /// Sens is the only non-key field; the two ids forming the key are handled by CopieSK.
            /// </summary>
            protected override void Copie(IAssociationCumulSousCumul source, IAssociationCumulSousCumul destination)
            {
                destination.Sens = source.Sens;
            }

            /// <summary>
            /// The key is the pair (IdCumul, IdSousCumul), copied as raw ids from the source.
            /// </summary>
            protected override void CopieSK(IAssociationCumulSousCumul source, IAssociationCumulSousCumul destination)
            {
                destination.IdCumul = source.IdCumul;
                destination.IdSousCumul = source.IdSousCumul;
            }

            /// <summary>
            /// Matches propertyName against the model's property names: IdCumul yields the cumul's
            /// Code and IdSousCumul the sub-cumul's Code, e.g. C1 and S1, while any other property
            /// falls back to base.ConvertFK.
            /// </summary>
            protected override string ConvertFK(IAssociationCumulSousCumul source, string propertyName)
            {
                if (PaieModel.Instance.PlanPaieModel.AssociationCumulSousCumulModel.IdCumulProperty.Name == propertyName)
                    return source.Cumul.Code;
                if (PaieModel.Instance.PlanPaieModel.AssociationCumulSousCumulModel.IdSousCumulProperty.Name == propertyName)
                    return source.SousCumul.Code;
                return base.ConvertFK(source, propertyName);
            }

            protected override IAssociationCumulSousCumul RechercheById(IAssociationCumulSousCumul source)
            {
                return DestinationMainManager.PlanPaieManager.GetAssociationCumulSousCumulByPK(source.InstanceId);
            }
            /// <summary>
            /// The natural-key lookup passes the source's own IdCumul and IdSousCumul to the
            /// destination manager.
            /// </summary>
            protected override IAssociationCumulSousCumul RechercheBySK(IAssociationCumulSousCumul source)
            {
                return DestinationMainManager.PlanPaieManager.GetAssociationCumulSousCumulBySK(source.IdCumul, source.IdSousCumul);
            }

            /// <summary>
            /// Left empty: the key is two ids with no text to prefix, and this class declares
            /// Delete as its duplicate action.
            /// </summary>
            protected override void RenameSK(IAssociationCumulSousCumul doublon, bool sage)
            {
            }

            protected override IAssociationCumulSousCumul Cree(IAssociationCumulSousCumul source)
            {
                var cree = New(source);
                return cree;
            }
            protected override TypeActionTransfert ActionTransfert
            {
                get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
            }
            /// <summary>
            /// Delete instead of Rename, consistent with the empty RenameSK above.
            /// </summary>
            protected override TypeActionDoublon ActionDoublon
            {
                get { return TypeActionDoublon.Delete; }
            }

            /// <summary>
            /// Walks every cumul of the given manager and appends its AssociationsSousCumulCumul
            /// collection, so the order follows the cumul list. Nothing is de-duplicated, and a
            /// manager with no cumuls yields an empty list.
            /// </summary>
            protected override IEnumerable<IAssociationCumulSousCumul> GetListeObjets(IPaieMainManager mainManager)
            {
                var liste = new List<IAssociationCumulSousCumul>();
                foreach (var cumul in mainManager.PlanPaieManager.GetAllCumuls())
                {
                    liste.AddRange(cumul.AssociationsSousCumulCumul);
                }
                return liste;
            }
        }

        /// <remarks>Processus présent dans l'orchestrateur permettant le transfert des association des cumuls - sous-cumuls par version.</remarks>
        private class TransfertAssociationCumulSousCumulVersion : TransfertObjet<IAssociationCumulSousCumulVersion>
        {
            /// <summary>
            /// Descriptor of the versioned cumul to sub-cumul association, also used by ConvertFK
            /// for its three id property names.
            /// </summary>
            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.PlanPaieModel.AssociationCumulSousCumulVersionModel; }
            }

            protected override string LibelleClasse
            {
                get { return "AssociationCumulSousCumul - Plan paie"; }
            }

            /// <summary>
            /// Built from the parent association's codes and the starting update's Libelle, e.g.
            /// C1, S1 and a start labelled L give "C1 - S1 - L".
            /// </summary>
            protected override string LibelleObjet(IAssociationCumulSousCumulVersion objet)
            {
                return objet.AssociationCumulSousCumul.CodeCumul + " - " + objet.AssociationCumulSousCumul.CodeSousCumul + " - " +
                       objet.MiseAJourPlanPaieDebut.Libelle;
            }

            /// <summary>
            /// The end update id is copied as an ordinary field, not as part of the key, so a
            /// version found by its key can have its end changed by an update.
            /// </summary>
            protected override void Copie(IAssociationCumulSousCumulVersion source, IAssociationCumulSousCumulVersion destination)
            {
                destination.IdMiseAJourPlanPaieFin = source.IdMiseAJourPlanPaieFin;
                destination.Sens = source.Sens;
            }

            /// <summary>
            /// The key is the association id plus the starting update id, so two versions of one
            /// association are told apart by their start.
            /// </summary>
            protected override void CopieSK(IAssociationCumulSousCumulVersion source, IAssociationCumulSousCumulVersion destination)
            {
                destination.IdAssociationCumulSousCumul = source.IdAssociationCumulSousCumul;
                destination.IdMiseAJourPlanPaieDebut = source.IdMiseAJourPlanPaieDebut;
            }

            /// <summary>
            /// Three id properties map to readable text: the association id becomes "C1/S1", joined
            /// with a slash unlike the " - " of LibelleObjet, and each update id becomes that
            /// update's Libelle; anything else goes to base.ConvertFK.
            /// </summary>
            protected override string ConvertFK(IAssociationCumulSousCumulVersion source, string propertyName)
            {
                if (PaieModel.Instance.PlanPaieModel.AssociationCumulSousCumulVersionModel.IdAssociationCumulSousCumulProperty.Name == propertyName)
                    return source.AssociationCumulSousCumul.CodeCumul + "/" + source.AssociationCumulSousCumul.CodeSousCumul;
                if (PaieModel.Instance.PlanPaieModel.AssociationCumulSousCumulVersionModel.IdMiseAJourPlanPaieDebutProperty.Name == propertyName)
                    return source.MiseAJourPlanPaieDebut.Libelle;
                if (PaieModel.Instance.PlanPaieModel.AssociationCumulSousCumulVersionModel.IdMiseAJourPlanPaieFinProperty.Name == propertyName)
                    return source.MiseAJourPlanPaieFin.Libelle;

                return base.ConvertFK(source, propertyName);
            }

            protected override IAssociationCumulSousCumulVersion RechercheById(IAssociationCumulSousCumulVersion source)
            {
                return DestinationMainManager.PlanPaieManager.GetAssociationCumulSousCumulVersionByPK(source.InstanceId);
            }
            protected override IAssociationCumulSousCumulVersion RechercheBySK(IAssociationCumulSousCumulVersion source)
            {
                // Looks up the version in the destination by the same two ids CopieSK writes,
                // taken from the source as they are.
                return DestinationMainManager.PlanPaieManager.GetAssociationCumulSousCumulVersionBySK(source.IdAssociationCumulSousCumul, source.IdMiseAJourPlanPaieDebut);
            }

            /// <summary>
            /// Empty for the same reason as in the unversioned association: the key holds only ids,
            /// and Delete is the declared duplicate action.
            /// </summary>
            protected override void RenameSK(IAssociationCumulSousCumulVersion doublon, bool sage)
            {
            }

            protected override IAssociationCumulSousCumulVersion Cree(IAssociationCumulSousCumulVersion source)
            {
                var cree = New(source);
                return cree;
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
            /// Gathers the Versions of every cumul to sub-cumul association the given manager
            /// returns, flattened into one list in that order.
            /// </summary>
            protected override IEnumerable<IAssociationCumulSousCumulVersion> GetListeObjets(IPaieMainManager mainManager)
            {
                var liste = new List<IAssociationCumulSousCumulVersion>();
                foreach (var association in mainManager.PlanPaieManager.GetAllAssociationCumulSousCumuls())
                {
                    liste.AddRange(association.Versions);
                }
                return liste;
            }
        }

        /// <remarks>Processus présent dans l'orchestrateur permettant le transfert des associations cumuls - rubriques.</remarks>
        private class TransfertAssociationCumulRubrique : TransfertObjet<IAssociationCumulRub>
        {
            /// <summary>
            /// Descriptor of the cumul to rubrique association, whose IdCumul and IdRubrique
            /// property names ConvertFK compares against.
            /// </summary>
            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.PlanPaieModel.AssociationCumulRubModel; }
            }

            protected override string LibelleClasse
            {
                get { return "Association Cumul - Rubrique"; }
            }

            protected override string LibelleObjet(IAssociationCumulRub objet)
            {
                // E.g. cumul C1 linked to rubrique R1 gives "C1 - R1".
                return objet.Cumul.Code + " - " + objet.Rubrique.Code;
            }

            /// <summary>
            /// Element and Sens are the non-key fields; the cumul and rubrique ids go through
            /// CopieSK.
            /// </summary>
            protected override void Copie(IAssociationCumulRub source, IAssociationCumulRub destination)
            {
                destination.Element = source.Element;
                destination.Sens = source.Sens;
            }

            protected override void CopieSK(IAssociationCumulRub source, IAssociationCumulRub destination)
            {
                // The key is the pair (IdCumul, IdRubrique), which RechercheBySK reuses as is.
                destination.IdCumul = source.IdCumul;
                destination.IdRubrique = source.IdRubrique;
            }

            protected override string ConvertFK(IAssociationCumulRub source, string propertyName)
            {
                // IdCumul is rendered as the cumul's Code and IdRubrique as the rubrique's Code;
                // other properties use base.ConvertFK.
                if (PaieModel.Instance.PlanPaieModel.AssociationCumulRubModel.IdCumulProperty.Name == propertyName)
                    return source.Cumul.Code;
                if (PaieModel.Instance.PlanPaieModel.AssociationCumulRubModel.IdRubriqueProperty.Name == propertyName)
                    return source.Rubrique.Code;
                return base.ConvertFK(source, propertyName);
            }

            protected override IAssociationCumulRub RechercheById(IAssociationCumulRub source)
            {
                return DestinationMainManager.PlanPaieManager.GetAssociationCumulRubByPK(source.InstanceId);
            }
            protected override IAssociationCumulRub RechercheBySK(IAssociationCumulRub source)
            {
                return DestinationMainManager.PlanPaieManager.GetAssociationCumulRubBySK(source.IdCumul, source.IdRubrique);
            }

            /// <summary>
            /// Empty, as the id-pair key has no text to prefix and Delete is the declared duplicate
            /// action.
            /// </summary>
            protected override void RenameSK(IAssociationCumulRub doublon, bool sage)
            {
            }

            protected override IAssociationCumulRub Cree(IAssociationCumulRub source)
            {
                var cree = New(source);
                return cree;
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
            /// Flattens the AssociationsCumulRub of every cumul into one list in cumul order; an
            /// empty cumul list gives an empty result.
            /// </summary>
            protected override IEnumerable<IAssociationCumulRub> GetListeObjets(IPaieMainManager mainManager)
            {
                var liste = new List<IAssociationCumulRub>();
                foreach (var cumul in mainManager.PlanPaieManager.GetAllCumuls())
                {
                    liste.AddRange(cumul.AssociationsCumulRub);
                }
                return liste;
            }
        }

        /// <remarks>Processus présent dans l'orchestrateur permettant le transfert des associations des cumuls - rubriques par version.</remarks>
        private class TransfertAssociationCumulRubriqueVersion : TransfertObjet<IAssociationCumulRubVersion>
        {
            /// <summary>
            /// Descriptor of the versioned cumul to rubrique association, used by ConvertFK for its
            /// association and update id properties.
            /// </summary>
            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.PlanPaieModel.AssociationCumulRubVersionModel; }
            }

            protected override string LibelleClasse
            {
                get { return "AssociationCumulRubrique - Plan paie"; }
            }

            protected override string LibelleObjet(IAssociationCumulRubVersion objet)
            {
                // E.g. association C1/R1 whose version starts at an update labelled L gives "C1 -
                // R1 - L".
                return objet.AssociationCumulRub.CodeCumul + " - " + objet.AssociationCumulRub.CodeRubrique + " - " + objet.MiseAJourPlanPaieDebut.Libelle;
            }

            /// <summary>
            /// Besides Element and Sens, the end update id is copied here as a plain field, while
            /// the start update id belongs to the key.
            /// </summary>
            protected override void Copie(IAssociationCumulRubVersion source, IAssociationCumulRubVersion destination)
            {
                destination.Element = source.Element;
                destination.IdMiseAJourPlanPaieFin = source.IdMiseAJourPlanPaieFin;
                destination.Sens = source.Sens;
            }

            protected override void CopieSK(IAssociationCumulRubVersion source, IAssociationCumulRubVersion destination)
            {
                // The key is the association id plus the starting update id, matching the pair
                // RechercheBySK passes to the destination manager.
                destination.IdAssociationCumulRub = source.IdAssociationCumulRub;
                destination.IdMiseAJourPlanPaieDebut = source.IdMiseAJourPlanPaieDebut;
            }

            protected override string ConvertFK(IAssociationCumulRubVersion source, string propertyName)
            {
                // The association id becomes "C1/R1"-style text from its two codes, and each
                // update id becomes that update's Libelle.
                if (PaieModel.Instance.PlanPaieModel.AssociationCumulRubVersionModel.IdAssociationCumulRubProperty.Name == propertyName)
                    return source.AssociationCumulRub.CodeCumul + "/" + source.AssociationCumulRub.CodeRubrique;
                if (PaieModel.Instance.PlanPaieModel.AssociationCumulRubVersionModel.IdMiseAJourPlanPaieDebutProperty.Name == propertyName)
                    return source.MiseAJourPlanPaieDebut.Libelle;
                if (PaieModel.Instance.PlanPaieModel.AssociationCumulRubVersionModel.IdMiseAJourPlanPaieFinProperty.Name == propertyName)
                    return source.MiseAJourPlanPaieFin.Libelle;

                return base.ConvertFK(source, propertyName);
            }

            protected override IAssociationCumulRubVersion RechercheById(IAssociationCumulRubVersion source)
            {
                return DestinationMainManager.PlanPaieManager.GetAssociationCumulRubVersionByPK(source.InstanceId);
            }
            protected override IAssociationCumulRubVersion RechercheBySK(IAssociationCumulRubVersion source)
            {
                return DestinationMainManager.PlanPaieManager.GetAssociationCumulRubVersionBySK(source.IdAssociationCumulRub, source.IdMiseAJourPlanPaieDebut);
            }

            protected override void RenameSK(IAssociationCumulRubVersion doublon, bool sage)
            {
            }

            protected override IAssociationCumulRubVersion Cree(IAssociationCumulRubVersion source)
            {
                var cree = New(source);
                return cree;
            }
            protected override TypeActionTransfert ActionTransfert
            {
                get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
            }
            protected override TypeActionDoublon ActionDoublon
            {
                get { return TypeActionDoublon.Delete; }
            }

            protected override IEnumerable<IAssociationCumulRubVersion> GetListeObjets(IPaieMainManager mainManager)
            {
                var liste = new List<IAssociationCumulRubVersion>();
                // Collects the Versions of every cumul to rubrique association from the given
                // manager into a single list.
                foreach (var association in mainManager.PlanPaieManager.GetAllAssociationCumulRubs())
                {
                    liste.AddRange(association.Versions);
                }
                return liste;
            }
        }

        /// <remarks>Processus présent dans l'orchestrateur permettant le transfert des cumuls de variables.</remarks>
        private class TransfertCumulVariable : TransfertObjet<ICumulVariable>
        {
            /// <summary>
            /// Descriptor of variable cumuls, taken from the same PaieModel singleton as the other
            /// models.
            /// </summary>
            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.PlanPaieModel.CumulVariableModel; }
            }

            protected override string LibelleClasse
            {
                get { return "Cumul de variables"; }
            }

            protected override string LibelleObjet(ICumulVariable objet)
            {
                return objet.Code;
            }

            /// <summary>
            /// Copies the same non-key fields as the cumul transfer, except Sens, which this copy
            /// does not set.
            /// </summary>
            protected override void Copie(ICumulVariable source, ICumulVariable destination)
            {
                destination.Libelle = source.Libelle;
                destination.MoisInitialisation = source.MoisInitialisation;
                destination.ReinitialisationSortieDuSalarie = source.ReinitialisationSortieDuSalarie;
                destination.TypeCumul = source.TypeCumul;
                destination.NatureCumul = source.NatureCumul;
                destination.Description = source.Description;
                destination.RecalculAutorise = source.RecalculAutorise;
                destination.NonStocke = source.NonStocke;
            }

            /// <summary>
            /// As for cumuls, the natural key is the Code alone.
            /// </summary>
            protected override void CopieSK(ICumulVariable source, ICumulVariable destination)
            {
                destination.Code = source.Code;
            }

            protected override ICumulVariable RechercheById(ICumulVariable source)
            {
                return DestinationMainManager.PlanPaieManager.GetCumulVariableByPK(source.InstanceId);
            }
            protected override ICumulVariable RechercheBySK(ICumulVariable source)
            {
                // Finds a variable cumul in the destination by Code, so matching does not depend
                // on ids being equal on both sides.
                return DestinationMainManager.PlanPaieManager.GetCumulVariableBySK(source.Code);
            }

            /// <summary>
            /// Same renaming as for cumuls: the Code gets the prefix from _addPrefixeDoublon, with
            /// sage passed through.
            /// </summary>
            protected override void RenameSK(ICumulVariable doublon, bool sage)
            {
                doublon.Code = _addPrefixeDoublon(doublon.Code, sage);
            }

            protected override ICumulVariable Cree(ICumulVariable source)
            {
                var cree = New(source);
                return cree;
            }
            protected override TypeActionTransfert ActionTransfert
            {
                get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
            }
            protected override TypeActionDoublon ActionDoublon
            {
                // Rename, like plain cumuls, since the Code gives RenameSK text to prefix.
                get { return TypeActionDoublon.Rename; }
            }

            /// <summary>
            /// Every variable cumul of the given manager's payroll plan is listed for transfer.
            /// </summary>
            protected override IEnumerable<ICumulVariable> GetListeObjets(IPaieMainManager mainManager)
            {
                return mainManager.PlanPaieManager.GetAllCumulVariables();
            }
        }

        /// <remarks>Processus présent dans l'orchestrateur permettant le transfert des associations cumuls de variables - sous-cumuls de variables.</remarks>
        private partial class TransfertAssociationCumulVariableSousCumulVariable : TransfertObjet<IAssociationCumulVariableSousCumulVariable>
        {
            /// <summary>
            /// Descriptor of the association between a variable cumul and a variable sub-cumul,
            /// read again by ConvertFK for its two id property names.
            /// </summary>
            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.PlanPaieModel.AssociationCumulVariableSousCumulVariableModel; }
            }

            protected override string LibelleClasse
            {
                get { return "Association Cumul variables - Sous cumul variables"; }
            }

            protected override string LibelleObjet(IAssociationCumulVariableSousCumulVariable objet)
            {
                // E.g. variable cumul V1 with variable sub-cumul W1 gives "V1 - W1".
                return objet.CumulVariable.Code + " - " + objet.SousCumulVariable.Code;
            }

            protected override void Copie(IAssociationCumulVariableSousCumulVariable source, IAssociationCumulVariableSousCumulVariable destination)
            {
                destination.Sens = source.Sens;
            }

            protected override void CopieSK(IAssociationCumulVariableSousCumulVariable source, IAssociationCumulVariableSousCumulVariable destination)
            {
                // The key is the pair (IdCumulVariable, IdSousCumulVariable); Sens is the only
                // field Copie sets.
                destination.IdCumulVariable = source.IdCumulVariable;
                destination.IdSousCumulVariable = source.IdSousCumulVariable;
            }

            protected override string ConvertFK(IAssociationCumulVariableSousCumulVariable source, string propertyName)
            {
                // Each id property is rendered as the Code of the variable cumul it points to;
                // unmatched properties go to base.ConvertFK.
                if (PaieModel.Instance.PlanPaieModel.AssociationCumulVariableSousCumulVariableModel.IdCumulVariableProperty.Name == propertyName)
                    return source.CumulVariable.Code;
                if (PaieModel.Instance.PlanPaieModel.AssociationCumulVariableSousCumulVariableModel.IdSousCumulVariableProperty.Name == propertyName)
                    return source.SousCumulVariable.Code;
                return base.ConvertFK(source, propertyName);
            }

            protected override IAssociationCumulVariableSousCumulVariable RechercheById(IAssociationCumulVariableSousCumulVariable source)
            {
                return DestinationMainManager.PlanPaieManager.GetAssociationCumulVariableSousCumulVariableByPK(source.InstanceId);
            }
            protected override IAssociationCumulVariableSousCumulVariable RechercheBySK(IAssociationCumulVariableSousCumulVariable source)
            {
                return DestinationMainManager.PlanPaieManager.GetAssociationCumulVariableSousCumulVariableBySK(source.IdCumulVariable, source.IdSousCumulVariable);
            }

            /// <summary>
            /// Nothing to rename: the key is two ids, and Delete is declared as the duplicate
            /// action.
            /// </summary>
            protected override void RenameSK(IAssociationCumulVariableSousCumulVariable doublon, bool sage)
            {
            }

            protected override IAssociationCumulVariableSousCumulVariable Cree(IAssociationCumulVariableSousCumulVariable source)
            {
                var cree = New(source);
                return cree;
            }
            protected override TypeActionTransfert ActionTransfert
            {
                get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
            }
            protected override TypeActionDoublon ActionDoublon
            {
                // Delete, as for the other id-pair associations in this file.
                get { return TypeActionDoublon.Delete; }
            }
        }
    }
    #endregion
}
