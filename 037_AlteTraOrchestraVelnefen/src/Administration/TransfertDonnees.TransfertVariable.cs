/*
 * Adapts the generic TransfertObjet transfer to payroll-plan variables, tranches, counters, their
 * per-plan-update versions, and the associations linking them to themes and groups. Each nested
 * class overrides the same hooks: it lists the source objects, looks each one up in the
 * destination by primary key or by secondary key, creates or copies it, and picks an insert/update
 * policy and a duplicate policy. Top-level objects (variable, tranche, counter) have a business
 * key (Alias or Code) and rename their duplicates. Versions and associations are keyed by a pair
 * of foreign ids and delete their duplicates instead. Where a key is a foreign id, ConvertFK turns
 * it into the referenced object's readable code or label.
 */
using System;
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Orchestra.Velnefen.Administration
{
    /// <summary>
    /// Contient la logique d'appel pour les traitements de transfert de données standards dans Orchestra
    /// </summary>
    internal static partial class TransfertDonnees
    {

        #region Variables

        private partial class TransfertAssociationThemeGroupe : TransfertObjet<IAssociationThemeGroupe>
        {
            #region Propriétés de base

            /// <summary>
            /// Finds the destination association by its secondary key, the pair of theme id and
            /// group id, so a theme–group pair maps to at most one destination row whatever its
            /// instance id.
            /// </summary>
            protected override IAssociationThemeGroupe RechercheBySK(IAssociationThemeGroupe source)
            {
                return DestinationMainManager.PlanPaieManager.GetAssociationThemeGroupeBySK(source.IdThemeVariable, source.IdGroupeVariable);
            }

            /// <summary>
            /// Left empty: this association has no text key to prefix, and its ActionDoublon is
            /// Delete, not Rename.
            /// </summary>
            protected override void RenameSK(IAssociationThemeGroupe doublon, bool sage) {}

            /// <summary>
            /// Builds the destination object through the inherited New helper. The cast to
            /// PaieObject throws InvalidCastException if the source instance is not a PaieObject.
            /// </summary>
            protected override IAssociationThemeGroupe Cree(IAssociationThemeGroupe source)
            {
                IAssociationThemeGroupe cree = New((PaieObject)source);

                return cree;
            }

            #endregion

            #region Paramétrage des actions

            /// <summary>
            /// Both flags are combined with a bitwise OR, so existing destination rows are updated
            /// and missing ones inserted. Delete is not among the requested actions.
            /// </summary>
            protected override TypeActionTransfert ActionTransfert
            {
                get
                {
                    return TypeActionTransfert.Insert | TypeActionTransfert.Update;
                }
            }

            /// <summary>
            /// Duplicates of an association are deleted, which matches the empty RenameSK above.
            /// </summary>
            protected override TypeActionDoublon ActionDoublon
            {
                get { return TypeActionDoublon.Delete; }
            }

            #endregion

            #region Liste d'objets

            /// <summary>
            /// Associations hang off their themes, so the list is built by walking every theme and
            /// appending its AssociationsThemeGroupe. The result follows theme order, and it is
            /// empty when there are no themes.
            /// </summary>
            protected override IEnumerable<IAssociationThemeGroupe> GetListeObjets(IPaieMainManager mainManager)
            {
                List<IAssociationThemeGroupe> liste = new List<IAssociationThemeGroupe>();

                foreach (IThemeVariable theme in mainManager.PlanPaieManager.GetAllThemeVariables())
                {
                    liste.AddRange(theme.AssociationsThemeGroupe);
                }

                return liste;
            }

            #endregion
        }

        /// <summary>
        /// Transfers payroll variables, the objects whose duplicates are renamed rather than
        /// deleted. The Alias acts as the readable key.
        /// </summary>
        private class TransfertVariable : TransfertObjet<IVariable>
        {
            #region Propriétés de base

            /// <summary>
            /// The model describing the variable entity, taken from the shared PaieModel singleton.
            /// </summary>
            protected override PaieTransactableModel Model { get { return PaieModel.Instance.PlanPaieModel.VariableModel; } }

            /// <summary>
            /// Class label used together with LibelleObjet to describe the object being
            /// transferred.
            /// </summary>
            protected override string LibelleClasse { get { return "Variable"; } }

            /// <summary>
            /// A variable is identified to the user by its Alias.
            /// </summary>
            protected override string LibelleObjet(IVariable objet) { return objet.Alias; }

            /// <summary>
            /// Copies every non-key setting from source to destination: condition, trigger,
            /// activation, front entry, labels, initialisation month, reset on employee exit,
            /// level, value with unit, and help text. The Alias is handled separately by CopieSK,
            /// so an update never changes the key.
            /// </summary>
            protected override void Copie(IVariable source, IVariable destination)
            {
                destination.ConditionAffectation = source.ConditionAffectation;
                destination.EstConditionAffectation = source.EstConditionAffectation;

                destination.DeclenchementCalcul = source.DeclenchementCalcul;

                destination.Desactivee = source.Desactivee;

                destination.FrontSaisieElements = source.FrontSaisieElements;

                destination.Libelle = source.Libelle;
                destination.LibelleCourt = source.LibelleCourt;

                destination.MoisInitialisation = source.MoisInitialisation;

                destination.ReinitialisationSortieDuSalarie = source.ReinitialisationSortieDuSalarie;

                destination.Niveau = source.Niveau;

                destination.Valeur = source.Valeur;
                destination.ValeurUnite = source.ValeurUnite;

                destination.Aide = source.Aide;
            }

            /// <summary>
            /// The secondary key written here is Alias, while RechercheBySK searches on
            /// AliasUnique.
            /// </summary>
            protected override void CopieSK(IVariable source, IVariable destination) { destination.Alias = source.Alias; }

            /// <summary>
            /// Looks the variable up in the destination by primary key, using the source InstanceId
            /// as is.
            /// </summary>
            protected override IVariable RechercheById(IVariable source)
            {
                return DestinationMainManager.PlanPaieManager.GetVariableByPK(source.InstanceId);
            }

            /// <summary>
            /// Secondary-key lookup goes through AliasUnique, not Alias.
            /// </summary>
            protected override IVariable RechercheBySK(IVariable source)
            {
                return DestinationMainManager.PlanPaieManager.GetVariableByAliasUnique(source.AliasUnique);
            }

            /// <summary>
            /// Renames a conflicting destination variable by passing its Alias and the sage flag to
            /// _addPrefixeDoublon. This is the hook used by the Rename duplicate policy below.
            /// </summary>
            protected override void RenameSK(IVariable doublon, bool sage)
            {
                doublon.Alias = _addPrefixeDoublon(doublon.Alias, sage);
            }

            /// <summary>
            /// Creates the destination variable from the source, then sets the two front flags
            /// directly on the new object.
            /// </summary>
            protected override IVariable Cree(IVariable source)
            {
                IVariable cree = New((PaieObject)source);

                // On doit le faire ici en non plus en façon normale car le dernier update ne prenant pas en compte ces propriétés
                cree.FrontActivee = source.FrontActivee;
                cree.FrontFavori = source.FrontFavori;

                return cree;
            }

            #endregion

            #region Paramétrage des actions

            /// <summary>
            /// Variables are both inserted when absent and updated when present.
            /// </summary>
            protected override TypeActionTransfert ActionTransfert
            {
                get
                {
                    return TypeActionTransfert.Insert | TypeActionTransfert.Update;
                }
            }

            /// <summary>
            /// A duplicate variable keeps existing under a prefixed Alias rather than being
            /// deleted.
            /// </summary>
            protected override TypeActionDoublon ActionDoublon
            {
                get { return TypeActionDoublon.Rename; }
            }

            #endregion

            #region Liste d'objets

            /// <summary>
            /// Returns the full variable list of the given manager, so the same method can read
            /// either side of the transfer.
            /// </summary>
            protected override IEnumerable<IVariable> GetListeObjets(IPaieMainManager mainManager)
            {
                return mainManager.PlanPaieManager.GetAllVariables();
            }

            #endregion
        }

        /// <summary>
        /// Transfers the value a variable takes for one payroll-plan update. Each version is keyed
        /// by the pair of variable id and plan-update id.
        /// </summary>
        private class TransfertVariableVersion : TransfertObjet<IVariableVersion>
        {
            #region Propriétés de base

            protected override PaieTransactableModel Model { get { return PaieModel.Instance.PlanPaieModel.VariableVersionModel; } }

            protected override string LibelleClasse { get { return "Variable - Plan paie"; } }

            /// <summary>
            /// Example: alias "V1" and update label "MAJ1" give "V1 - MAJ1". This needs both
            /// Variable and MiseAJourPlanPaie to be loaded on the object.
            /// </summary>
            protected override string LibelleObjet(IVariableVersion objet) { return objet.Variable.Alias + " - " + objet.MiseAJourPlanPaie.Libelle; }

            /// <summary>
            /// Only Valeur is version-specific data. The two ids are key fields copied by CopieSK.
            /// </summary>
            protected override void Copie(IVariableVersion source, IVariableVersion destination)
            {
                destination.Valeur = source.Valeur;
            }

            /// <summary>
            /// The secondary key is the pair of foreign ids, variable and plan update, under the
            /// property names IdVariable and IdMiseAJourPlanPlaie as spelled here.
            /// </summary>
            protected override void CopieSK(IVariableVersion source, IVariableVersion destination)
            {
                destination.IdVariable = source.IdVariable;
                destination.IdMiseAJourPlanPlaie = source.IdMiseAJourPlanPlaie;
            }

            /// <summary>
            /// Replaces a raw foreign-key id with something readable. The variable id becomes the
            /// variable Alias and the plan-update id becomes its Libelle, matched by comparing
            /// property names from the model. Any other property falls back to the base conversion.
            /// </summary>
            protected override String ConvertFK(IVariableVersion source, String propertyName)
            {
                if (PaieModel.Instance.PlanPaieModel.VariableVersionModel.IdVariableProperty.Name == propertyName)
                {
                    return source.Variable.Alias;
                }
                else if (PaieModel.Instance.PlanPaieModel.VariableVersionModel.IdMiseAJourPlanPlaieProperty.Name == propertyName)
                {
                    return source.MiseAJourPlanPaie.Libelle;
                }

                return base.ConvertFK(source, propertyName);
            }

            /// <summary>
            /// Primary-key lookup in the destination by the source InstanceId.
            /// </summary>
            protected override IVariableVersion RechercheById(IVariableVersion source)
            {
                return DestinationMainManager.PlanPaieManager.GetVariableVersionByPK(source.InstanceId);
            }

            /// <summary>
            /// Secondary-key lookup by the (variable id, plan update id) pair, so one version per
            /// variable per plan update is found.
            /// </summary>
            protected override IVariableVersion RechercheBySK(IVariableVersion source)
            {
                return DestinationMainManager.PlanPaieManager.GetVariableVersionBySK(source.IdVariable,
                     source.IdMiseAJourPlanPlaie);
            }

            /// <summary>
            /// Empty because version duplicates are deleted, not renamed.
            /// </summary>
            protected override void RenameSK(IVariableVersion doublon, bool sage) { }

            /// <summary>
            /// Creates the destination version with New, casting the source to PaieObject.
            /// </summary>
            protected override IVariableVersion Cree(IVariableVersion source)
            {
                IVariableVersion cree = New((PaieObject)source);

                return cree;
            }

            #endregion

            #region Paramétrage des actions

            protected override TypeActionTransfert ActionTransfert
            {
                get
                {
                    return TypeActionTransfert.Insert | TypeActionTransfert.Update;
                }
            }

            /// <summary>
            /// A duplicate version is removed rather than renamed, since its key is only a pair of
            /// ids.
            /// </summary>
            protected override TypeActionDoublon ActionDoublon
            {
                get { return TypeActionDoublon.Delete; }
            }

            #endregion

            #region Liste d'objets

            /// <summary>
            /// Versions are reached through their variables: every variable's Versions collection
            /// is appended in turn, giving an empty list when there are no variables.
            /// </summary>
            protected override IEnumerable<IVariableVersion> GetListeObjets(IPaieMainManager mainManager)
            {
                List<IVariableVersion> liste = new List<IVariableVersion>();

                foreach (IVariable variable in mainManager.PlanPaieManager.GetAllVariables())
                {
                    liste.AddRange(variable.Versions);
                }

                return liste;
            }

            #endregion
        }

        /// <summary>
        /// Transfers the membership of a variable in a variable group, together with its position
        /// in that group.
        /// </summary>
        private class TransfertAssociationGroupeVariable : TransfertObjet<IAssociationGroupeVariable>
        {
            #region Propriétés de base

            protected override PaieTransactableModel Model { get { return PaieModel.Instance.PlanPaieModel.AssociationGroupeVariableModel; } }

            protected override string LibelleClasse { get { return "Association Groupe - Variable"; } }

            /// <summary>
            /// Label joins group Code and variable Alias, for example "G1 - V1".
            /// </summary>
            protected override string LibelleObjet(IAssociationGroupeVariable objet) { return objet.Groupe.Code + " - " + objet.Variable.Alias; }

            /// <summary>
            /// Ordre is the only non-key field, so an update only moves the variable's position
            /// inside the group.
            /// </summary>
            protected override void Copie(IAssociationGroupeVariable source, IAssociationGroupeVariable destination)
            {
                destination.Ordre = source.Ordre;
            }

            /// <summary>
            /// Key is the group id plus variable id; both are foreign ids that ConvertFK renders as
            /// codes.
            /// </summary>
            protected override void CopieSK(IAssociationGroupeVariable source, IAssociationGroupeVariable destination)
            {
                destination.IdGroupeVariable = source.IdGroupeVariable;
                destination.IdVariable = source.IdVariable;
            }

            /// <summary>
            /// Maps the group id to the group Code and the variable id to the variable Alias. Other
            /// properties go to the base implementation.
            /// </summary>
            protected override String ConvertFK(IAssociationGroupeVariable source, String propertyName)
            {
                if (PaieModel.Instance.PlanPaieModel.AssociationGroupeVariableModel.IdGroupeVariableProperty.Name == propertyName)
                {
                    return source.Groupe.Code;
                }
                else if (PaieModel.Instance.PlanPaieModel.AssociationGroupeVariableModel.IdVariableProperty.Name == propertyName)
                {
                    return source.Variable.Alias;
                }

                return base.ConvertFK(source, propertyName);
            }

            protected override IAssociationGroupeVariable RechercheById(IAssociationGroupeVariable source)
            {
                return DestinationMainManager.PlanPaieManager.GetAssociationGroupeVariableByPK(source.InstanceId);
            }

            /// <summary>
            /// Secondary-key lookup by the (group id, variable id) pair.
            /// </summary>
            protected override IAssociationGroupeVariable RechercheBySK(IAssociationGroupeVariable source)
            {
                return DestinationMainManager.PlanPaieManager.GetAssociationGroupeVariableBySK(source.IdGroupeVariable, source.IdVariable);
            }

            /// <summary>
            /// No renaming: duplicates follow the Delete policy.
            /// </summary>
            protected override void RenameSK(IAssociationGroupeVariable doublon, bool sage) { }

            protected override IAssociationGroupeVariable Cree(IAssociationGroupeVariable source)
            {
                IAssociationGroupeVariable cree = New((PaieObject)source);

                return cree;
            }

            #endregion

            #region Paramétrage des actions

            protected override TypeActionTransfert ActionTransfert
            {
                get
                {
                    return TypeActionTransfert.Insert | TypeActionTransfert.Update;
                }
            }

            /// <summary>
            /// Duplicate associations are deleted.
            /// </summary>
            protected override TypeActionDoublon ActionDoublon
            {
                get { return TypeActionDoublon.Delete; }
            }

            #endregion

            #region Liste d'objets

            /// <summary>
            /// Flattens each group's AssociationsGroupeVariable into one list, in group order.
            /// </summary>
            protected override IEnumerable<IAssociationGroupeVariable> GetListeObjets(IPaieMainManager mainManager)
            {
                List<IAssociationGroupeVariable> liste = new List<IAssociationGroupeVariable>();

                foreach (IGroupeVariable groupe in mainManager.PlanPaieManager.GetAllGroupeVariables())
                {
                    liste.AddRange(groupe.AssociationsGroupeVariable);
                }

                return liste;
            }

            #endregion
        }

        /// <summary>
        /// Transfers tranches, keyed by Code, whose duplicates are renamed.
        /// </summary>
        private class TransfertTranche : TransfertObjet<ITranche>
        {
            #region Propriétés de base

            protected override PaieTransactableModel Model { get { return PaieModel.Instance.PlanPaieModel.TrancheModel; } }

            protected override string LibelleClasse { get { return "Tranche"; } }

            protected override string LibelleObjet(ITranche objet) { return objet.Code; }

            /// <summary>
            /// Copies the label, ceiling and floor, and the three report fields. Code stays
            /// untouched here because it is the secondary key.
            /// </summary>
            protected override void Copie(ITranche source, ITranche destination)
            {
                destination.Libelle = source.Libelle;

                destination.Plafond = source.Plafond;
                destination.Plancher = source.Plancher;

                destination.RapportPlafond = source.RapportPlafond;
                destination.RapportPlancher = source.RapportPlancher;
                destination.RapportReference = source.RapportReference;
            }

            /// <summary>
            /// Code is the tranche's secondary key and the value RechercheBySK searches on.
            /// </summary>
            protected override void CopieSK(ITranche source, ITranche destination) { destination.Code = source.Code; }

            protected override ITranche RechercheById(ITranche source)
            {
                return DestinationMainManager.PlanPaieManager.GetTrancheByPK(source.InstanceId);
            }

            /// <summary>
            /// Looks the destination tranche up by Code.
            /// </summary>
            protected override ITranche RechercheBySK(ITranche source)
            {
                return DestinationMainManager.PlanPaieManager.GetTrancheBySK(source.Code);
            }

            /// <summary>
            /// Renames a clashing tranche by prefixing its Code through _addPrefixeDoublon, with
            /// the sage flag passed through.
            /// </summary>
            protected override void RenameSK(ITranche doublon, bool sage)
            {
                doublon.Code = _addPrefixeDoublon(doublon.Code, sage);
            }

            protected override ITranche Cree(ITranche source)
            {
                ITranche cree = New((PaieObject)source);

                return cree;
            }

            #endregion

            #region Paramétrage des actions

            protected override TypeActionTransfert ActionTransfert
            {
                get
                {
                    return TypeActionTransfert.Insert | TypeActionTransfert.Update;
                }
            }

            /// <summary>
            /// Tranche duplicates are renamed, matching the non-empty RenameSK.
            /// </summary>
            protected override TypeActionDoublon ActionDoublon
            {
                get { return TypeActionDoublon.Rename; }
            }

            #endregion

            #region Liste d'objets

            /// <summary>
            /// Returns all tranches of the given manager.
            /// </summary>
            protected override IEnumerable<ITranche> GetListeObjets(IPaieMainManager mainManager)
            {
                return mainManager.PlanPaieManager.GetAllTranches();
            }

            #endregion
        }

        /// <summary>
        /// Transfers the per-plan-update values of a tranche, keyed by tranche id and plan-update
        /// id.
        /// </summary>
        private class TransfertTrancheVersion : TransfertObjet<ITrancheVersion>
        {
            #region Propriétés de base

            protected override PaieTransactableModel Model { get { return PaieModel.Instance.PlanPaieModel.TrancheVersionModel; } }

            protected override string LibelleClasse { get { return "Tranche - Plan paie"; } }

            /// <summary>
            /// Label "tranche Code - plan update Libelle", for example "T1 - MAJ1".
            /// </summary>
            protected override string LibelleObjet(ITrancheVersion objet) { return objet.Tranche.Code + " - " + objet.MiseAJourPlanPaie.Libelle; }

            /// <summary>
            /// Only ceiling, floor and reference report are versioned. The other tranche fields
            /// live on the tranche itself.
            /// </summary>
            protected override void Copie(ITrancheVersion source, ITrancheVersion destination)
            {
                destination.Plafond = source.Plafond;
                destination.Plancher = source.Plancher;
                destination.RapportReference = source.RapportReference;
            }

            /// <summary>
            /// Key pair copied as raw ids: tranche id and plan-update id.
            /// </summary>
            protected override void CopieSK(ITrancheVersion source, ITrancheVersion destination)
            {
                destination.IdTranche = source.IdTranche;
                destination.IdMiseAJourPlanPaie = source.IdMiseAJourPlanPaie;
            }

            /// <summary>
            /// Tranche id becomes the tranche Code and plan-update id becomes its Libelle. Other
            /// properties use the base conversion.
            /// </summary>
            protected override String ConvertFK(ITrancheVersion source, String propertyName)
            {
                if (PaieModel.Instance.PlanPaieModel.TrancheVersionModel.IdTrancheProperty.Name == propertyName)
                {
                    return source.Tranche.Code;
                }
                else if (PaieModel.Instance.PlanPaieModel.TrancheVersionModel.IdMiseAJourPlanPaieProperty.Name == propertyName)
                {
                    return source.MiseAJourPlanPaie.Libelle;
                }

                return base.ConvertFK(source, propertyName);
            }

            protected override ITrancheVersion RechercheById(ITrancheVersion source)
            {
                return DestinationMainManager.PlanPaieManager.GetTrancheVersionByPK(source.InstanceId);
            }

            /// <summary>
            /// Secondary-key lookup by the (tranche id, plan update id) pair.
            /// </summary>
            protected override ITrancheVersion RechercheBySK(ITrancheVersion source)
            {
                return DestinationMainManager.PlanPaieManager.GetTrancheVersionBySK(source.IdTranche, source.IdMiseAJourPlanPaie);
            }

            protected override void RenameSK(ITrancheVersion doublon, bool sage) { }

            protected override ITrancheVersion Cree(ITrancheVersion source)
            {
                ITrancheVersion cree = New((PaieObject)source);

                return cree;
            }

            #endregion

            #region Paramétrage des actions

            protected override TypeActionTransfert ActionTransfert
            {
                get
                {
                    return TypeActionTransfert.Insert | TypeActionTransfert.Update;
                }
            }

            /// <summary>
            /// Version duplicates are deleted.
            /// </summary>
            protected override TypeActionDoublon ActionDoublon
            {
                get { return TypeActionDoublon.Delete; }
            }

            #endregion

            #region Liste d'objets

            /// <summary>
            /// Collects every tranche's Versions into one list, empty when no tranche exists.
            /// </summary>
            protected override IEnumerable<ITrancheVersion> GetListeObjets(IPaieMainManager mainManager)
            {
                List<ITrancheVersion> liste = new List<ITrancheVersion>();

                foreach (ITranche tranche in mainManager.PlanPaieManager.GetAllTranches())
                {
                    liste.AddRange(tranche.Versions);
                }

                return liste;
            }

            #endregion
        }

        /// <summary>
        /// Transfers counters, keyed by Code, with duplicates renamed.
        /// </summary>
        private class TransfertCompteur : TransfertObjet<ICompteur>
        {
            #region Propriétés de base

            protected override PaieTransactableModel Model { get { return PaieModel.Instance.PlanPaieModel.CompteurModel; } }

            protected override string LibelleClasse { get { return "Compteur"; } }

            protected override string LibelleObjet(ICompteur objet) { return objet.Code; }

            /// <summary>
            /// Copies all counter settings, including two foreign ids (main counter and event
            /// nature) that ConvertFK knows how to render readably.
            /// </summary>
            protected override void Copie(ICompteur source, ICompteur destination)
            {
                destination.DelaiDePrise = source.DelaiDePrise;
                destination.DureeDePrise = source.DureeDePrise;

                // Link to another counter, copied as a raw id.
                destination.IdCompteurPrincipal = source.IdCompteurPrincipal;

                destination.Libelle = source.Libelle;

                destination.MoisInitialisation = source.MoisInitialisation;

                destination.ReinitialisationSortieDuSalarie = source.ReinitialisationSortieDuSalarie;

                destination.ConditionAffectation = source.ConditionAffectation;
                destination.Valorisation = source.Valorisation;

                // Foreign id of the event nature, copied as is.
                destination.IdNatureEvenementPris = source.IdNatureEvenementPris;

                destination.ValeurAcquise = source.ValeurAcquise;
                destination.ValeurAcquiseSupplementaire = source.ValeurAcquiseSupplementaire;
                destination.ValeurPrise = source.ValeurPrise;
                destination.ValeurPriseSupplementaire = source.ValeurPriseSupplementaire;
            }

            /// <summary>
            /// Code is the counter's secondary key.
            /// </summary>
            protected override void CopieSK(ICompteur source, ICompteur destination) { destination.Code = source.Code; }

            /// <summary>
            /// Main-counter id becomes that counter's Code, and event-nature id becomes the nature
            /// Code. Both read navigation properties of the source.
            /// </summary>
            protected override String ConvertFK(ICompteur source, String propertyName)
            {
                if (PaieModel.Instance.PlanPaieModel.CompteurModel.IdCompteurPrincipalProperty.Name == propertyName)
                {
                    return source.CompteurPrincipal.Code;
                }
                else if (PaieModel.Instance.PlanPaieModel.CompteurModel.IdNatureEvenementPrisProperty.Name == propertyName)
                {
                    return source.NatureEvenement.Code;
                }

                return base.ConvertFK(source, propertyName);
            }

            protected override ICompteur RechercheById(ICompteur source)
            {
                return DestinationMainManager.PlanPaieManager.GetCompteurByPK(source.InstanceId);
            }

            /// <summary>
            /// Looks the destination counter up by Code.
            /// </summary>
            protected override ICompteur RechercheBySK(ICompteur source)
            {
                return DestinationMainManager.PlanPaieManager.GetCompteurBySK(source.Code);
            }

            /// <summary>
            /// Prefixes the clashing counter's Code through _addPrefixeDoublon.
            /// </summary>
            protected override void RenameSK(ICompteur doublon, bool sage)
            {
                doublon.Code = _addPrefixeDoublon(doublon.Code, sage);
            }

            protected override ICompteur Cree(ICompteur source)
            {
                ICompteur cree = New((PaieObject)source);

                return cree;
            }

            #endregion

            #region Paramétrage des actions

            protected override TypeActionTransfert ActionTransfert
            {
                get
                {
                    return TypeActionTransfert.Insert | TypeActionTransfert.Update;
                }
            }

            /// <summary>
            /// Counter duplicates are renamed.
            /// </summary>
            protected override TypeActionDoublon ActionDoublon
            {
                get { return TypeActionDoublon.Rename; }
            }

            #endregion

            #region Liste d'objets

            /// <summary>
            /// Returns every counter of the given manager.
            /// </summary>
            protected override IEnumerable<ICompteur> GetListeObjets(IPaieMainManager mainManager)
            {
                return mainManager.PlanPaieManager.GetAllCompteurs();
            }

            #endregion
        }

        /// <summary>
        /// Transfers counter values per plan update, keyed by counter id and plan-update id.
        /// </summary>
        private class TransfertCompteurVersion : TransfertObjet<ICompteurVersion>
        {
            #region Propriétés de base

            protected override PaieTransactableModel Model { get { return PaieModel.Instance.PlanPaieModel.CompteurVersionModel; } }

            protected override string LibelleClasse { get { return "Compteur - Plan paie"; } }

            protected override string LibelleObjet(ICompteurVersion objet) { return objet.Compteur.Code + " - " + objet.MiseAJourPlanPaie.Libelle; }

            /// <summary>
            /// Only the four acquired/taken values, with their supplementary counterparts, vary by
            /// plan update.
            /// </summary>
            protected override void Copie(ICompteurVersion source, ICompteurVersion destination)
            {
                destination.ValeurAcquise = source.ValeurAcquise;
                destination.ValeurAcquiseSupplementaire = source.ValeurAcquiseSupplementaire;
                destination.ValeurPrise = source.ValeurPrise;
                destination.ValeurPriseSupplementaire = source.ValeurPriseSupplementaire;
            }

            protected override void CopieSK(ICompteurVersion source, ICompteurVersion destination)
            {
                destination.IdCompteur = source.IdCompteur;
                destination.IdMiseAJourPlanPaie = source.IdMiseAJourPlanPaie;
            }

            /// <summary>
            /// Counter id becomes the counter Code and plan-update id becomes its Libelle. Any
            /// other property falls back to the base.
            /// </summary>
            protected override String ConvertFK(ICompteurVersion source, String propertyName)
            {
                if (PaieModel.Instance.PlanPaieModel.CompteurVersionModel.IdCompteurProperty.Name == propertyName)
                {
                    return source.Compteur.Code;
                }
                else if (PaieModel.Instance.PlanPaieModel.CompteurVersionModel.IdMiseAJourPlanPaieProperty.Name == propertyName)
                {
                    return source.MiseAJourPlanPaie.Libelle;
                }

                return base.ConvertFK(source, propertyName);
            }

            protected override ICompteurVersion RechercheById(ICompteurVersion source)
            {
                return DestinationMainManager.PlanPaieManager.GetCompteurVersionByPK(source.InstanceId);
            }

            /// <summary>
            /// Secondary-key lookup by the (counter id, plan update id) pair.
            /// </summary>
            protected override ICompteurVersion RechercheBySK(ICompteurVersion source)
            {
                return DestinationMainManager.PlanPaieManager.GetCompteurVersionBySK(source.IdCompteur, source.IdMiseAJourPlanPaie);
            }

            protected override void RenameSK(ICompteurVersion doublon, bool sage) { }

            protected override ICompteurVersion Cree(ICompteurVersion source)
            {
                ICompteurVersion cree = New((PaieObject)source);

                return cree;
            }

            #endregion

            #region Paramétrage des actions

            protected override TypeActionTransfert ActionTransfert
            {
                get
                {
                    return TypeActionTransfert.Insert | TypeActionTransfert.Update;
                }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                get { return TypeActionDoublon.Delete; }
            }

            #endregion

            #region Liste d'objets

            /// <summary>
            /// Appends each counter's Versions in turn, giving one flat list.
            /// </summary>
            protected override IEnumerable<ICompteurVersion> GetListeObjets(IPaieMainManager mainManager)
            {
                List<ICompteurVersion> liste = new List<ICompteurVersion>();

                foreach (ICompteur compteur in mainManager.PlanPaieManager.GetAllCompteurs())
                {
                    liste.AddRange(compteur.Versions);
                }

                return liste;
            }

            #endregion
        }

        private partial class TransfertAssociationGroupeCompteur : TransfertObjet<IAssociationGroupeCompteur>
        {
            #region Propriétés de base

            /// <summary>
            /// Model of the group–counter association, from the shared PaieModel.
            /// </summary>
            protected override PaieTransactableModel Model { get { return PaieModel.Instance.PlanPaieModel.AssociationGroupeCompteurModel; } }

            protected override string LibelleClasse { get { return "Association Groupe - Compteur"; } }

            /// <summary>
            /// Label "group Code - counter Code", for example "G1 - C1".
            /// </summary>
            protected override string LibelleObjet(IAssociationGroupeCompteur objet) { return objet.Groupe.Code + " - " + objet.Compteur.Code; }

            /// <summary>
            /// Ordre is the only copied data, the counter's position inside the group.
            /// </summary>
            protected override void Copie(IAssociationGroupeCompteur source, IAssociationGroupeCompteur destination)
            {
                destination.Ordre = source.Ordre;
            }

            /// <summary>
            /// Key pair: group id, stored in IdGroupeVariable, and counter id.
            /// </summary>
            protected override void CopieSK(IAssociationGroupeCompteur source, IAssociationGroupeCompteur destination)
            {
                destination.IdGroupeVariable = source.IdGroupeVariable;
                destination.IdCompteur = source.IdCompteur;
            }

            /// <summary>
            /// Group id becomes the group Code and counter id becomes the counter Code. Other
            /// properties are delegated to the base.
            /// </summary>
            protected override String ConvertFK(IAssociationGroupeCompteur source, String propertyName)
            {
                if (PaieModel.Instance.PlanPaieModel.AssociationGroupeCompteurModel.IdGroupeVariableProperty.Name == propertyName)
                {
                    return source.Groupe.Code;
                }
                else if (PaieModel.Instance.PlanPaieModel.AssociationGroupeCompteurModel.IdCompteurProperty.Name == propertyName)
                {
                    return source.Compteur.Code;
                }

                return base.ConvertFK(source, propertyName);
            }

            #endregion
        }

        #endregion
    }
}
