/*
 * Transfers payroll-plan configuration records between payroll databases. It covers profile–rubric
 * and profile–variable settings, counter-element versions, grid entry models and their lines,
 * parametrable checks, and DUCS code formats, organism extensions and suffixes. Each nested class
 * specializes the generic TransfertObjet<T> for one record type by overriding its hooks: the
 * model, display labels, non-key copy (Copie), key copy (CopieSK), lookup by primary or secondary
 * key in DestinationMainManager, creation, duplicate renaming, and the list of records read from a
 * given manager. The Insert/Update flags and the Delete or Rename duplicate policy are declared
 * per class through ActionTransfert and ActionDoublon.
 */
using System;
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using TypeProfil = AlteTra.Model.PlanPaie.TypeProfilEnum;

namespace AlteTra.Orchestra.Velnefen.Administration
{
	internal static partial class TransfertDonnees
	{
		private partial class TransfertElementProfilCompteurVersion : TransfertObjet<IElementProfilCompteurVersion>
		{
            /// <summary>
            /// Both flags are combined with a bitwise OR, so versions of counter elements may be
            /// inserted as new records and may also update an existing match.
            /// </summary>
            protected override TypeActionTransfert ActionTransfert
            {
                get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
            }

            /// <summary>
            /// Duplicates of counter-element versions are deleted rather than renamed, since a
            /// version has no code that a prefix could be added to here.
            /// </summary>
            protected override TypeActionDoublon ActionDoublon
            {
                get { return TypeActionDoublon.Delete; }
            }

            /// <summary>
            /// Flattens the versions of every counter element of every profile returned by
            /// _getListeProfils into one new list. A profile without counter elements, or an
            /// element without versions, adds nothing. With no profiles, the result is an empty
            /// list rather than null.
            /// </summary>
            protected override IEnumerable<IElementProfilCompteurVersion> GetListeObjets(IPaieMainManager mainManager)
			{
				List<IElementProfilCompteurVersion> liste = new List<IElementProfilCompteurVersion>();
				foreach (IProfil profil in _getListeProfils(mainManager))
					foreach (IElementProfilCompteur epc in profil.ElementsProfilCompteur)
						liste.AddRange(epc.Versions);

				return liste;
			}
		}

        /// <summary>
        /// Transfers the per-profile settings of a rubric, identified by the pair (profile,
        /// rubric). Settings attached to the common profile are redirected to the destination's
        /// common profile in both the key copy and the key lookup.
        /// </summary>
        private class TransfertParametrageProfilRubrique : TransfertObjet<IParametrageProfilRubrique>
        {
            #region Propriétés

            protected override PaieTransactableModel Model
            {
                // The model comes from the PaieModel singleton on each read, so all transfer
                // classes share the same metadata instance.
                get { return PaieModel.Instance.PlanPaieModel.ParametrageProfilRubriqueModel; }
            }

            protected override string LibelleClasse
            {
                get { return "Paramétrage Profil - Rubrique"; }
            }

            /// <summary>
            /// Builds the label as profile label, dash, rubric code, for example "Cadre - R100". It
            /// dereferences both navigation properties, so a setting whose Profil or Rubrique is
            /// not loaded would throw here.
            /// </summary>
            protected override string LibelleObjet(IParametrageProfilRubrique objet)
            {
                return objet.Profil.Label + " - " + objet.Rubrique.Code;
            }

            #endregion

            #region Copie

            /// <summary>
            /// Copies only the non-key fields. The two key columns are written by CopieSK, so this
            /// method can run on an existing destination record without moving it to another
            /// profile or rubric.
            /// </summary>
            protected override void Copie(IParametrageProfilRubrique source, IParametrageProfilRubrique destination)
            {
                // NON GERE : IdProfil (car pk) traité dans CopieSK
                // NON GERE : IdRubrique (car pk) traité dans CopieSK
                destination.FrontActivee = source.FrontActivee;
                destination.FrontFavori = source.FrontFavori;
                // TypeProfil is copied as stored on the setting itself. CopieSK and RechercheBySK
                // instead test the TypeProfil of the linked Profil object.
                destination.TypeProfil = source.TypeProfil;
            }

            /// <summary>
            /// A setting whose profile is of type Commun is attached to the destination's own
            /// ProfilCommun.InstanceId instead of keeping the source IdProfil. Every other profile
            /// keeps its source id as is, and IdRubrique is always copied unchanged.
            /// </summary>
            protected override void CopieSK(IParametrageProfilRubrique source, IParametrageProfilRubrique destination)
            {
                if (source.Profil.TypeProfil == TypeProfil.Commun)
                {
                    destination.IdProfil = DestinationMainManager.PlanPaieManager.ProfilCommun.InstanceId;
                }
                else
                {
                    destination.IdProfil = source.IdProfil;
                }
                destination.IdRubrique = source.IdRubrique;
            }

            protected override string ConvertFK(IParametrageProfilRubrique source, string propertyName)
            {
                // Maps a foreign-key property name to a readable value: the profile label for
                // IdProfil and the rubric code for IdRubrique. The match is a string comparison
                // against the model's property names, and any other property falls back to the
                // base implementation.
                if (PaieModel.Instance.PlanPaieModel.ParametrageProfilRubriqueModel.IdProfilProperty.Name == propertyName) return source.Profil.Label;
                if (PaieModel.Instance.PlanPaieModel.ParametrageProfilRubriqueModel.IdRubriqueProperty.Name == propertyName) return source.Rubrique.Code;
                return base.ConvertFK(source, propertyName);
            }

            #endregion

            #region Recherche

            protected override IParametrageProfilRubrique RechercheById(IParametrageProfilRubrique source)
            {
                // Looks up a record in the destination by the source's InstanceId, that is, the
                // same primary key on both sides.
                return DestinationMainManager.PlanPaieManager.GetParametrageProfilRubriqueByPK(source.InstanceId);
            }

            protected override IParametrageProfilRubrique RechercheBySK(IParametrageProfilRubrique source)
            {
                // Applies the same Commun-profile redirection as CopieSK, so the searched key
                // equals the key CopieSK would write. For example, a source setting on the common
                // profile with rubric 12 is searched as (destination ProfilCommun id, 12). If the
                // two methods differed, this lookup would not find the record that CopieSK
                // produces.
                return DestinationMainManager.PlanPaieManager.GetParametrageProfilRubriqueBySK(source.Profil.TypeProfil == TypeProfil.Commun ? DestinationMainManager.PlanPaieManager.ProfilCommun.InstanceId : source.IdProfil, source.IdRubrique);
            }

            #endregion

            #region Renommage

            /// <summary>
            /// This method is left empty because ActionDoublon is Delete for this class, so
            /// duplicate settings are removed and never renamed.
            /// </summary>
            protected override void RenameSK(IParametrageProfilRubrique doublon, bool sage)
            {
                // NON GERE (car pas de cas possible)
            }

            #endregion

            #region Création

            /// <summary>
            /// New comes from the base class. No child collection is attached afterwards because a
            /// profile–rubric setting owns none.
            /// </summary>
            protected override IParametrageProfilRubrique Cree(IParametrageProfilRubrique source)
            {
                IParametrageProfilRubrique destination = New(source);
                // NON GERE : Pas de collection à gérer
                return destination;
            }

            #endregion

            #region Action

            /// <summary>
            /// Settings may be both inserted and updated.
            /// </summary>
            protected override TypeActionTransfert ActionTransfert
            {
                get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
            }

            /// <summary>
            /// A duplicate profile–rubric setting is deleted, which matches the empty RenameSK
            /// above.
            /// </summary>
            protected override TypeActionDoublon ActionDoublon
            {
                get { return TypeActionDoublon.Delete; }
            }

            protected override IEnumerable<IParametrageProfilRubrique> GetListeObjets(IPaieMainManager mainManager)
            {
                // On exporte les éléments de paramétrages depuis les profils
                // parce que seul l'administration est visée par cet utilitaire, et il n'y a pas d'élément paramétrés par défaut 
                List<IParametrageProfilRubrique> liste = new List<IParametrageProfilRubrique>();
                // Collects the rubric settings of each profile returned by _getListeProfils into
                // one list. It returns an empty list when there are no profiles or no settings.
                foreach (IProfil profil in _getListeProfils(mainManager))
                    liste.AddRange(profil.ParametragesProfilRubrique);

                return liste;
            }

            #endregion
        }

        /// <summary>
        /// This is the variable counterpart of TransfertParametrageProfilRubrique. It has the same
        /// key pair, with IdVariable in place of IdRubrique, and the same redirection of
        /// common-profile settings to the destination's common profile.
        /// </summary>
        private class TransfertParametrageProfilVariable : TransfertObjet<IParametrageProfilVariable>
        {
            #region Propriétés

            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.PlanPaieModel.ParametrageProfilVariableModel; }
            }

            protected override string LibelleClasse
            {
                get { return "Paramétrage Profil - Variable"; }
            }

            protected override string LibelleObjet(IParametrageProfilVariable objet)
            {
                // Builds the label as profile label, dash, variable alias, for example "Cadre -
                // V_PRIME". Both Profil and Variable must be loaded.
                return objet.Profil.Label + " - " + objet.Variable.Alias;
            }

            #endregion

            #region Copie

            /// <summary>
            /// Only the non-key fields are copied here. IdProfil and IdVariable are set by CopieSK.
            /// </summary>
            protected override void Copie(IParametrageProfilVariable source, IParametrageProfilVariable destination)
            {
                // NON GERE : IdProfil (car pk) traité dans CopieSK
                // NON GERE : IdVariable (car pk) traité dans CopieSK
                destination.FrontActivee = source.FrontActivee;
                destination.FrontFavori = source.FrontFavori;
                destination.TypeProfil = source.TypeProfil;
            }

            protected override void CopieSK(IParametrageProfilVariable source, IParametrageProfilVariable destination)
            {
                // A setting on a profile of type Commun is moved onto the destination's
                // ProfilCommun.InstanceId. Settings on other profiles keep their source IdProfil.
                if (source.Profil.TypeProfil == TypeProfil.Commun)
                {
                    destination.IdProfil = DestinationMainManager.PlanPaieManager.ProfilCommun.InstanceId;
                }
                else
                {
                    destination.IdProfil = source.IdProfil;
                }
                destination.IdVariable = source.IdVariable;
            }

            protected override string ConvertFK(IParametrageProfilVariable source, string propertyName)
            {
                // Returns the profile label for IdProfil and the variable alias for IdVariable.
                // Other property names go to the base implementation.
                if (PaieModel.Instance.PlanPaieModel.ParametrageProfilVariableModel.IdProfilProperty.Name == propertyName) return source.Profil.Label;
                if (PaieModel.Instance.PlanPaieModel.ParametrageProfilVariableModel.IdVariableProperty.Name == propertyName) return source.Variable.Alias;
                return base.ConvertFK(source, propertyName);
            }

            #endregion

            #region Recherche

            protected override IParametrageProfilVariable RechercheById(IParametrageProfilVariable source)
            {
                // The primary-key lookup reuses the source InstanceId unchanged.
                return DestinationMainManager.PlanPaieManager.GetParametrageProfilVariableByPK(source.InstanceId);
            }

            protected override IParametrageProfilVariable RechercheBySK(IParametrageProfilVariable source)
            {
                // Searches with the same redirected profile id that CopieSK writes, paired with
                // the unchanged IdVariable, so an existing common-profile setting in the
                // destination is matched.
                return DestinationMainManager.PlanPaieManager.GetParametrageProfilVariableBySK(source.Profil.TypeProfil == TypeProfil.Commun ? DestinationMainManager.PlanPaieManager.ProfilCommun.InstanceId : source.IdProfil, source.IdVariable);
            }

            #endregion

            #region Renommage

            /// <summary>
            /// Renaming is never needed because duplicates of this class are deleted (ActionDoublon
            /// is Delete).
            /// </summary>
            protected override void RenameSK(IParametrageProfilVariable doublon, bool sage)
            {
                // NON GERE (car pas de cas possible)
            }

            #endregion

            #region Création

            protected override IParametrageProfilVariable Cree(IParametrageProfilVariable source)
            {
                // New creates the destination record from the source. There is no child collection
                // to copy.
                IParametrageProfilVariable destination = New(source);
                // NON GERE : Pas de collection à gérer
                return destination;
            }

            #endregion

            #region Action

            protected override TypeActionTransfert ActionTransfert
            {
                get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                // Duplicate profile–variable settings are deleted, not renamed.
                get { return TypeActionDoublon.Delete; }
            }

            protected override IEnumerable<IParametrageProfilVariable> GetListeObjets(IPaieMainManager mainManager)
            {
                // On exporte les éléments de paramétrages depuis les profils
                // parce que seul l'administration est visée par cet utilitaire, et il n'y a pas d'élément paramétrés par défaut 
                List<IParametrageProfilVariable> liste = new List<IParametrageProfilVariable>();
                // Gathers the variable settings of every profile returned by _getListeProfils. The
                // result is empty when no profile has any.
                foreach (IProfil profil in _getListeProfils(mainManager))
                    liste.AddRange(profil.ParametragesProfilVariable);

                return liste;
            }

            #endregion
        }

        /// <summary>
        /// Transfers grid entry models, identified by their Code. A model that the user has
        /// modified in the destination keeps its own label and scope flags. Its lines are
        /// transferred separately by TransfertModeleSaisieGrilleLigne.
        /// </summary>
        private class TransfertModeleSaisieGrille : TransfertObjet<IModeleSaisieGrille>
        {
            #region Propriétés

            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.PlanPaieModel.ModeleSaisieGrilleModel; }
            }

            protected override string LibelleClasse
            {
                get { return "ModeleSaisieGrille"; }
            }

            protected override string LibelleObjet(IModeleSaisieGrille objet)
            {
                return objet.Code;
            }

            #endregion

            #region Copie

            /// <summary>
            /// The guard tests the destination record. When ModifieUtilisateur is true there,
            /// Libelle and the three Tous* scope flags are left untouched, so a user's edits
            /// survive a later transfer.
            /// </summary>
            protected override void Copie(IModeleSaisieGrille source, IModeleSaisieGrille destination)
            {
                // NON GERE : Code (car pk) traité dans CopieSK
                if (!destination.ModifieUtilisateur)
                {
                    destination.Libelle = source.Libelle;
                    destination.TousEtablissements = source.TousEtablissements;
                    destination.TousSalaries = source.TousSalaries;
                    destination.TousStatuts = source.TousStatuts;
                }
                // NON GERE : Lignes
            }

            protected override void CopieSK(IModeleSaisieGrille source, IModeleSaisieGrille destination)
            {
                // Code is the secondary key used by RechercheBySK and RenameSK.
                destination.Code = source.Code;
            }

            #endregion

            #region Recherche

            protected override IModeleSaisieGrille RechercheById(IModeleSaisieGrille source)
            {
                return DestinationMainManager.PlanPaieManager.GetModeleSaisieGrilleByPK(source.InstanceId);
            }

            protected override IModeleSaisieGrille RechercheBySK(IModeleSaisieGrille source)
            {
                // Matches an existing destination model by Code alone.
                return DestinationMainManager.PlanPaieManager.GetModeleSaisieGrilleBySK(source.Code);
            }

            #endregion

            #region Renommage

            protected override void RenameSK(IModeleSaisieGrille doublon, bool sage)
            {
                // Because ActionDoublon is Rename, a duplicate's Code is replaced by the result of
                // _addPrefixeDoublon. That result depends on the sage flag passed by the caller.
                doublon.Code = _addPrefixeDoublon(doublon.Code, sage);
            }

            #endregion

            #region Création

            protected override IModeleSaisieGrille Cree(IModeleSaisieGrille source)
            {
                IModeleSaisieGrille destination = New(source);
                // Utilise is copied only when the record is created. Copie never sets it, so an
                // update leaves the destination's value unchanged.
                destination.Utilise = source.Utilise;
                // NON GERE : Lignes
                return destination;
            }

            #endregion

            #region Action

            protected override TypeActionTransfert ActionTransfert
            {
                get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                get { return TypeActionDoublon.Rename; }
            }

            protected override IEnumerable<IModeleSaisieGrille> GetListeObjets(IPaieMainManager mainManager)
            {
                // Every grid model in the manager is sent. Unlike the profile settings, this list
                // is not filtered through _getListeProfils.
                return mainManager.PlanPaieManager.GetAllModeleSaisieGrilles();
            }

            #endregion
        }

        /// <summary>
        /// Transfers the lines of grid entry models. Each line points to its parent model through
        /// IdModeleSaisie and to a rubric or a variable.
        /// </summary>
        private class TransfertModeleSaisieGrilleLigne : TransfertObjet<IModeleSaisieGrilleLigne>
        {
            #region Propriétés

            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.PlanPaieModel.ModeleSaisieGrilleLigneModel; }
            }

            protected override string LibelleClasse
            {
                get { return "ModeleSaisieGrille Lignes"; }
            }

            protected override string LibelleObjet(IModeleSaisieGrilleLigne objet)
            {
                return objet.ModeleSaisieGrille.Code;
            }

            #endregion

            #region Copie

            /// <summary>
            /// The guard reads ModifieUtilisateur from the destination line's parent model. When
            /// the user has modified that model, none of its lines have their column order, rubric
            /// or variable overwritten.
            /// </summary>
            protected override void Copie(IModeleSaisieGrilleLigne source, IModeleSaisieGrilleLigne destination)
            {

                if (!destination.ModeleSaisieGrille.ModifieUtilisateur)
                {
                    // NON GERE : IdModeleSaisie (car pk) traité dans CopieSK
                    destination.OrdreColonne = source.OrdreColonne;
                    destination.IdRubrique = source.IdRubrique;
                    destination.IdVariable = source.IdVariable;
                }
            }

            protected override void CopieSK(IModeleSaisieGrilleLigne source, IModeleSaisieGrilleLigne destination)
            {
                // The parent link is copied whatever the state of ModifieUtilisateur, because this
                // key copy is not guarded the way Copie is.
                destination.IdModeleSaisie = source.IdModeleSaisie;
            }

            protected override string ConvertFK(IModeleSaisieGrilleLigne source, string propertyName)
            {
                // Returns readable values for the three foreign keys: the parent model code, the
                // variable alias and the rubric code. Each one dereferences its navigation
                // property.
                if (PaieModel.Instance.PlanPaieModel.ModeleSaisieGrilleLigneModel.IdModeleSaisieProperty.Name == propertyName) return source.ModeleSaisieGrille.Code;
                if (PaieModel.Instance.PlanPaieModel.ModeleSaisieGrilleLigneModel.IdVariableProperty.Name == propertyName) return source.Variable.Alias;
                if (PaieModel.Instance.PlanPaieModel.ModeleSaisieGrilleLigneModel.IdRubriqueProperty.Name == propertyName) return source.Rubrique.Code;
                return base.ConvertFK(source, propertyName);
            }

            #endregion

            #region Recherche

            protected override IModeleSaisieGrilleLigne RechercheById(IModeleSaisieGrilleLigne source)
            {
                return DestinationMainManager.PlanPaieManager.GetModeleSaisieGrilleLigneByPK(source.InstanceId);
            }

            protected override IModeleSaisieGrilleLigne RechercheBySK(IModeleSaisieGrilleLigne source)
            {
                // The search key combines the parent model id, the column order and the line's own
                // InstanceId. Two lines at the same column order of one model are therefore told
                // apart by their id.
                return DestinationMainManager.PlanPaieManager.GetModeleSaisieGrilleLigneBySK(source.IdModeleSaisie, source.OrdreColonne, source.InstanceId);
            }

            #endregion

            #region Renommage

            /// <summary>
            /// Renaming is never needed here because duplicate lines are deleted (ActionDoublon is
            /// Delete).
            /// </summary>
            protected override void RenameSK(IModeleSaisieGrilleLigne doublon, bool sage)
            {
                // NON GERE (car pas de cas possible)
            }

            #endregion

            #region Création

            protected override IModeleSaisieGrilleLigne Cree(IModeleSaisieGrilleLigne source)
            {
                // New builds the line from the source. A line has no child collection to copy.
                IModeleSaisieGrilleLigne destination = New(source);
                return destination;
            }

            #endregion

            #region Action

            protected override TypeActionTransfert ActionTransfert
            {
                get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                // A duplicate line is deleted rather than renamed.
                get { return TypeActionDoublon.Delete; }
            }

            protected override IEnumerable<IModeleSaisieGrilleLigne> GetListeObjets(IPaieMainManager mainManager)
            {
                List<IModeleSaisieGrilleLigne> liste = new List<IModeleSaisieGrilleLigne>();
                // Flattens the Lines of every grid model into one list. A model with no lines adds
                // nothing.
                foreach (IModeleSaisieGrille modele in mainManager.PlanPaieManager.GetAllModeleSaisieGrilles())
                    liste.AddRange(modele.Lignes);

                return liste;
            }

            #endregion
        }

        /// <summary>
        /// Transfers parametrable checks, identified by Code, from the InfosGlobales model.
        /// Duplicates are renamed with the doublon prefix.
        /// </summary>
        private class TransfertControleParametrable : TransfertObjet<IControleParametrable>
        {
            #region Propriétés

            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.InfosGlobalesModel.ControleParametrableModel; }
            }

            protected override string LibelleClasse
            {
                get { return "ControleParametrable"; }
            }

            protected override string LibelleObjet(IControleParametrable objet)
            {
                return objet.Code;
            }

            #endregion

            #region Copie

            /// <summary>
            /// Unlike the grid models, this copy has no ModifieUtilisateur guard. Every listed
            /// field, including the activation condition, the validity dates and the message, is
            /// overwritten on update.
            /// </summary>
            protected override void Copie(IControleParametrable source, IControleParametrable destination)
            {
                // NON GERE : Code (car pk) traité dans CopieSK
                destination.BlocageChangementPeriode = source.BlocageChangementPeriode;
                destination.ConditionActivation = source.ConditionActivation;
                destination.DateDebut = source.DateDebut;
                destination.DateFin = source.DateFin;
                destination.Libelle = source.Libelle;
                destination.Message = source.Message;
                destination.Niveau = source.Niveau;
                destination.Type = source.Type;
            }

            protected override void CopieSK(IControleParametrable source, IControleParametrable destination)
            {
                // Code is the secondary key used by RechercheBySK and RenameSK.
                destination.Code = source.Code;
            }

            #endregion

            #region Recherche

            protected override IControleParametrable RechercheById(IControleParametrable source)
            {
                return DestinationMainManager.InfosGlobalesManager.GetControleParametrableByPK(source.InstanceId);
            }

            protected override IControleParametrable RechercheBySK(IControleParametrable source)
            {
                // Finds an existing destination check by Code only.
                return DestinationMainManager.InfosGlobalesManager.GetControleParametrableBySK(source.Code);
            }

            #endregion

            #region Renommage

            protected override void RenameSK(IControleParametrable doublon, bool sage)
            {
                // Replaces the duplicate's Code with a prefixed code from _addPrefixeDoublon,
                // using the caller's sage flag.
                doublon.Code = _addPrefixeDoublon(doublon.Code, sage);
            }

            #endregion

            #region Création

            protected override IControleParametrable Cree(IControleParametrable source)
            {
                IControleParametrable destination = New(source);
                // Desactive is set only when the check is created. Copie does not touch it, so a
                // check disabled in the destination stays disabled after an update.
                destination.Desactive = source.Desactive;
                return destination;
            }

            #endregion

            #region Action

            protected override TypeActionTransfert ActionTransfert
            {
                get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                get { return TypeActionDoublon.Rename; }
            }

            protected override IEnumerable<IControleParametrable> GetListeObjets(IPaieMainManager mainManager)
            {
                // All parametrable checks of the manager are sent, without filtering.
                return mainManager.InfosGlobalesManager.GetAllControleParametrables();
            }

            #endregion
        }

        /// <summary>
        /// Transfers DUCS code formats, identified by Code. Only Libelle is copied besides the key.
        /// </summary>
        private class TransfertFormatCodeDUCS : TransfertObjet<IFormatCodeDUCS>
        {
            #region Propriétés

            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.DeclarationDUCSModel.FormatCodeDUCSModel; }
            }

            protected override string LibelleClasse
            {
                get { return "Format Code DUCS"; }
            }

            protected override string LibelleObjet(IFormatCodeDUCS objet)
            {
                return objet.Code + " - " + objet.Libelle;
            }

            #endregion

            #region Copie

            /// <summary>
            /// Only Libelle is copied. The suffix foreign keys named in ConvertFK are not set by
            /// this method.
            /// </summary>
            protected override void Copie(IFormatCodeDUCS source, IFormatCodeDUCS destination)
            {
                // NON GERE : Code (car pk) traité dans CopieSK
                destination.Libelle = source.Libelle;
            }

            protected override string ConvertFK(IFormatCodeDUCS source, string propertyName)
            {
                // For the suffix properties, this method returns fixed French captions instead of
                // values read from the source record. Any other property falls back to the base
                // implementation.
                if (PaieModel.Instance.DeclarationDUCSModel.FormatCodeDUCSModel.IdSuffixeMontantProperty.Name == propertyName) return "Suffixe montant";
                if (PaieModel.Instance.DeclarationDUCSModel.FormatCodeDUCSModel.IdxSuffixeMontant2Index.Name == propertyName) return "Suffixe montant 2";
                if (PaieModel.Instance.DeclarationDUCSModel.FormatCodeDUCSModel.IdSuffixePourcentageCotisationProperty.Name == propertyName) return "Pourcentage cotisation";
                if (PaieModel.Instance.DeclarationDUCSModel.FormatCodeDUCSModel.IdSuffixeQuantite2Property.Name == propertyName) return "Quantité 2";
                return base.ConvertFK(source, propertyName);
            }

            protected override void CopieSK(IFormatCodeDUCS source, IFormatCodeDUCS destination)
            {
                // Code is the secondary key used by RechercheBySK and RenameSK.
                destination.Code = source.Code;
            }

            #endregion

            #region Recherche

            protected override IFormatCodeDUCS RechercheById(IFormatCodeDUCS source)
            {
                return DestinationMainManager.DeclarationDUCSManager.GetFormatCodeDUCSByPK(source.InstanceId);
            }

            protected override IFormatCodeDUCS RechercheBySK(IFormatCodeDUCS source)
            {
                // Matches an existing destination format by Code alone.
                return DestinationMainManager.DeclarationDUCSManager.GetFormatCodeDUCSBySK(source.Code);
            }

            #endregion

            #region Renommage

            protected override void RenameSK(IFormatCodeDUCS doublon, bool sage)
            {
                // Duplicate formats keep their other fields, and only their Code is prefixed
                // through _addPrefixeDoublon.
                doublon.Code = _addPrefixeDoublon(doublon.Code, sage);
            }

            #endregion

            #region Création

            protected override IFormatCodeDUCS Cree(IFormatCodeDUCS source)
            {
                // New builds the destination format. No child collection is attached.
                IFormatCodeDUCS destination = New(source);
                // NON GERE : Pas de collection à gérer
                return destination;
            }

            #endregion

            #region Action

            protected override TypeActionTransfert ActionTransfert
            {
                get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                // Duplicate formats are renamed rather than deleted.
                get { return TypeActionDoublon.Rename; }
            }

            protected override IEnumerable<IFormatCodeDUCS> GetListeObjets(IPaieMainManager mainManager)
            {
                // Every DUCS code format of the manager is sent.
                return mainManager.DeclarationDUCSManager.GetAllFormatCodeDUCSs();
            }

            #endregion
        }

        /// <summary>
        /// Transfers the DUCS extension of an organism, keyed by IdOrganisme. It copies payment
        /// mode, the not-declared flag and periodicity.
        /// </summary>
        private class TransfertOrganismeDUCS : TransfertObjet<IOrganismeDUCS>
        {
            #region Propriétés

            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.DeclarationDUCSModel.OrganismeDUCSModel; }
            }

            protected override string LibelleClasse
            {
                get { return "Extension d'organisme DUCS"; }
            }

            protected override string LibelleObjet(IOrganismeDUCS objet)
            {
                // Returns an empty string, so no per-record label is built for organism
                // extensions.
                return "";
            }

            #endregion

            #region Copie

            protected override void Copie(IOrganismeDUCS source, IOrganismeDUCS destination)
            {
                destination.ModePaiement = source.ModePaiement;
                destination.NonDeclare = source.NonDeclare;
                destination.Periodicite = source.Periodicite;
            }

            protected override void CopieSK(IOrganismeDUCS source, IOrganismeDUCS destination)
            {
                // IdOrganisme is the only key column copied here, and the other fields are set by
                // Copie.
                destination.IdOrganisme = source.IdOrganisme;
            }

            #endregion

            #region Recherche

            protected override IOrganismeDUCS RechercheById(IOrganismeDUCS source)
            {
                return DestinationMainManager.DeclarationDUCSManager.GetOrganismeDUCSByPK(source.InstanceId);
            }

            protected override IOrganismeDUCS RechercheBySK(IOrganismeDUCS source)
            {
                // Matches on IdOrganisme alone, the same key that CopieSK writes.
                return DestinationMainManager.DeclarationDUCSManager.GetOrganismeDUCSBySK(source.IdOrganisme);
            }

            #endregion

            #region Renommage

            /// <summary>
            /// Renaming is never needed because duplicate extensions are deleted (ActionDoublon is
            /// Delete).
            /// </summary>
            protected override void RenameSK(IOrganismeDUCS doublon, bool sage)
            {
								// Pas de cas possible
            }

            #endregion

            #region Création

            protected override IOrganismeDUCS Cree(IOrganismeDUCS source)
            {
                // New builds the destination record. There is no collection to copy.
                IOrganismeDUCS destination = New(source);
                // NON GERE : Pas de collection à gérer
                return destination;
            }

            #endregion

            #region Action

            protected override TypeActionTransfert ActionTransfert
            {
                get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
            }

            protected override TypeActionDoublon ActionDoublon
            {
                get { return TypeActionDoublon.Delete; }
            }

            protected override IEnumerable<IOrganismeDUCS> GetListeObjets(IPaieMainManager mainManager)
            {
                // Every organism extension of the manager is sent.
                return mainManager.DeclarationDUCSManager.GetAllOrganismeDUCSs();
            }

            #endregion
        }

        private partial class TransfertSuffixeFormatCodeDUCS : TransfertObjet<ISuffixeFormatCodeDUCS>
        {
            #region Propriétés

            /// <summary>
            /// The suffixes of DUCS code formats use the SuffixeFormatCodeDUCS model from the
            /// DeclarationDUCS model group.
            /// </summary>
            protected override PaieTransactableModel Model
            {
                get { return PaieModel.Instance.DeclarationDUCSModel.SuffixeFormatCodeDUCSModel; }
            }

            protected override string LibelleClasse
            {
                get { return "Format Codes DUCS - Suffixe"; }
            }

            protected override string LibelleObjet(ISuffixeFormatCodeDUCS objet)
            {
                // The label is the parent format's Code, so every suffix of one format shows the
                // same label.
                return objet.FormatCodeDUCS.Code;
            }
            #endregion
        }
	}
}
