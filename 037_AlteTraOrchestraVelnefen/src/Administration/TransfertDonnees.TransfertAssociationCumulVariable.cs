/*
 * Supplies, for each kind of payroll-plan object, the hooks that the TransfertObjet<T> base needs
 * to move it into a destination manager: cumulative-variable and sub-cumul associations with their
 * dated versions, group/cumul associations, grids, grid versions and grid tranches. GetListeObjets
 * lists the objects of a manager, usually by flattening child collections of their parents.
 * RechercheById looks for the matching destination object by InstanceId, and RechercheBySK looks
 * for it by the same fields that CopieSK writes. Cree builds a new object, Copie fills in the
 * non-key data, and ConvertFK turns foreign-key Ids into readable codes or labels. Every class
 * reads metadata from the shared PaieModel.Instance.PlanPaieModel singleton and looks objects up
 * through DestinationMainManager.
 */
using System.Collections.Generic;
using System.Xml.Schema;

using AlteTra.Velnefen.Main;
using AlteTra.CalculsDADSU;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Orchestra.Model.Administration;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Velnefen.Administration
{
    internal static partial class TransfertDonnees
    {
        private partial class TransfertAssociationCumulVariableSousCumulVariable : TransfertObjet<IAssociationCumulVariableSousCumulVariable>
        {
            /// <summary>
            /// Walks each cumulative variable of the given manager and appends its
            /// AssociationsSousCumulVariableCumulVariable entries to one new list. A cumul with no
            /// associations adds nothing, so a plan without any gives an empty list, never null.
            /// </summary>
            protected override IEnumerable<IAssociationCumulVariableSousCumulVariable> GetListeObjets(IPaieMainManager mainManager)
            {
                List<IAssociationCumulVariableSousCumulVariable> result = new List<IAssociationCumulVariableSousCumulVariable>();
                foreach (ICumulVariable cumulVariable in mainManager.PlanPaieManager.GetAllCumulVariables())
                {
                   result.AddRange(cumulVariable.AssociationsSousCumulVariableCumulVariable);
                }
                return result;
            }
        }

		/// <summary>
		/// Transfers the dated versions of a cumul/sub-cumul association. A version is identified
		/// by its parent association together with the plan update it starts at, and the key copy,
		/// the secondary-key lookup and the labels all turn on that pair.
		/// </summary>
		private class TransfertAssociationCumulVariableSousCumulVariableVersion : TransfertObjet<IAssociationCumulVariableSousCumulVariableVersion>
        {
            /// <summary>
            /// Metadata model for this type. ConvertFK compares property names against descriptors
            /// taken from this same model, so the two must stay aligned if the model changes.
            /// </summary>
            protected override PaieTransactableModel Model => PaieModel.Instance.PlanPaieModel.AssociationCumulVariableSousCumulVariableVersionModel;
            protected override string LibelleClasse => "AssociationCumulVariableSousCumulVariable - Plan paie";
            /// <summary>
            /// Joins both codes of the parent association and the label of the starting update. For
            /// example, cumul "C1", sub-cumul "S2" and update "U" give "C1 - S2 - U".
            /// </summary>
            protected override string LibelleObjet(IAssociationCumulVariableSousCumulVariableVersion objet)
            {
                return objet.AssociationCumulVariableSousCumulVariable.CodeCumulVariable + " - " + objet.AssociationCumulVariableSousCumulVariable.CodeSousCumulVariable + " - " +
                       objet.MiseAJourPlanPaieDebut.Libelle;
            }

            /// <summary>
            /// Copies only non-key data: the ending update and the direction. The parent
            /// association and the starting update form the key and are left to CopieSK.
            /// </summary>
            protected override void Copie(IAssociationCumulVariableSousCumulVariableVersion source,
                                          IAssociationCumulVariableSousCumulVariableVersion destination)
            {
                destination.IdMiseAJourPlanPaieFin = source.IdMiseAJourPlanPaieFin;
                destination.Sens = source.Sens;
            }
            /// <summary>
            /// Writes the two fields that RechercheBySK searches on, which keeps the key that is
            /// written and the key that is searched in step.
            /// </summary>
            protected override void CopieSK(IAssociationCumulVariableSousCumulVariableVersion source, IAssociationCumulVariableSousCumulVariableVersion destination)
            {
                destination.IdAssociationCumulVariableSousCumulVariable = source.IdAssociationCumulVariableSousCumulVariable;
                destination.IdMiseAJourPlanPaieDebut = source.IdMiseAJourPlanPaieDebut;
            }

            /// <summary>
            /// Replaces each foreign-key Id property with a readable value from the source object.
            /// The parent association becomes "cumul/sub-cumul", for example "C1/S2", and the start
            /// and end updates become their labels.
            /// </summary>
            protected override string ConvertFK(IAssociationCumulVariableSousCumulVariableVersion source, string propertyName)
            {
                // Matching uses the model descriptor's Name rather than a literal string, so the
                // test follows the property as declared in the model.
                if (PaieModel.Instance.PlanPaieModel.AssociationCumulVariableSousCumulVariableVersionModel.IdAssociationCumulVariableSousCumulVariableProperty.Name == propertyName)
                {
                    return source.AssociationCumulVariableSousCumulVariable.CodeCumulVariable + "/" + source.AssociationCumulVariableSousCumulVariable.CodeSousCumulVariable;
                }
                if (PaieModel.Instance.PlanPaieModel.AssociationCumulVariableSousCumulVariableVersionModel.IdMiseAJourPlanPaieDebutProperty.Name == propertyName)
                {
                    return source.MiseAJourPlanPaieDebut.Libelle;
                }
                if (PaieModel.Instance.PlanPaieModel.AssociationCumulVariableSousCumulVariableVersionModel.IdMiseAJourPlanPaieFinProperty.Name == propertyName)
                {
                    return source.MiseAJourPlanPaieFin.Libelle;
                }

                // Properties not listed above get the base conversion.
                return base.ConvertFK(source, propertyName);
            }

            /// <summary>
            /// Looks in the destination plan for an object whose primary key equals the source's
            /// InstanceId.
            /// </summary>
            protected override IAssociationCumulVariableSousCumulVariableVersion RechercheById(IAssociationCumulVariableSousCumulVariableVersion source)
            {
                return DestinationMainManager.PlanPaieManager.GetAssociationCumulVariableSousCumulVariableVersionByPK(source.InstanceId);
            }

            /// <summary>
            /// Searches on the parent association Id plus the starting update Id, the same pair
            /// that CopieSK copies.
            /// </summary>
            protected override IAssociationCumulVariableSousCumulVariableVersion RechercheBySK(IAssociationCumulVariableSousCumulVariableVersion source)
            {
                return DestinationMainManager.PlanPaieManager.GetAssociationCumulVariableSousCumulVariableVersionBySK(
                    source.IdAssociationCumulVariableSousCumulVariable, source.IdMiseAJourPlanPaieDebut);
            }

            /// <summary>
            /// Empty because duplicates of this type are deleted (see ActionDoublon), so no key
            /// ever needs renaming.
            /// </summary>
            protected override void RenameSK(IAssociationCumulVariableSousCumulVariableVersion doublon, bool sage)
            {
            }

            /// <summary>
            /// Builds the destination object through New from the source. The cast requires the
            /// source to be a PaieObject; any other type throws InvalidCastException.
            /// </summary>
            protected override IAssociationCumulVariableSousCumulVariableVersion Cree(IAssociationCumulVariableSousCumulVariableVersion source)
            {
                var result = New((PaieObject)source);
                return result;
            }
            /// <summary>
            /// The flags are combined with a bitwise OR, so both inserting missing objects and
            /// updating existing ones are enabled.
            /// </summary>
            protected override TypeActionTransfert ActionTransfert => TypeActionTransfert.Insert | TypeActionTransfert.Update;
            /// <summary>
            /// Duplicates are deleted rather than renamed, which matches the empty RenameSK.
            /// </summary>
            protected override TypeActionDoublon ActionDoublon => TypeActionDoublon.Delete;

            /// <summary>
            /// Flattens the Versions of every cumul/sub-cumul association of the manager into one
            /// new list. Associations without versions add nothing.
            /// </summary>
            protected override IEnumerable<IAssociationCumulVariableSousCumulVariableVersion> GetListeObjets(IPaieMainManager mainManager)
            {
                List<IAssociationCumulVariableSousCumulVariableVersion> result = new List<IAssociationCumulVariableSousCumulVariableVersion>();
                foreach (IAssociationCumulVariableSousCumulVariable associationCumulVariableSousCumulVariable in mainManager.PlanPaieManager.GetAllAssociationCumulVariableSousCumulVariables())
                {
                    result.AddRange(associationCumulVariableSousCumulVariable.Versions);
                }
                return result;
            }
        }

        /// <summary>
        /// Transfers the link between a cumulative variable and a variable. It is keyed by the pair
        /// (cumul variable Id, variable Id), and its direction is the only data copied.
        /// </summary>
        private class TransfertAssociationCumulVariable : TransfertObjet<IAssociationCumulVariable>
        {
            protected override PaieTransactableModel Model => PaieModel.Instance.PlanPaieModel.AssociationCumulVariableModel;
            protected override string LibelleClasse => "Association Cumul variables - Variable";
            /// <summary>
            /// Label of the form "cumul code - variable alias", for example "C1 - VAR".
            /// </summary>
            protected override string LibelleObjet(IAssociationCumulVariable objet)
            {
                return "" + objet.CumulVariable.Code + " - " +
                       "" + objet.Variable.Alias;
            }

            /// <summary>
            /// Sens is the only non-key value. Both Ids belong to the key and are copied by
            /// CopieSK.
            /// </summary>
            protected override void Copie(IAssociationCumulVariable source,
                                          IAssociationCumulVariable destination)
            {
                destination.Sens = source.Sens;
            }
            protected override void CopieSK(IAssociationCumulVariable source, IAssociationCumulVariable destination)
            {
                destination.IdCumulVariable = source.IdCumulVariable;
                destination.IdVariable = source.IdVariable;
            }

            /// <summary>
            /// The cumul Id becomes the cumul's Code, and the variable Id becomes the variable's
            /// Alias, because variables are named here by alias rather than by code.
            /// </summary>
            protected override string ConvertFK(IAssociationCumulVariable source, string propertyName)
            {
                if (PaieModel.Instance.PlanPaieModel.AssociationCumulVariableModel.IdCumulVariableProperty.Name == propertyName)
                {
                    return source.CumulVariable.Code;
                }
                if (PaieModel.Instance.PlanPaieModel.AssociationCumulVariableModel.IdVariableProperty.Name == propertyName)
                {
                    return source.Variable.Alias;
                }

                return base.ConvertFK(source, propertyName);
            }

            protected override IAssociationCumulVariable RechercheById(IAssociationCumulVariable source)
            {
                return DestinationMainManager.PlanPaieManager.GetAssociationCumulVariableByPK(
                    source.InstanceId );
            }

            /// <summary>
            /// The lookup pair matches exactly what CopieSK writes.
            /// </summary>
            protected override IAssociationCumulVariable RechercheBySK(IAssociationCumulVariable source)
            {
                return DestinationMainManager.PlanPaieManager.GetAssociationCumulVariableBySK(
                    source.IdCumulVariable, source.IdVariable);
            }

            /// <summary>
            /// No renaming, because duplicates follow the Delete policy below.
            /// </summary>
            protected override void RenameSK(IAssociationCumulVariable doublon, bool sage)
            {
            }

            protected override IAssociationCumulVariable Cree(IAssociationCumulVariable source)
            {
                var result = New((PaieObject)source);
                return result;
            }
            protected override TypeActionTransfert ActionTransfert => TypeActionTransfert.Insert | TypeActionTransfert.Update;
            protected override TypeActionDoublon ActionDoublon => TypeActionDoublon.Delete;

            /// <summary>
            /// Gathers the AssociationsCumulVariable of every cumulative variable into one new
            /// list. An empty plan yields an empty list.
            /// </summary>
            protected override IEnumerable<IAssociationCumulVariable> GetListeObjets(IPaieMainManager mainManager)
            {
                List<IAssociationCumulVariable> result = new List<IAssociationCumulVariable>();
                foreach (ICumulVariable cumulVariable in mainManager.PlanPaieManager.GetAllCumulVariables())
                {
                    result.AddRange(cumulVariable.AssociationsCumulVariable);
                }
                return result;
            }
        }

		/// <summary>
		/// Transfers the dated versions of a cumul/variable association. A version is keyed by the
		/// parent association Id and the starting update Id, and carries the ending update and the
		/// direction as data.
		/// </summary>
		private class TransfertAssociationCumulVariableVersion : TransfertObjet<IAssociationCumulVariableVersion>
        {
            protected override PaieTransactableModel Model => PaieModel.Instance.PlanPaieModel.AssociationCumulVariableVersionModel;
            protected override string LibelleClasse => "AssociationCumulVariable - Plan paie";
            /// <summary>
            /// Puts the variable code first. For example, variable "V", cumul "C1" and update "U"
            /// give "V - C1 - U".
            /// </summary>
            protected override string LibelleObjet(IAssociationCumulVariableVersion objet)
            {
                return objet.AssociationCumulVariable.CodeVariable + " - " + objet.AssociationCumulVariable.CodeCumulVariable + " - " +
                       objet.MiseAJourPlanPaieDebut.Libelle;
            }

            /// <summary>
            /// The ending update and Sens are data. The starting update is part of the key and is
            /// copied by CopieSK instead.
            /// </summary>
            protected override void Copie(IAssociationCumulVariableVersion source,
                                          IAssociationCumulVariableVersion destination)
            {
                destination.IdMiseAJourPlanPaieFin = source.IdMiseAJourPlanPaieFin;
                destination.Sens = source.Sens;
            }
            protected override void CopieSK(IAssociationCumulVariableVersion source, IAssociationCumulVariableVersion destination)
            {
                destination.IdAssociationCumulVariable = source.IdAssociationCumulVariable;
                destination.IdMiseAJourPlanPaieDebut = source.IdMiseAJourPlanPaieDebut;
            }

            /// <summary>
            /// The parent association is written cumul code first, for example "C1/V", whereas the
            /// label above starts with the variable code. Start and end updates become their
            /// labels.
            /// </summary>
            protected override string ConvertFK(IAssociationCumulVariableVersion source, string propertyName)
            {
                if (PaieModel.Instance.PlanPaieModel.AssociationCumulVariableVersionModel.IdAssociationCumulVariableProperty.Name == propertyName)
                {
                    return source.AssociationCumulVariable.CodeCumulVariable + "/" + source.AssociationCumulVariable.CodeVariable;
                }
                if (PaieModel.Instance.PlanPaieModel.AssociationCumulVariableVersionModel.IdMiseAJourPlanPaieDebutProperty.Name == propertyName)
                {
                    return source.MiseAJourPlanPaieDebut.Libelle;
                }
                if (PaieModel.Instance.PlanPaieModel.AssociationCumulVariableVersionModel.IdMiseAJourPlanPaieFinProperty.Name == propertyName)
                {
                    return source.MiseAJourPlanPaieFin.Libelle;
                }

                return base.ConvertFK(source, propertyName);
            }

            protected override IAssociationCumulVariableVersion RechercheById(IAssociationCumulVariableVersion source)
            {
                return DestinationMainManager.PlanPaieManager.GetAssociationCumulVariableVersionByPK(source.InstanceId);
            }

            /// <summary>
            /// Searches on the same two Ids that CopieSK copies.
            /// </summary>
            protected override IAssociationCumulVariableVersion RechercheBySK(IAssociationCumulVariableVersion source)
            {
                return DestinationMainManager.PlanPaieManager.GetAssociationCumulVariableVersionBySK(
                    source.IdAssociationCumulVariable, source.IdMiseAJourPlanPaieDebut);
            }

            protected override void RenameSK(IAssociationCumulVariableVersion doublon, bool sage)
            {
            }

            protected override IAssociationCumulVariableVersion Cree(IAssociationCumulVariableVersion source)
            {
                var result = New((PaieObject)source);
                return result;
            }
            protected override TypeActionTransfert ActionTransfert => TypeActionTransfert.Insert | TypeActionTransfert.Update;
            protected override TypeActionDoublon ActionDoublon => TypeActionDoublon.Delete;

            /// <summary>
            /// Flattens the Versions of every cumul/variable association of the manager into one
            /// new list.
            /// </summary>
            protected override IEnumerable<IAssociationCumulVariableVersion> GetListeObjets(IPaieMainManager mainManager)
            {
                List<IAssociationCumulVariableVersion> result = new List<IAssociationCumulVariableVersion>();
                foreach (IAssociationCumulVariable associationCumulVariable in mainManager.PlanPaieManager.GetAllAssociationCumulVariables())
                {
                    result.AddRange(associationCumulVariable.Versions);
                }
                return result;
            }
        }

        /// <summary>
        /// Transfers the link between a variable group and a cumul. It is keyed by (group Id, cumul
        /// Id), and Ordre is its only data.
        /// </summary>
        private class TransfertAssociationGroupeCumul : TransfertObjet<IAssociationGroupeCumul>
        {
            protected override PaieTransactableModel Model => PaieModel.Instance.PlanPaieModel.AssociationGroupeCumulModel;
            protected override string LibelleClasse => "Association Groupe - Cumul";
            protected override string LibelleObjet(IAssociationGroupeCumul objet)
            {
                // Label "group code - cumul code", for example "G - C1".
                return objet.Groupe.Code + " - " +
                       objet.Cumul.Code;
            }

            protected override void Copie(IAssociationGroupeCumul source,
                                          IAssociationGroupeCumul destination)
            {
                // Ordre is the only non-key value carried over.
                destination.Ordre = source.Ordre;
            }
            protected override void CopieSK(IAssociationGroupeCumul source, IAssociationGroupeCumul destination)
            {
                destination.IdGroupeVariable = source.IdGroupeVariable;
                destination.IdCumul = source.IdCumul;
            }

            /// <summary>
            /// The group Id becomes the group's Code, and the cumul Id becomes the cumul's Code.
            /// Any other property goes to the base.
            /// </summary>
            protected override string ConvertFK(IAssociationGroupeCumul source, string propertyName)
            {
                if (PaieModel.Instance.PlanPaieModel.AssociationGroupeCumulModel.IdGroupeVariableProperty.Name == propertyName)
                {
                    return source.Groupe.Code;
                }
                if (PaieModel.Instance.PlanPaieModel.AssociationGroupeCumulModel.IdCumulProperty.Name == propertyName)
                {
                    return source.Cumul.Code;
                }

                return base.ConvertFK(source, propertyName);
            }

            protected override IAssociationGroupeCumul RechercheById(IAssociationGroupeCumul source)
            {
                return DestinationMainManager.PlanPaieManager.GetAssociationGroupeCumulByPK(
                    source.InstanceId);
            }

            /// <summary>
            /// Searches on the group Id and the cumul Id, matching CopieSK.
            /// </summary>
            protected override IAssociationGroupeCumul RechercheBySK(IAssociationGroupeCumul source)
            {
                return DestinationMainManager.PlanPaieManager.GetAssociationGroupeCumulBySK(
                    source.IdGroupeVariable, source.IdCumul);
            }

            protected override void RenameSK(IAssociationGroupeCumul doublon, bool sage)
            {
            }

            protected override IAssociationGroupeCumul Cree(IAssociationGroupeCumul source)
            {
                var result = New((PaieObject)source);
                return result;
            }
            protected override TypeActionTransfert ActionTransfert => TypeActionTransfert.Insert | TypeActionTransfert.Update;
            protected override TypeActionDoublon ActionDoublon => TypeActionDoublon.Delete;

            /// <summary>
            /// Gathers the AssociationsGroupeCumul of every variable group into one new list.
            /// </summary>
            protected override IEnumerable<IAssociationGroupeCumul> GetListeObjets(IPaieMainManager mainManager)
            {
                List<IAssociationGroupeCumul> result = new List<IAssociationGroupeCumul>();
                foreach (IGroupeVariable groupe in mainManager.PlanPaieManager.GetAllGroupeVariables())
                {
                    result.AddRange(groupe.AssociationsGroupeCumul);
                }
                return result;
            }
        }

        /// <summary>
        /// Transfers grids, which are keyed by their Code alone. Unlike the other transfers in this
        /// file, a duplicate grid is renamed rather than deleted.
        /// </summary>
        private class TransfertGrille : TransfertObjet<IGrille>
        {
            protected override PaieTransactableModel Model => PaieModel.Instance.PlanPaieModel.GrilleModel;
            protected override string LibelleClasse => "Grille";
            protected override string LibelleObjet(IGrille objet)
            {
                return objet.Code;
            }

            /// <summary>
            /// Libelle and Valeur are the data. Code is the key and is handled by CopieSK.
            /// </summary>
            protected override void Copie(IGrille source,
                                          IGrille destination)
            {
                destination.Libelle = source.Libelle;
                destination.Valeur = source.Valeur;
            }
            protected override void CopieSK(IGrille source, IGrille destination)
            {
                destination.Code = source.Code;
            }

            protected override IGrille RechercheById(IGrille source)
            {
                return DestinationMainManager.PlanPaieManager.GetGrilleByPK(source.InstanceId);
            }

            /// <summary>
            /// The secondary key is just the code, so two grids with the same Code match.
            /// </summary>
            protected override IGrille RechercheBySK(IGrille source)
            {
                return DestinationMainManager.PlanPaieManager.GetGrilleBySK(
                    source.Code);
            }

            /// <summary>
            /// Passes the duplicate's code and the sage flag to _addPrefixeDoublon and writes the
            /// result back to Code. This is the only RenameSK in the file with a body, which fits
            /// the Rename policy below.
            /// </summary>
            protected override void RenameSK(IGrille doublon, bool sage)
            {
                doublon.Code = _addPrefixeDoublon(doublon.Code, sage);
            }

            protected override IGrille Cree(IGrille source)
            {
                var result = New((PaieObject)source);
                return result;
            }
            protected override TypeActionTransfert ActionTransfert => TypeActionTransfert.Insert | TypeActionTransfert.Update;
            /// <summary>
            /// Rename rather than Delete, so an existing grid with the same code is kept under a
            /// changed code.
            /// </summary>
            protected override TypeActionDoublon ActionDoublon => TypeActionDoublon.Rename;

            /// <summary>
            /// Grids are listed directly from the manager, with no parent collection to flatten.
            /// </summary>
            protected override IEnumerable<IGrille> GetListeObjets(IPaieMainManager mainManager)
            {
                return mainManager.PlanPaieManager.GetAllGrilles();
            }
        }

        /// <summary>
        /// Transfers grid versions, keyed by (grid Id, plan update Id) through a single update
        /// reference rather than a start/end pair. Valeur is the only data copied.
        /// </summary>
        private class TransfertGrilleVersion : TransfertObjet<IGrilleVersion>
        {
            protected override PaieTransactableModel Model => PaieModel.Instance.PlanPaieModel.GrilleVersionModel;
            protected override string LibelleClasse => "Grille - Plan paie";
            protected override string LibelleObjet(IGrilleVersion objet)
            {
                // Label "grid code - update label", for example "G1 - U".
                return objet.Grille.Code + " - " +
                       objet.MiseAJourPlanPaie.Libelle;
            }

            protected override void Copie(IGrilleVersion source,
                                          IGrilleVersion destination)
            {
                destination.Valeur = source.Valeur;
            }
            protected override void CopieSK(IGrilleVersion source, IGrilleVersion destination)
            {
                destination.IdGrille = source.IdGrille;
                destination.IdMiseAJourPlanPaie = source.IdMiseAJourPlanPaie;
            }

            /// <summary>
            /// The grid Id becomes the grid's Code, and the update Id becomes the update's Libelle.
            /// </summary>
            protected override string ConvertFK(IGrilleVersion source, string propertyName)
            {
                if (PaieModel.Instance.PlanPaieModel.GrilleVersionModel.IdGrilleProperty.Name == propertyName)
                {
                    return source.Grille.Code;
                }
                if (PaieModel.Instance.PlanPaieModel.GrilleVersionModel.IdMiseAJourPlanPaieProperty.Name == propertyName)
                {
                    return source.MiseAJourPlanPaie.Libelle;
                }

                return base.ConvertFK(source, propertyName);
            }

            protected override IGrilleVersion RechercheById(IGrilleVersion source)
            {
                return DestinationMainManager.PlanPaieManager.GetGrilleVersionByPK(source.InstanceId);
            }

            /// <summary>
            /// Searches on the grid Id and the update Id, the pair that CopieSK copies.
            /// </summary>
            protected override IGrilleVersion RechercheBySK(IGrilleVersion source)
            {
                return DestinationMainManager.PlanPaieManager.GetGrilleVersionBySK(
                    source.IdGrille, source.IdMiseAJourPlanPaie);
            }

            protected override void RenameSK(IGrilleVersion doublon, bool sage)
            {
            }

            protected override IGrilleVersion Cree(IGrilleVersion source)
            {
                var result = New((PaieObject)source);
                return result;
            }
            protected override TypeActionTransfert ActionTransfert => TypeActionTransfert.Insert | TypeActionTransfert.Update;
            protected override TypeActionDoublon ActionDoublon => TypeActionDoublon.Delete;

            /// <summary>
            /// Flattens the Versions of every grid of the manager into one new list.
            /// </summary>
            protected override IEnumerable<IGrilleVersion> GetListeObjets(IPaieMainManager mainManager)
            {
                List<IGrilleVersion> result = new List<IGrilleVersion>();
                foreach (IGrille grille in mainManager.PlanPaieManager.GetAllGrilles())
                {
                    result.AddRange(grille.Versions);
                }
                return result;
            }
        }

        private partial class TransfertGrilleTranche : TransfertObjet<IGrilleTranche>
        {
            /// <summary>
            /// Transfers grid tranches. Their only key field is the owning grid version, and they
            /// offer no secondary-key search.
            /// </summary>
            protected override PaieTransactableModel Model => PaieModel.Instance.PlanPaieModel.GrilleTrancheModel;
            protected override string LibelleClasse => "Tranche pour les grilles";
            /// <summary>
            /// Names a tranche by its position in the owning version's GrilleTranches: the first is
            /// "code - Tranche horizontale", the second is "code - Tranche verticale", and any
            /// other is just the grid code. The Count checks keep the indexing in range, and ==
            /// compares references. For example, with grid "G1" and tranches [A, B, C], A gives "G1
            /// - Tranche horizontale", B gives "G1 - Tranche verticale" and C gives "G1".
            /// </summary>
            protected override string LibelleObjet(IGrilleTranche objet)
            {
                if (objet.GrilleVersion.GrilleTranches.Count > 0 && objet.GrilleVersion.GrilleTranches[0] == objet)
                {
                    return objet.GrilleVersion.Grille.Code + " - Tranche horizontale";
                }
                if (objet.GrilleVersion.GrilleTranches.Count > 1 && objet.GrilleVersion.GrilleTranches[1] == objet)
                {
                    return objet.GrilleVersion.Grille.Code + " - Tranche verticale";
                }

                return objet.GrilleVersion.Grille.Code;
            }

            /// <summary>
            /// Copies the label, the operator and the tested value, which together describe the
            /// tranche's condition.
            /// </summary>
            protected override void Copie(IGrilleTranche source,
                                          IGrilleTranche destination)
            {
                destination.Libelle = source.Libelle;
                destination.Operateur = source.Operateur;
                destination.ValeurTestee = source.ValeurTestee;
            }
            /// <summary>
            /// Only the owning version Id is a key field.
            /// </summary>
            protected override void CopieSK(IGrilleTranche source, IGrilleTranche destination)
            {
                destination.IdGrilleVersion = source.IdGrilleVersion;
            }

            /// <summary>
            /// The version Id becomes "grid code/update label", for example "G1/U", which names
            /// both parts of the version's key.
            /// </summary>
            protected override string ConvertFK(IGrilleTranche source, string propertyName)
            {
                if (PaieModel.Instance.PlanPaieModel.GrilleTrancheModel.IdGrilleVersionProperty.Name == propertyName)
                {
                    return source.GrilleVersion.Grille.Code + "/" + source.GrilleVersion.MiseAJourPlanPaie.Libelle;
                }

                return base.ConvertFK(source, propertyName);
            }

            protected override IGrilleTranche RechercheById(IGrilleTranche source)
            {
                return DestinationMainManager.PlanPaieManager.GetGrilleTrancheByPK(source.InstanceId);
            }

            /// <summary>
            /// Returns null, so RechercheById is the only lookup here that can return an existing
            /// tranche.
            /// </summary>
            protected override IGrilleTranche RechercheBySK(IGrilleTranche source)
            {
                return null;
            }

            protected override void RenameSK(IGrilleTranche doublon, bool sage)
            {
            }

            protected override IGrilleTranche Cree(IGrilleTranche source)
            {
                var result = New((PaieObject)source);
                return result;
            }
            protected override TypeActionTransfert ActionTransfert => TypeActionTransfert.Insert | TypeActionTransfert.Update;
            /// <summary>
            /// Duplicate tranches follow the Delete policy, matching the empty RenameSK.
            /// </summary>
            protected override TypeActionDoublon ActionDoublon => TypeActionDoublon.Delete;
        }
    }
}
