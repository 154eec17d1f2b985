using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Model.Script;

namespace AlteTra.Model.PlanPaie {
	/// <summary>
	/// Helper attached to one profile; Profil reads the base class's Transactable as an IProfil,
	/// and every lookup, creation and write in this class is made relative to that profile.
	/// </summary>
	public class ProfilHelperObject : PaieHelperObject
	{
		#region Enumérations
		public enum TousProfilsEnum
		{
			ProfilsModifies,
			ProfilsAffectes,
			Tous,
			ProfilsOuverts,
			PrevisionAffectee,
			EnValeur,
		}

		/// <summary>
		/// Filter applied in _remplitRubriquesProfil: Aucun and SaisieElementsRubrique both let
		/// every rubrique through, while SaisieTauxRubrique keeps only rubriques of type
		/// Cotisation.
		/// </summary>
		private enum _typeFiltreFront
		{
			Aucun,
			SaisieElementsRubrique,
			SaisieTauxRubrique
		}
		#endregion

		#region Champs

		/// <summary>
		/// Linked-profile list kept between calls, filled by ChercheProfilsLies only while
		/// _stockeProfilsLies is true and dropped when the flag is switched off.
		/// </summary>
		private UbiList<IProfil> _profilsLies;
		private bool _stockeProfilsLies;
		/// <summary>
		/// Instance ids of sub-profiles to skip during the linked-profile walk;
		/// ChercheProfilsLies(UbiHashtable, ...) adds the caller's entries to it instead of
		/// replacing them, and the date overload and _chercheProfilsModelesLies clear it before
		/// each walk.
		/// </summary>
		private UbiHashtable _profilsAIgnorer = new UbiHashtable();

		#endregion
		
		#region Constructeurs

		public ProfilHelperObject(IProfil profil) : base(profil)
		{
		}

		#endregion
		
		#region Méthodes privées

		/// <summary>
		/// Depth-first walk over profilPere's sub-profile associations sorted by Priorite. An
		/// assigned sub-profile is added, and then its own sub-profiles are collected recursively;
		/// a sub-profile whose condition fails is skipped together with everything below it.
		/// AddIfNew keeps a model reached along two paths only once. For A with B (priority 1,
		/// which has D) and C (priority 2), the visit order is B, D, C.
		/// </summary>
		private static UbiList<IProfilModele> _getSousProfilsByPriorite(IProfil profilDemandeur, IProfil profilPere, UbiHashtable profilsAIgnorer)
		{
			UbiList<IProfilModele> result = profilPere.SousProfilsAssocies.MakeEmpty(false);

			var sc = CstAssociationProfilSousProfil.Priorite;

			foreach (IAssociationProfilSousProfil associationProfilSousProfil in profilPere.AssociationsProfilSousProfil.SortedBy(sc))
			{
				// Associations without a current version are ignored here, as everywhere else in
				// this class.
				if (associationProfilSousProfil.VersionEnCours == null)
					continue;

				IProfilModele sousProfil = associationProfilSousProfil.SousProfil;
				// A null table means nothing is ignored; otherwise a sub-profile whose instance id
				// is present is left out together with its descendants.
				if (profilsAIgnorer == null || profilsAIgnorer[sousProfil.InstanceId] == null)
				{
					// The condition is evaluated in the context of the requesting profile, not the
					// parent, so the same model can be assigned for one profile and refused for
					// another.
					if (_isProfilAffecte(profilDemandeur, sousProfil))
					{
						// The caching flag is copied down the chain so that nested lookups made
						// through the sub-profile's helper cache or do not cache in the same way
						// as the parent.
						sousProfil.Helper.StockeProfilsLies = profilPere.Helper.StockeProfilsLies;
						result.AddIfNew(sousProfil);
						result.AddIfNewFromCollection(_getSousProfilsByPriorite(profilDemandeur, sousProfil, profilsAIgnorer));
					}
				}
			}
			return result.Freeze();
		}

		/// <summary>
		/// Creates a new rubrique element through PlanPaieManager and binds it to this profile's id
		/// and type; the Ecrit* methods call it only when a field actually changes and no element
		/// exists yet.
		/// </summary>
		private IElementProfilRub _addElementProfilRub(Guid idRubrique)
		{
			var eprm = Profil.MainManager.PlanPaieManager.CreateElementProfilRub();

			eprm.IdProfil = Profil.InstanceId;
			eprm.TypeProfil = Profil.TypeProfil;
			eprm.IdRubrique = idRubrique;
			return eprm;
		}

		/// <summary>
		/// Same construction as _addElementProfilRub, for a rubrique parametrage row.
		/// </summary>
		private IParametrageProfilRubrique _addParametrageProfilRub(Guid idRubrique)
		{
			var eprm = Profil.MainManager.PlanPaieManager.CreateParametrageProfilRubrique();

			eprm.IdProfil = Profil.InstanceId;
			eprm.TypeProfil = Profil.TypeProfil;
			eprm.IdRubrique = idRubrique;
			return eprm;
		}

		/// <summary>
		/// Creates a variable element bound to this profile; EcritVariableReelle calls it on the
		/// first changed value.
		/// </summary>
		private IElementProfilVariable _addElementProfilVariable(Guid idVariable)
		{
			var eprm = Profil.MainManager.PlanPaieManager.CreateElementProfilVariable();

			eprm.IdProfil = Profil.InstanceId;
			eprm.TypeProfil = Profil.TypeProfil;
			eprm.IdVariable = idVariable;
			return eprm;
		}

		/// <summary>
		/// Same construction as _addElementProfilVariable, for a variable parametrage row.
		/// </summary>
		private IParametrageProfilVariable _addParametrageProfilVariable(Guid idVariable)
		{
			var eprm = Profil.MainManager.PlanPaieManager.CreateParametrageProfilVariable();

			eprm.IdProfil = Profil.InstanceId;
			eprm.TypeProfil = Profil.TypeProfil;
			eprm.IdVariable = idVariable;
			return eprm;
		}

		/// <summary>
		/// Creates a compteur element bound to this profile; EcritCompteurReel calls it at most
		/// once per write.
		/// </summary>
		private IElementProfilCompteur _addElementProfilCompteur(Guid idCompteur)
		{
			var eprm = Profil.MainManager.PlanPaieManager.CreateElementProfilCompteur();

			eprm.IdProfil = Profil.InstanceId;
			eprm.TypeProfil = Profil.TypeProfil;
			eprm.IdCompteur = idCompteur;
			return eprm;
		}

		/// <summary>
		/// Returns profilAAjouter followed by its assigned sub-profile models, both filtered by
		/// typesProfil (null accepts every type). A null profile, or the helper's own profile,
		/// gives an empty list because ChercheProfilsLies adds the own profile's sub-models
		/// separately. For example, with typesProfil = [Modele] and a société profile, the société
		/// itself is dropped but its sub-models are kept, because sub-profiles are only collected
		/// when Modele is accepted.
		/// </summary>
		private UbiList<IProfil> _addProfilEtSousProfils(IProfil profilAAjouter, UbiHashtable profilsAIgnorer, List<TypeProfilEnum> typesProfil)
		{
			UbiList<IProfil> result = PaieUbiList.PlanPaie.NewProfilCollection();

			if (profilAAjouter != null && profilAAjouter != Profil)
			{
				profilAAjouter.Helper.StockeProfilsLies = StockeProfilsLies;
			
				if (typesProfil == null || typesProfil.Contains(profilAAjouter.TypeProfil))
					result.AddIfNew(profilAAjouter);

				if (typesProfil == null || typesProfil.Contains(TypeProfilEnum.Modele))
					result.AddIfNewFromCollection(_getSousProfilsByPriorite(Profil, profilAAjouter, profilsAIgnorer));
			}
			return result.Freeze();
		}

		/// <summary>
		/// Evaluates the rubrique's ConditionAffectation as a bulletin script in the profile's
		/// context. When GetContexteFromProfil yields null, the rubrique counts as assigned and no
		/// script runs; the message names the rubrique code if the script is invalid.
		/// </summary>
		private bool _isRubriqueAffectee(IRubrique rubrique)
		{
			IPaieTransactable contexte = ScriptEngineHelper.GetContexteFromProfil(Profil);

			return contexte == null || ScriptEngineHelper.EvalueScriptAsBoolean(rubrique.ConditionAffectation, true, ScriptEngineHelper.TypeScriptEnum.Bulletin, rubrique.Code, contexte, string.Format("La condition d'affectation de la rubrique {0}, n'est pas valide.", rubrique.Code));
		}

		/// <summary>
		/// Static counterpart used during the sub-profile walk; the condition belongs to the
		/// sub-profile but the context comes from the requesting profile.
		/// </summary>
		private static bool _isProfilAffecte(IProfil profilDemandeur, IProfilModele sousProfil)
		{
			IPaieTransactable contexte = ScriptEngineHelper.GetContexteFromProfil(profilDemandeur);

			return contexte == null || ScriptEngineHelper.EvalueConditionAffectation(contexte, sousProfil);
		}

		/// <summary>
		/// Only bulletin profiles yield a bulletin. The null returned for any other profile makes
		/// _calculeRubriqueReelle do nothing and sends _calculeVariableReelle to its script branch.
		/// </summary>
		private IBulletin _getBulletinPourElements(IProfil profil)
		{
			if (profil is IBulletinProfil)
				return ((IBulletinProfil)profil).Bulletin;
			return null;
		}

		/// <summary>
		/// Rubriques of the profile's associations that have a current version, in the order of
		/// AssociationsProfilRub; the list is returned unfrozen.
		/// </summary>
		private UbiList<IRubrique> _profilRubriquesAssocieesEnCours(IProfil profil)
		{
			UbiList<IRubrique> result = PaieUbiList.PlanPaie.NewRubriqueCollection();

			foreach (IAssociationProfilRub associationProfilRubrique in profil.AssociationsProfilRub)
			{
				if (associationProfilRubrique.VersionEnCours != null)
					result.Add(associationProfilRubrique.Rubrique);
			}
			return result;
		}

		/// <summary>
		/// Overwrites displayed values of the DTO with the figures already computed on the bulletin
		/// line for this rubrique. Montant copies only the salary amount, BaseEtMontant copies base
		/// and salary amount, and every other mode copies base and salary rate. Values become text
		/// through ToString. It returns without change when the profile has no bulletin or the
		/// bulletin has no line for IdRubrique.
		/// </summary>
		private void _calculeRubriqueReelle(IRubrique rubrique, IProfil profilOrigine, ref IRubriqueReelleDto rubriqueReelle)
		{
			IBulletin bulletin = _getBulletinPourElements(profilOrigine);
			if (bulletin == null)
				return;

			var brm = bulletin.Helper.GetBulletinRubriqueByRubrique(rubriqueReelle.IdRubrique);
			if (brm == null)
				return;

			// The bulletin line's label wins only when it is non-empty; otherwise the label
			// resolved from the profiles stays.
			if (!string.IsNullOrEmpty(brm.Libelle))
				rubriqueReelle.Libelle = brm.Libelle;

			switch (rubrique.ModeCalcul)
			{
				case ModeCalculEnum.Montant:
					rubriqueReelle.MontantSalarial = brm.ValeurSalariale.ToString();
					break;
				case ModeCalculEnum.BaseEtMontant:
					rubriqueReelle.Base = brm.Base.ToString();
					rubriqueReelle.MontantSalarial = brm.ValeurSalariale.ToString();
					break;
				default:
					rubriqueReelle.Base = brm.Base.ToString();
					rubriqueReelle.TauxSalarial = brm.TauxSalarial.ToString();
					break;
			}
		}

		/// <summary>
		/// Adds to builder the DTOs for the current rubriques of one profile: all of them, or only
		/// idRubrique when that rubrique has a current association on this profile. Values are
		/// resolved from profilOrigine's point of view. ProfilOrigine on the DTO records the
		/// profile that carries the association. Because _chercheRubriquesReelles passes the own
		/// profile first, the own profile's entry wins over a linked profile's entry for the same
		/// rubrique.
		/// </summary>
		private void _remplitRubriquesProfil(Guid? idRubrique, IProfil profil, IProfil profilOrigine, UbiList<IProfil> listeProfilsLies, UbiList<IRubriqueReelleDto> builder, _typeFiltreFront filtreFront, bool valeurCalculee, IStatutConventionnel statutConventionnel, bool avecParametrage)
		{
			var rubriques = new List<IRubrique>();

			if (!idRubrique.HasValue)
				rubriques.AddRange(_profilRubriquesAssocieesEnCours(profil));
			else
			{
				var assoc = profil.GetAssociationProfilRubriqueByRubrique(idRubrique.Value);
				if (assoc != null && assoc.VersionEnCours != null)
					rubriques.Add(assoc.Rubrique);
			}

			foreach (var rubrique in rubriques)
			{
				// Skips a rubrique only under SaisieTauxRubrique when the rubrique is not a
				// Cotisation; see _typeFiltreFront.
				if (filtreFront != _typeFiltreFront.Aucun && filtreFront != _typeFiltreFront.SaisieElementsRubrique && (filtreFront != _typeFiltreFront.SaisieTauxRubrique || rubrique.TypeRubrique != TypeRubriqueEnum.Cotisation))
					continue;

				if (!_isRubriqueAffectee(rubrique))
					continue;

				// Duplicate check by key; it works because _chercheRubriquesReelles sets
				// IdRubrique as the builder's sort criterion.
				if (builder.GetObjectAtKey(new object[] { rubrique.InstanceId }) != null)
					continue;

				// The same linked-profile list is handed to every GetRubriqueReelle call by ref,
				// so the callee receives the list already computed for profilOrigine.
				var rubriqueReelle = rubrique.Helper.GetRubriqueReelle(profilOrigine, ref listeProfilsLies, null, null, avecParametrage);
				rubriqueReelle.ProfilOrigine = profil;
				if (valeurCalculee)
					_calculeRubriqueReelle(rubrique, profilOrigine, ref rubriqueReelle);

				builder.Add(rubriqueReelle);
			}
		}
		#endregion
		
		#region Méthodes publiques

		/// <summary>
		/// Finds this profile's element for the variable with the given unique alias, creating one
		/// when none exists, and sets its value parsed from the edit text according to the
		/// variable's value type. An unknown alias does nothing. Parse errors land in a container
		/// that nobody reads, so the caller does not see them.
		/// </summary>
		public void SetElementModifieVariableByAliasUnique(string aliasUnique, string valeur)
		{
			var mm = Profil.MainManager;
			IVariable variable = mm.PlanPaieManager.GetVariableByAliasUnique(aliasUnique);

			if (variable != null)
			{
				IElementProfilVariable elementProfilVariable = mm.PlanPaieManager.GetElementProfilVariableBySK(Profil.InstanceId, variable.InstanceId);
				if ( elementProfilVariable == null )
				{
					elementProfilVariable = mm.PlanPaieManager.CreateElementProfilVariable();
					elementProfilVariable.IdProfil = Profil.InstanceId;
					elementProfilVariable.TypeProfil = Profil.TypeProfil;
					elementProfilVariable.IdVariable = variable.InstanceId;
				}
				elementProfilVariable.Valeur = variable.Valeur.NewVariantFromEditValue(valeur, new UbiErrorContainer());
			}
		}
		
		/// <summary>
		/// Looks for the rubrique among the current associations of this profile, then of each
		/// linked profile in list order, and reports through profilOrigine the first profile that
		/// carries it. listeProfilsLies is always replaced with a fresh lookup. profilOrigine is
		/// left untouched when false is returned.
		/// </summary>
		internal bool IsRubriqueInProfilOrProfilsLies(IRubrique rubrique, ref UbiList<IProfil> listeProfilsLies, ref IProfil profilOrigine)
		{
            listeProfilsLies = Profil.Helper.ChercheProfilsLies();
            // Recherche dans rubriques de ce profil
			UbiList<IRubrique> rubriquesAssociees = _profilRubriquesAssocieesEnCours(Profil);
            if (rubriquesAssociees.Contains(rubrique))
            {
                profilOrigine = Profil;
                return true;
            }
            // Recherche dans rubriques des profils liés
            foreach (IProfil profilLie in listeProfilsLies)
            {
                rubriquesAssociees = _profilRubriquesAssocieesEnCours(profilLie);
                if (rubriquesAssociees.Contains(rubrique))
                {
                    profilOrigine = profilLie;
                    return true;
                }
            }
            return false;
		}

		/// <summary>
		/// Decides whether a variable of a given level may appear on a profile of typeProfil.
		/// Without toutes, only the same level matches. With toutes, levels follow the chain
		/// Convention, Region, Societe, Etablissement, Statut, Modele, Salarie, Bulletin, and a
		/// profile accepts its own level and every level after it in the chain; Commun accepts
		/// anything. For example, an Etablissement profile with toutes accepts Etablissement,
		/// Statut, Modele, Salarie and Bulletin variables but refuses a Societe one. Bulletin
		/// always demands its own level, and any other profile type gets false.
		/// </summary>
		public static bool ProfilAutorisePourVariable(IVariable variable, TypeProfilEnum typeProfil, bool toutes)
		{
			switch (typeProfil)
			{
				case TypeProfilEnum.Commun:
					return toutes ? true : variable.Niveau == typeProfil;
				case TypeProfilEnum.Convention:
					return toutes ? variable.Niveau == typeProfil ||
									variable.Niveau == TypeProfilEnum.Bulletin ||
									variable.Niveau == TypeProfilEnum.Salarie ||
									variable.Niveau == TypeProfilEnum.Modele ||
									variable.Niveau == TypeProfilEnum.Statut ||
									variable.Niveau == TypeProfilEnum.Etablissement ||
									variable.Niveau == TypeProfilEnum.Societe ||
									variable.Niveau == TypeProfilEnum.Region
									: variable.Niveau == typeProfil;
				case TypeProfilEnum.Region:
					return toutes ? variable.Niveau == typeProfil ||
									variable.Niveau == TypeProfilEnum.Bulletin ||
									variable.Niveau == TypeProfilEnum.Salarie ||
									variable.Niveau == TypeProfilEnum.Modele ||
									variable.Niveau == TypeProfilEnum.Statut ||
									variable.Niveau == TypeProfilEnum.Etablissement ||
									variable.Niveau == TypeProfilEnum.Societe
									: variable.Niveau == typeProfil;
				case TypeProfilEnum.Societe:
					return toutes ? variable.Niveau == typeProfil ||
									variable.Niveau == TypeProfilEnum.Bulletin ||
									variable.Niveau == TypeProfilEnum.Salarie ||
									variable.Niveau == TypeProfilEnum.Modele ||
									variable.Niveau == TypeProfilEnum.Statut ||
									variable.Niveau == TypeProfilEnum.Etablissement
									: variable.Niveau == typeProfil;
				case TypeProfilEnum.Etablissement:
					return toutes ? variable.Niveau == typeProfil ||
									variable.Niveau == TypeProfilEnum.Bulletin ||
									variable.Niveau == TypeProfilEnum.Salarie ||
									variable.Niveau == TypeProfilEnum.Modele ||
									variable.Niveau == TypeProfilEnum.Statut
									: variable.Niveau == typeProfil;
				case TypeProfilEnum.Statut:
					return toutes ? variable.Niveau == typeProfil ||
									variable.Niveau == TypeProfilEnum.Bulletin ||
									variable.Niveau == TypeProfilEnum.Salarie ||
									variable.Niveau == TypeProfilEnum.Modele
									: variable.Niveau == typeProfil;
				case TypeProfilEnum.Modele:
					return toutes ? variable.Niveau == typeProfil ||
									variable.Niveau == TypeProfilEnum.Bulletin ||
									variable.Niveau == TypeProfilEnum.Salarie
									: variable.Niveau == typeProfil;
				case TypeProfilEnum.Salarie:
					return toutes ? variable.Niveau == typeProfil ||
									variable.Niveau == TypeProfilEnum.Bulletin
									: variable.Niveau == typeProfil;
				case TypeProfilEnum.Bulletin:
					return variable.Niveau == typeProfil;
				default:
					return false;
			}
		}

        /// <summary>
        /// Same script evaluation as _isRubriqueAffectee: the variable's Alias names the script,
        /// while the error text shows its Code.
        /// </summary>
        internal bool IsVariableAffectee(IVariable variable)
		{
            IPaieTransactable contexte = ScriptEngineHelper.GetContexteFromProfil(Profil);
			return contexte == null || ScriptEngineHelper.EvalueScriptAsBoolean(variable.ConditionAffectation, true, ScriptEngineHelper.TypeScriptEnum.Bulletin, variable.Alias, contexte, string.Format("La condition d'affectation de la variable {0}, n'est pas valide.", variable.Code));
		}

		/// <summary>
		/// Evaluates the compteur's affectation condition exactly as _isCompteurAffecte does; a
		/// null context counts as assigned.
		/// </summary>
		internal bool IsCompteurAffecte(ICompteur compteur)
		{
            IPaieTransactable contexte = ScriptEngineHelper.GetContexteFromProfil(Profil);
			return contexte == null || ScriptEngineHelper.EvalueScriptAsBoolean(compteur.ConditionAffectation, true, ScriptEngineHelper.TypeScriptEnum.Bulletin, compteur.Code, contexte, string.Format("La condition d'affectation du compteur {0}, n'est pas valide.", compteur.Code));
		}

		/// <summary>
		/// The affectation condition is checked before the level rule, so a variable whose
		/// condition is false is refused at every level.
		/// </summary>
		public bool AutoriseVariablePourProfil(IVariable variable, TypeProfilEnum typeProfil, bool toutes)
		{
			if (!IsVariableAffectee(variable))
				return false;

			return ProfilAutorisePourVariable(variable, typeProfil, toutes);
		}

        /// <summary>
        /// Applies every element of the profile that has a current version to the DTO stored under
        /// the element's variable id. Callers call it once per profile in sequence, so each call
        /// works on the DTOs left by the previous profiles; which value survives is decided by
        /// RemplitVariableReelleAvecElement.
        /// </summary>
        private static void _appliqueHeritageVariables(UbiHashtable variablesReelles, IProfil profil)
		{
			foreach (IElementProfilVariable elementProfilVariable in profil.ElementsProfilVariable)
			{
				if (elementProfilVariable.VersionEnCours == null)
					continue;
				IVariableReelleDto variableReelle = (IVariableReelleDto)variablesReelles[elementProfilVariable.IdVariable];
				VariableHelperObject.RemplitVariableReelleAvecElement(variableReelle, profil, elementProfilVariable, null);
			}
        }

        /// <summary>
        /// Builds one DTO for every variable in the plan, with no affectation or level filter. It
        /// then applies the elements of this profile first, followed by those of each linked
        /// profile in list order. The result is filled from the table's values with no sort
        /// criterion set here.
        /// </summary>
        internal UbiList<IVariableReelleDto> BulletinChercheVariablesReelles()
		{
			UbiList<IVariableReelleDto> result = PaieUbiList.PlanPaie.NewVariableReelleCollection();
            UbiHashtable variablesReelles = new UbiHashtable();
            IVariableReelleDto variableReelle;

            foreach (IVariable variable in Profil.MainManager.PlanPaieManager.GetAllVariables())
            {
                variableReelle = variable.Helper.CreeVariableReelle(Profil, null, null, false);
                variablesReelles.Add(variable.InstanceId, variableReelle);
            }
            _appliqueHeritageVariables(variablesReelles, Profil);

            var profilsLies = ChercheProfilsLies();

            foreach (IProfil profilLie in profilsLies)
                _appliqueHeritageVariables(variablesReelles, profilLie);

            result.AddIfNewFromCollection(variablesReelles.Values);

            return result;
		}

        /// <summary>
        /// Rubrique counterpart of _appliqueHeritageVariables: only elements with a current version
        /// are applied, each to the DTO stored under its rubrique id.
        /// </summary>
        private static void _appliqueHeritageRubriques(UbiHashtable rubriquesReelles, IProfil profil)
		{
			foreach (IElementProfilRub elementProfilRub in profil.ElementsProfilRub)
			{
				if (elementProfilRub.VersionEnCours == null)
					continue;
				IRubriqueReelleDto rubriqueReelle = (IRubriqueReelleDto)rubriquesReelles[elementProfilRub.IdRubrique];
				RubriqueHelperObject.RemplitRubriqueReelleAvecElement(rubriqueReelle, profil, elementProfilRub, null, null, null);
			}
        }

        /// <summary>
        /// Unlike the variable version, it creates DTOs only for rubriques associated with this
        /// profile or a linked one and whose condition holds. Every DTO is built relative to
        /// Profil, even when the association comes from a linked profile. Elements are applied for
        /// this profile first and then for the linked profiles. The result is sorted by Ordre.
        /// </summary>
        internal UbiList<IRubriqueReelleDto> BulletinChercheRubriquesReellesTrieesParOrdre()
		{
            UbiList<IRubriqueReelleDto> result = PaieUbiList.PlanPaie.NewRubriqueReelleCollection();
            result.SetSortCriteria(CstRubriqueReelleDto.Ordre);

            var profilsLies = ChercheProfilsLies();
			UbiHashtable rubriquesReelles = new UbiHashtable();
            IRubriqueReelleDto rubriqueReelle;

            foreach (IRubrique rubrique in _profilRubriquesAssocieesEnCours(Profil))
            {
                if (_isRubriqueAffectee(rubrique))
                {
                    rubriqueReelle = rubrique.Helper.CreeRubriqueReelle(Profil, null, null, false);
                    rubriquesReelles.Add(rubrique.InstanceId, rubriqueReelle);
                }
            }

            foreach (IProfil profilLie in profilsLies)
            {
                foreach (IRubrique rubrique in _profilRubriquesAssocieesEnCours(profilLie))
                {
                    // The ContainsKey guard keeps a rubrique shared by several profiles from being
                    // added twice; a rubrique already refused is evaluated again when another
                    // profile carries it.
                    if (!rubriquesReelles.ContainsKey(rubrique.InstanceId))
                    {
                        if (_isRubriqueAffectee(rubrique))
                        {
                            rubriqueReelle = rubrique.Helper.CreeRubriqueReelle(Profil, null, null, false);
                            rubriquesReelles.Add(rubrique.InstanceId, rubriqueReelle);
                        }
                    }
                }
            }

			_appliqueHeritageRubriques(rubriquesReelles, Profil);
			foreach (IProfil profilLie in profilsLies)
			{
				_appliqueHeritageRubriques(rubriquesReelles, profilLie);
			}
			result.AddIfNewFromCollection(rubriquesReelles.Values);

			return result;
		}

        /// <summary>
        /// Compteur counterpart of the heritage helpers; unlike the variable and rubrique versions,
        /// every element is applied, whether or not it has a current version.
        /// </summary>
        private static void _appliqueHeritageCompteurs(UbiHashtable compteursReels, IProfil profil)
		{
			foreach (IElementProfilCompteur elementProfilCompteur in profil.ElementsProfilCompteur)
			{
				ICompteurReelDto compteurReel = (ICompteurReelDto)compteursReels[elementProfilCompteur.IdCompteur];
				CompteurHelperObject.RemplitCompteurReelAvecElement(compteurReel, profil, elementProfilCompteur);
			}
        }

        /// <summary>
        /// One DTO for every compteur in the plan, with no affectation condition; elements of this
        /// profile are applied first, then those of each linked profile.
        /// </summary>
        internal UbiList<ICompteurReelDto> BulletinChercheCompteursReels()
		{
			UbiList<ICompteurReelDto> result = PaieUbiList.PlanPaie.NewCompteurReelCollection();
            UbiHashtable compteursReels = new UbiHashtable();
            ICompteurReelDto compteurReel;

            foreach (ICompteur compteur in Profil.MainManager.PlanPaieManager.GetAllCompteurs())
            {
                compteurReel = compteur.Helper.CreeCompteurReel(Profil, null, null);
                compteursReels.Add(compteur.InstanceId, compteurReel);
            }
            _appliqueHeritageCompteurs(compteursReels, Profil);

            var profilsLies = ChercheProfilsLies();

            foreach (IProfil profilLie in profilsLies)
                _appliqueHeritageCompteurs(compteursReels, profilLie);

            result.AddIfNewFromCollection(compteursReels.Values);

            return result;
		}

		/// <summary>
		/// Walks the theme's groups by Priorite and each group's variables by Ordre. It keeps a
		/// variable when its Code is not yet in the result and it is allowed for this profile's
		/// type with toutes. A null groupes accepts every group, but an empty non-null list matches
		/// none, because IndexOf then always returns -1. A variable listed in two groups is
		/// therefore taken from the first group visited.
		/// </summary>
		private UbiList<IVariableReelleDto> _chercheVariablesReellesPourTheme(IThemeVariable theme, List<string> groupes)
		{
			IListeVariablesReellesDto result = (IListeVariablesReellesDto)PaieModel.Instance.PlanPaieModel.ListeVariablesReellesDtoModel.CreateObject(null, Profil.MainManager);
			result.Liste.SetSortCriteria(CstVariableReelleDto.SortedByGroupeOrdre());

            UbiList<IProfil> listeProfilsLies = null;
            foreach (IAssociationThemeGroupe associationThemeGroupe in theme.AssociationsThemeGroupe.SortedBy(CstAssociationThemeGroupe.Priorite))
            {
                if (groupes != null && groupes.IndexOf(associationThemeGroupe.CodeGroupe) < 0)
                    continue;
                foreach (IAssociationGroupeVariable associationGroupeVariable in associationThemeGroupe.Groupe.AssociationsGroupeVariable.SortedBy(CstAssociationGroupeVariable.Ordre))
                {
                    if (result.Liste.Find(PaieModel.Instance.PlanPaieModel.VariableReelleDtoModel.CodeProperty.Descriptor, associationGroupeVariable.CodeVariable) < 0 && AutoriseVariablePourProfil(associationGroupeVariable.Variable, Profil.TypeProfil, true))
                        result.Liste.AddIfNew(associationGroupeVariable.Variable.Helper.GetVariableReelle(Profil, ref listeProfilsLies, associationThemeGroupe, associationGroupeVariable, false));
                }
            }
            return result.Liste.Freeze();
		}

		/// <summary>
		/// Sorting by IdRubrique is what lets _remplitRubriquesProfil detect duplicates by key; the
		/// own profile is filled first, so its entries win over the linked profiles.
		/// </summary>
		private UbiList<IRubriqueReelleDto> _chercheRubriquesReelles(Guid? idRubrique, _typeFiltreFront filtreFront, bool valeurCalculee, IStatutConventionnel statutConventionnel, bool avecParametrage)
		{
			IListeRubriquesReellesDto result = (IListeRubriquesReellesDto)PaieModel.Instance.PlanPaieModel.ListeRubriquesReellesDtoModel.CreateObject(null, Profil.MainManager);
			result.Liste.SetSortCriteria(CstRubriqueReelleDto.IdRubrique);

			var listeProfilsLies = ChercheProfilsLies();
			_remplitRubriquesProfil(idRubrique, Profil, Profil, listeProfilsLies, result.Liste, filtreFront, valeurCalculee, statutConventionnel, avecParametrage);
			foreach (IProfil profilLie in listeProfilsLies)
				_remplitRubriquesProfil(idRubrique, profilLie, Profil, listeProfilsLies, result.Liste, filtreFront, valeurCalculee, statutConventionnel, avecParametrage);
			return result.Liste.Freeze();
		}

		/// <summary>
		/// Always records the thread's current date and plan update, even when dateEffet is null,
		/// so the matching _restoreDateEffet puts back exactly what was there. The plan is
		/// repositioned and the thread date changed only for a non-null date on a profile for which
		/// EstProfilPlanPaie is false.
		/// </summary>
		private void _setDateEffet(UbiDate dateEffet, ref UbiDate datePrecedente, ref IMiseAJourPlanPaie majPrecedente)
		{
			datePrecedente = PaieVariablesThread.GetDateEffetEnCours(Profil.MainManager);
			majPrecedente = PaieVariablesThread.GetMiseAJourPlanPaieEnCours(Profil.MainManager);

			if (dateEffet != null && !EstProfilPlanPaie())
			{
				PositionnePlanPaiePourPeriode(dateEffet);
				PaieVariablesThread.SetDateEffetEnCours(dateEffet);
			}
		}

		/// <summary>
		/// Puts back both thread values recorded by _setDateEffet; callers run it in finally so an
		/// exception cannot leave the thread on the requested date.
		/// </summary>
		private void _restoreDateEffet(UbiDate datePrecedente, IMiseAJourPlanPaie majPrecedente)
		{
			PaieVariablesThread.SetDateEffetEnCours(datePrecedente);
			PaieVariablesThread.SetMiseAJourPlanPaieEnCours(majPrecedente);
        }
        #endregion

        #region Méthodes appelées depuis le front

        /// <summary>
        /// Every rubrique reachable through this profile or its linked profiles, with no front
        /// filter and no bulletin values, copied into a new list sorted by rubrique code.
        /// </summary>
        public UbiList<IRubriqueReelleDto> ChercheRubriquesReellesSortedByCode(UbiDate dateEffet)
        {
            UbiDate anciennDateEffet = null;
            IMiseAJourPlanPaie miseAJourPlanPaieEnCours = null;

            try
            {
                _setDateEffet(dateEffet, ref anciennDateEffet, ref miseAJourPlanPaieEnCours);

                UbiList<IRubriqueReelleDto> result = PaieUbiList.PlanPaie.NewRubriqueReelleCollection();
                result.SetSortCriteria(CstRubriqueReelleDto.CodeRubrique);

                result.AddIfNewFromCollection(_chercheRubriquesReelles(null, _typeFiltreFront.Aucun, false, null, false));

                return result;
            }
            finally
            {
                _restoreDateEffet(anciennDateEffet, miseAJourPlanPaieEnCours);
            }
        }

        /// <summary>
        /// Same content as ChercheRubriquesReellesSortedByCode, but sorted by Ordre.
        /// </summary>
        public UbiList<IRubriqueReelleDto> ChercheRubriquesReellesSortedByOrdre(UbiDate dateEffet)
        {
            UbiDate anciennDateEffet = null;
            IMiseAJourPlanPaie miseAJourPlanPaieEnCours = null;

            try
            {
                _setDateEffet(dateEffet, ref anciennDateEffet, ref miseAJourPlanPaieEnCours);

                UbiList<IRubriqueReelleDto> result = PaieUbiList.PlanPaie.NewRubriqueReelleCollection();
                result.SetSortCriteria(CstRubriqueReelleDto.Ordre);

                result.AddIfNewFromCollection(_chercheRubriquesReelles(null, _typeFiltreFront.Aucun, false, null, false));

                return result;
            }
            finally
            {
                _restoreDateEffet(anciennDateEffet, miseAJourPlanPaieEnCours);
            }
        }

        /// <summary>
        /// Three cases. With no themes and no groups, every variable allowed for the profile at any
        /// level is taken. With groups only, every theme is read through the group filter. With
        /// themes, only the themes found by code are read, and unknown codes are skipped. AddIfNew
        /// removes repeats across themes. The result is sorted by theme priority and order.
        /// </summary>
        public UbiList<IVariableReelleDto> ChercheVariablesReellesByThemeGroupe(List<string> themes, List<string> groupes, UbiDate dateEffet)
        {
            UbiDate anciennDateEffet = null;
            IMiseAJourPlanPaie miseAJourPlanPaieEnCours = null;

            try
            {
                _setDateEffet(dateEffet, ref anciennDateEffet, ref miseAJourPlanPaieEnCours);

                IListeVariablesReellesDto result = (IListeVariablesReellesDto)PaieModel.Instance.PlanPaieModel.ListeVariablesReellesDtoModel.CreateObject(null, Profil.MainManager);
                result.Liste.SetSortCriteria(CstVariableReelleDto.SortedByThemePrioriteOrdre());

                if (themes == null || themes.Count == 0)
                {
                    if (groupes == null || groupes.Count == 0)
                        result.Liste.AddIfNewFromCollection(ChercheVariablesReellesByNiveau(true, TypeProfilEnum.Aucun, dateEffet));
                    else
                    {
                        foreach (IThemeVariable themeVariable in Profil.MainManager.PlanPaieManager.GetAllThemeVariables())
                        {
                            result.Liste.AddIfNewFromCollection(_chercheVariablesReellesPourTheme(themeVariable, groupes));
                        }
                    }
                }
                else
                {
                    foreach (string theme in themes)
                    {
                        IThemeVariable themeVariable = Profil.MainManager.PlanPaieManager.GetThemeVariableBySK(theme);
                        if (themeVariable != null)
                        {
                            result.Liste.AddIfNewFromCollection(_chercheVariablesReellesPourTheme(themeVariable, groupes));
                        }
                    }
                }

                return result.Liste.Freeze();
            }
            finally
            {
                _restoreDateEffet(anciennDateEffet, miseAJourPlanPaieEnCours);
            }
        }
        /// <summary>
        /// Clears the ignore set so entries from an earlier walk do not hide sub-profiles, then
        /// walks with no extra ignores and no type filter. While caching is on and a list exists,
        /// the cached list is returned whatever the date.
        /// </summary>
        public UbiList<IProfil> ChercheProfilsLies(UbiDate dateEffet)
        {
            UbiDate anciennDateEffet = null;
            IMiseAJourPlanPaie miseAJourPlanPaieEnCours = null;

            try
            {
                _setDateEffet(dateEffet, ref anciennDateEffet, ref miseAJourPlanPaieEnCours);

                _profilsAIgnorer.Clear();
                return ChercheProfilsLies(null, null);
            }
            finally
            {
                _restoreDateEffet(anciennDateEffet, miseAJourPlanPaieEnCours);
            }
        }

        /// <summary>
        /// Shorthand for the date overload with a null date, so the plan is not repositioned but
        /// the ignore set is still cleared.
        /// </summary>
        internal UbiList<IProfil> ChercheProfilsLies()
        {
            return this.ChercheProfilsLies(null);
        }

        /// <summary>
        /// Linked profiles limited to the Modele type, which the cast to IProfilModele requires;
        /// the ignore set is cleared first, as in the public date overload.
        /// </summary>
        private UbiList<IProfilModele> _chercheProfilsModelesLies()
        {
            _profilsAIgnorer.Clear();
            List<TypeProfilEnum> filtreProfilsModeles = new List<TypeProfilEnum>();
            filtreProfilsModeles.Add(TypeProfilEnum.Modele);
            UbiList<IProfilModele> result = PaieUbiList.PlanPaie.NewProfilModeleCollection();
            foreach (IProfil profilLie in ChercheProfilsLies(null, filtreProfilsModeles))
                result.Add((IProfilModele)profilLie);
            return result;
        }

		#endregion

		#region Méthodes et propriétés publiques

        /// <summary>
        /// Switching caching off after it was on walks the cached profiles and switches their
        /// helpers off too, then drops the cache. Switching it on does not build anything; the next
        /// ChercheProfilsLies fills the cache.
        /// </summary>
        public bool StockeProfilsLies
        {
            get { return _stockeProfilsLies; }
            set
            {
                if (_stockeProfilsLies && !value && _profilsLies != null)
                {
                    foreach (IProfil p in _profilsLies)
                        p.Helper.StockeProfilsLies = false;
                    _profilsLies = null;
                }

                _stockeProfilsLies = value;
            }
        }

		/// <summary>
		/// Returns the cached list when caching is on and a list exists, without looking at either
		/// argument. Otherwise the caller's ignores are merged into _profilsAIgnorer, and the new
		/// list is registered as the cache before being filled when caching is on. It is returned
		/// frozen.
		/// </summary>
		internal UbiList<IProfil> ChercheProfilsLies(UbiHashtable profilsAIgnorer, List<TypeProfilEnum> typesProfil)
		{
            if (StockeProfilsLies && _profilsLies != null)
                return _profilsLies;

			if (profilsAIgnorer != null)
				_profilsAIgnorer.AddRange(profilsAIgnorer);

            UbiList<IProfil> result;

            if (StockeProfilsLies)
            {
                _profilsLies = PaieUbiList.PlanPaie.NewProfilCollection();
                result = _profilsLies;
            }
            else
                result = PaieUbiList.PlanPaie.NewProfilCollection();

			// Each slot starts from the helper's own profile when the profile has that kind; the
			// blocks below fill the other slots by following the links upward.
			IBulletinProfil bulletinProfil = Profil is IBulletinProfil ? (IBulletinProfil)Profil : null;
			ISalariePosteProfil pasProfil = Profil is ISalariePosteProfil ? (ISalariePosteProfil)Profil : null;
			IStatutConventionnelProfil scnProfil = Profil is IStatutConventionnelProfil ? (IStatutConventionnelProfil)Profil : null;
			IEtablissementProfil etProfil = Profil is IEtablissementProfil ? (IEtablissementProfil)Profil : null;
			ISocieteProfil socProfil = Profil is ISocieteProfil ? (ISocieteProfil)Profil : null;
			IRegionProfil regProfil = Profil is IRegionProfil ? (IRegionProfil)Profil : null;
			IConventionCollectiveProfil conProfil = Profil is IConventionCollectiveProfil ? (IConventionCollectiveProfil)Profil : null;
			IProfilCommun comProfil = Profil is IProfilCommun ? (IProfilCommun)Profil : null;

            // A bulletin leads to its salarié-poste profile, which then feeds the next block like
            // a salarié-poste profile given directly.
            if (bulletinProfil != null)
            {
                IBulletin bulletin = bulletinProfil.Bulletin;
                ISalariePoste salariePoste = bulletin.SalariePoste;
                if (salariePoste != null && salariePoste.SalariePosteProfil != null)
                    pasProfil = salariePoste.SalariePosteProfil;
            }
            // From the salarié-poste the code reaches the statut, the établissement and the
            // principal convention of its parametres; each link that is null leaves its slot as it
            // was.
            if (pasProfil != null)
            {
                ISalariePoste salariePoste = pasProfil.SalariePoste;

                IStatutConventionnel scn = salariePoste.StatutConventionnel;
                if (scn != null)
                    scnProfil = scn.StatutConventionnelProfil;

                IEtablissement etablissement = salariePoste.Etablissement;
                if (etablissement != null)
                    etProfil = etablissement.EtablissementProfil;

                ISalariePosteParametres parametrage = salariePoste.SalariePosteParametres;
                if (parametrage != null)
                {
                    IConventionCollective cc = parametrage.ConventionCollectivePrincipale;
                    if (cc != null)
                        conProfil = cc.ConventionCollectiveProfil;
                }
            }
            // The société comes from the dossier manager, not from the établissement, while the
            // région comes from the établissement.
            if (etProfil != null)
            {
                IEtablissement etablissement = etProfil.Etablissement;

                if (Profil.MainManager.DossierManager.Societe != null && Profil.MainManager.DossierManager.Societe.SocieteProfil != null)
                    socProfil = Profil.MainManager.DossierManager.Societe.SocieteProfil;

                if (etablissement != null && etablissement.Region != null && etablissement.Region.RegionProfil != null)
					regProfil = etablissement.Region.RegionProfil;
			}
			// A statut without a known convention borrows one only when it is linked to exactly
			// one convention; with zero or two or more conventions the slot stays empty.
			if (scnProfil != null && conProfil == null)
			{
				IStatutConventionnel scn = scnProfil.StatutConventionnel;
				if (scn != null && scn.ConventionsCollectives.Count == 1)
					conProfil = scn.ConventionsCollectives[0].ConventionCollectiveProfil;			
			
			}

			// The common profile is always a candidate; when Profil is itself the common profile,
			// _addProfilEtSousProfils drops it because it equals Profil.
			if (comProfil == null)
            {
				comProfil = Profil.MainManager.PlanPaieManager.ProfilCommun;
            }

			// The own profile's sub-models come first, and the other slots are appended in the
			// fixed order below; AddIfNew keeps the first occurrence of each profile. For an
			// établissement profile, the result holds its sub-models, then the société, the région
			// and the common profile, each followed by its sub-models.
			if (typesProfil == null || typesProfil.Contains(TypeProfilEnum.Modele))
				result.AddIfNewFromCollection(_getSousProfilsByPriorite(Profil, Profil, _profilsAIgnorer));

            result.AddIfNewFromCollection(_addProfilEtSousProfils(bulletinProfil, _profilsAIgnorer, typesProfil));
			result.AddIfNewFromCollection(_addProfilEtSousProfils(pasProfil, _profilsAIgnorer, typesProfil));
			result.AddIfNewFromCollection(_addProfilEtSousProfils(scnProfil, _profilsAIgnorer, typesProfil));
			result.AddIfNewFromCollection(_addProfilEtSousProfils(etProfil, _profilsAIgnorer, typesProfil));
			result.AddIfNewFromCollection(_addProfilEtSousProfils(socProfil, _profilsAIgnorer, typesProfil));
			result.AddIfNewFromCollection(_addProfilEtSousProfils(regProfil, _profilsAIgnorer, typesProfil));
			result.AddIfNewFromCollection(_addProfilEtSousProfils(conProfil, _profilsAIgnorer, typesProfil));
			result.AddIfNewFromCollection(_addProfilEtSousProfils(comProfil, _profilsAIgnorer, typesProfil));

			return result.Freeze();
		}

		/// <summary>
		/// Evaluates the compteur's ConditionAffectation as a bulletin script in the profile's
		/// context; a null context counts as assigned.
		/// </summary>
		private bool _isCompteurAffecte(ICompteur compteur)
		{
			IPaieTransactable contexte = ScriptEngineHelper.GetContexteFromProfil(Profil);

			return contexte == null || ScriptEngineHelper.EvalueScriptAsBoolean(compteur.ConditionAffectation, true, ScriptEngineHelper.TypeScriptEnum.Bulletin, compteur.Code, contexte, string.Format("La condition d'affectation du compteur {0}, n'est pas valide.", compteur.Code));
		}

		/// <summary>
		/// Compteur counterpart of _chercheVariablesReellesPourTheme: groups are read by Priorite
		/// and compteurs by Ordre, and only the affectation condition is checked, with no level
		/// rule. The same group filter applies, so an empty non-null list matches nothing.
		/// </summary>
		private UbiList<ICompteurReelDto> _chercheCompteursReelsPourTheme(IThemeVariable theme, List<string> groupes)
		{
			IListeCompteursReelsDto result = (IListeCompteursReelsDto)PaieModel.Instance.PlanPaieModel.ListeCompteursReelsDtoModel.CreateObject(null, Profil.MainManager);
			result.Liste.SetSortCriteria(CstCompteurReelDto.SortedByGroupeOrdre());

			UbiList<IProfil> listeProfilsLies = null;
			foreach (IAssociationThemeGroupe associationThemeGroupe in theme.AssociationsThemeGroupe.SortedBy(CstAssociationThemeGroupe.Priorite))
			{
				if (groupes != null && groupes.IndexOf(associationThemeGroupe.CodeGroupe) < 0)
					continue;
				foreach (IAssociationGroupeCompteur associationGroupeCompteur in associationThemeGroupe.Groupe.AssociationsGroupeCompteur.SortedBy(CstAssociationGroupeCompteur.Ordre))
				{
					if (!_isCompteurAffecte(associationGroupeCompteur.Compteur))
						continue;

					result.Liste.AddIfNew(associationGroupeCompteur.Compteur.Helper.GetCompteurReel(Profil, ref listeProfilsLies, associationThemeGroupe, associationGroupeCompteur));
				}
			}
			return result.Liste.Freeze();
		}

		/// <summary>
		/// Same three-way choice as ChercheVariablesReellesByThemeGroupe. With no themes and no
		/// groups, every compteur of the plan whose condition holds is taken directly. The
		/// linked-profile list starts null and is handed by ref to every GetCompteurReel call.
		/// </summary>
		public UbiList<ICompteurReelDto> ChercheCompteursReelsByThemeGroupe(List<string> themes, List<string> groupes, UbiDate dateEffet)
        {
            UbiDate anciennDateEffet = null;
            IMiseAJourPlanPaie miseAJourPlanPaieEnCours = null;
            try
            {
                _setDateEffet(dateEffet, ref anciennDateEffet, ref miseAJourPlanPaieEnCours);

                IListeCompteursReelsDto result = (IListeCompteursReelsDto)PaieModel.Instance.PlanPaieModel.ListeCompteursReelsDtoModel.CreateObject(null, Profil.MainManager);
                result.Liste.SetSortCriteria(CstCompteurReelDto.SortedByThemePrioriteOrdre());

                UbiList<IProfil> listeProfilsLies = null;

                if (themes == null || themes.Count == 0)
                {
                    if (groupes == null || groupes.Count == 0)
                    {
                        foreach (ICompteur compteur in Profil.MainManager.PlanPaieManager.GetAllCompteurs())
                        {
                            if (!_isCompteurAffecte(compteur))
                                continue;
                            result.Liste.AddIfNew(compteur.Helper.GetCompteurReel(Profil, ref listeProfilsLies, null, null));
                        }
                    }
                    else
                    {
                        foreach (IThemeVariable themeVariable in Profil.MainManager.PlanPaieManager.GetAllThemeVariables())
                        {
                            result.Liste.AddIfNewFromCollection(_chercheCompteursReelsPourTheme(themeVariable, groupes));
                        }
                    }
                }
                else
                {
                    foreach (string theme in themes)
                    {
                        IThemeVariable themeVariable = Profil.MainManager.PlanPaieManager.GetThemeVariableBySK(theme);
                        if (themeVariable != null)
                        {
                            result.Liste.AddIfNewFromCollection(_chercheCompteursReelsPourTheme(themeVariable, groupes));
                        }
                    }
                }

                return result.Liste.Freeze();
            }
            finally
            {
                _restoreDateEffet(anciennDateEffet, miseAJourPlanPaieEnCours);
            }
		}

		/// <summary>
		/// Copies into this profile's compteur element each of the five values that is non-null in
		/// the new DTO and differs from the old DTO. The element is looked up by compteur id
		/// without a version check and is created at most once, on the first change. Null arguments
		/// throw UbiException. It returns whether anything was written; for example, if only
		/// ValeurPrise changed, one element is created when none exists and only ValeurPrise is set
		/// on it.
		/// </summary>
		public bool EcritCompteurReel(ICompteurReelDto oldCompteurReel, ICompteurReelDto newCompteurReel)
        {
            bool isModified = false;

            if (oldCompteurReel == null || newCompteurReel == null)
                throw new UbiException("Invalid parameters : EcritCompteurReel method.");

            IElementProfilCompteur elementProfilCompteur = Profil.GetFromElementsProfilCompteur(newCompteurReel.Compteur.InstanceId);

            if (newCompteurReel.ValeurAcquise != null && newCompteurReel.ValeurAcquise != oldCompteurReel.ValeurAcquise)
            {
                if (elementProfilCompteur == null)
                    elementProfilCompteur = _addElementProfilCompteur(newCompteurReel.Compteur.InstanceId);
                elementProfilCompteur.ValeurAcquise = newCompteurReel.ValeurAcquise;
                isModified = true;
            }
            if (newCompteurReel.ValeurAcquiseSupplementaire != null && newCompteurReel.ValeurAcquiseSupplementaire != oldCompteurReel.ValeurAcquiseSupplementaire)
            {
                if (elementProfilCompteur == null)
                    elementProfilCompteur = _addElementProfilCompteur(newCompteurReel.Compteur.InstanceId);
                elementProfilCompteur.ValeurAcquiseSupplementaire = newCompteurReel.ValeurAcquiseSupplementaire;
                isModified = true;
            }
            if (newCompteurReel.ValeurPrise != null && newCompteurReel.ValeurPrise != oldCompteurReel.ValeurPrise)
            {
                if (elementProfilCompteur == null)
                    elementProfilCompteur = _addElementProfilCompteur(newCompteurReel.Compteur.InstanceId);
                elementProfilCompteur.ValeurPrise = newCompteurReel.ValeurPrise;
                isModified = true;
            }
            if (newCompteurReel.ValeurPriseSupplementaire != null && newCompteurReel.ValeurPriseSupplementaire != oldCompteurReel.ValeurPriseSupplementaire)
            {
                if (elementProfilCompteur == null)
                    elementProfilCompteur = _addElementProfilCompteur(newCompteurReel.Compteur.InstanceId);
                elementProfilCompteur.ValeurPriseSupplementaire = newCompteurReel.ValeurPriseSupplementaire;
                isModified = true;
            }
            if (newCompteurReel.DureeDePrise != null && newCompteurReel.DureeDePrise != oldCompteurReel.DureeDePrise)
            {
                if (elementProfilCompteur == null)
                    elementProfilCompteur = _addElementProfilCompteur(newCompteurReel.Compteur.InstanceId);
                elementProfilCompteur.DureeDePrise = newCompteurReel.DureeDePrise;
                isModified = true;
            }

            return isModified;
        }

        /// <summary>
        /// Exact string match against each item in turn; a null value matches only a null item.
        /// </summary>
        private bool _foundInArray(string value, string[] items)
        {
            foreach (string item in items)
                if (item == value)
                    return true;
            return false;
        }

        /// <summary>
        /// The front filter used here lets every rubrique through. idRubrique limits the result to
        /// that rubrique's own association. valeurCalculee replaces values with the bulletin's
        /// computed figures when the profile is a bulletin. The result is sorted by code.
        /// </summary>
        public UbiList<IRubriqueReelleDto> FrontChercheRubriquesReelles(Guid? idRubrique, bool valeurCalculee, UbiDate dateEffet, bool avecParametrage)
        {
            UbiDate anciennDateEffet = null;
            IMiseAJourPlanPaie miseAJourPlanPaieEnCours = null;

            try
            {
                _setDateEffet(dateEffet, ref anciennDateEffet, ref miseAJourPlanPaieEnCours);

                UbiList<IRubriqueReelleDto> result = PaieUbiList.PlanPaie.NewRubriqueReelleCollection();
                result.SetSortCriteria(CstRubriqueReelleDto.CodeRubrique);
                result.AddIfNewFromCollection(_chercheRubriquesReelles(idRubrique, _typeFiltreFront.SaisieElementsRubrique, valeurCalculee, null, avecParametrage));

                return result;
            }
            finally
            {
                _restoreDateEffet(anciennDateEffet, miseAJourPlanPaieEnCours);
            }
        }

        /// <summary>
        /// For each statut of the convention, it takes the current cotisation rubriques of the
        /// statut's profile, leaving out the Evenement and BaseEtMontant modes. Each one is
        /// resolved twice under the SwitchCodeConvention key set to the convention's code: once
        /// from the statut profile and once from this profile. The label and both rates of the
        /// statut view then replace this profile's, except where this profile's value comes from an
        /// établissement or société profile. A null convention gives an empty list. The final sort
        /// is by Ordre.
        /// </summary>
        public UbiList<IRubriqueReelleDto> FrontChercheRubriquesReellesPourConvention(IConventionCollective conventionCollective)
		{
			IListeRubriquesReellesDto result = (IListeRubriquesReellesDto)PaieModel.Instance.PlanPaieModel.ListeRubriquesReellesDtoModel.CreateObject(null, Profil.MainManager);
			result.Liste.SetSortCriteria(CstRubriqueReelleDto.IdRubrique);

			if (conventionCollective != null)
			{
                UbiDate anciennDateEffet = null;
                IMiseAJourPlanPaie miseAJourPlanPaieEnCours = null;

                try
                {
                    _setDateEffet(RecupereDateEffet(true), ref anciennDateEffet, ref miseAJourPlanPaieEnCours);

                    foreach (IStatutConventionnel statutConventionnel in conventionCollective.StatutsConventionnels)
                    {
                        IStatutConventionnelProfil scnProfil = statutConventionnel.StatutConventionnelProfil;

                        foreach (IRubrique rubrique in scnProfil.GetRubriquesAssociees(true))
                        {
                            if (rubrique.TypeRubrique != TypeRubriqueEnum.Cotisation || rubrique.ModeCalcul == ModeCalculEnum.Evenement || rubrique.ModeCalcul == ModeCalculEnum.BaseEtMontant)
                                continue;

                            UbiList<IProfil> listeProfilsLies1 = null;
                            // The statut view tells which values the convention switch produces at
                            // the statut level.
                            IRubriqueReelleDto rubriqueReelle1 = rubrique.Helper.GetRubriqueReelle(scnProfil, ref listeProfilsLies1, null, null, false, "SwitchCodeConvention", conventionCollective.Code);

                            UbiList<IProfil> listeProfilsLies2 = null;
                            IRubriqueReelleDto rubriqueReelle2 = rubrique.Helper.GetRubriqueReelle(Profil, ref listeProfilsLies2, null, null, false, "SwitchCodeConvention", conventionCollective.Code);

                            // The returned DTO names the statut profile as its origin, even though
                            // its values were resolved for this profile.
                            rubriqueReelle2.ProfilOrigine = scnProfil;

                            if (rubriqueReelle1.LibelleOrigine != null)
                            {
                                // Origins are profile objects, so a type test tells where a value
                                // was set; values set at établissement or société level are kept.
                                if (!(rubriqueReelle2.LibelleOrigine is IEtablissementProfil) && !(rubriqueReelle2.LibelleOrigine is ISocieteProfil))
                                {
                                    rubriqueReelle2.Libelle = rubriqueReelle1.Libelle;
                                    rubriqueReelle2.LibelleOrigine = rubriqueReelle1.LibelleOrigine;
                                }
                            }

                            if (rubriqueReelle1.TauxPatronalOrigine != null)
                            {
                                if (!(rubriqueReelle2.TauxPatronalOrigine is IEtablissementProfil) && !(rubriqueReelle2.TauxPatronalOrigine is ISocieteProfil))
                                {
                                    rubriqueReelle2.TauxPatronal = rubriqueReelle1.TauxPatronal;
                                    rubriqueReelle2.TauxPatronalOrigine = rubriqueReelle1.TauxPatronalOrigine;
                                }
                            }

                            if (rubriqueReelle1.TauxSalarialOrigine != null)
                            {
                                if (!(rubriqueReelle2.TauxSalarialOrigine is IEtablissementProfil) && !(rubriqueReelle2.TauxSalarialOrigine is ISocieteProfil))
                                {
                                    rubriqueReelle2.TauxSalarial = rubriqueReelle1.TauxSalarial;
                                    rubriqueReelle2.TauxSalarialOrigine = rubriqueReelle1.TauxSalarialOrigine;
                                }
                            }

                            result.Liste.AddIfNew(rubriqueReelle2);
                        }
                    }
                }
                finally
                {
                    _restoreDateEffet(anciennDateEffet, miseAJourPlanPaieEnCours);
                }
			}
			result.Liste.SetSortCriteria(CstRubriqueReelleDto.Ordre);
			return result.Liste.Freeze();
		}

        /// <summary>
        /// Does not set or restore the effective date; FrontChercheElementsReels wraps it. With an
        /// id, the rubrique is read from the whole plan, with no association check, and kept only
        /// when its condition holds. Without an id, themes must not be null, since foreach over
        /// null throws, and their groups are read by Priorite and their rubriques by Ordre. Here an
        /// empty group array means every group. favoris keeps only DTOs with FrontFavori set.
        /// </summary>
        public UbiList<IRubriqueReelleDto> _frontChercheRubriquesReelles(Guid? idRubrique, string[] themes, string[] groupes, bool valeurCalculee, bool favoris, bool avecParametrage)
        {
            UbiList<IRubriqueReelleDto> result = PaieUbiList.PlanPaie.NewRubriqueReelleCollection();
            UbiList<IProfil> listeProfilsLies = null;

            if (idRubrique != null)
            {
                IRubriqueReelleDto rubriqueReelle;
                
                IRubrique rubrique = Profil.MainManager.PlanPaieManager.GetRubriqueByPK(idRubrique.Value);
                if (rubrique != null && _isRubriqueAffectee(rubrique))
                {
                    rubriqueReelle = rubrique.Helper.GetRubriqueReelle(Profil, ref listeProfilsLies, null, null, avecParametrage);
                    if (valeurCalculee)
                        _calculeRubriqueReelle(rubrique, Profil, ref rubriqueReelle);
                    result.AddIfNew(rubriqueReelle);
                }
            }
            else
            {
                foreach (string theme in themes)
                {
                    IThemeVariable themeVariable = Profil.MainManager.PlanPaieManager.GetThemeVariableBySK(theme);
                    if (themeVariable != null)
                    {
                        foreach (IAssociationThemeGroupe associationThemeGroupe in themeVariable.AssociationsThemeGroupe.SortedBy(CstAssociationThemeGroupe.Priorite))
                        {
                            if (groupes != null && groupes.Length > 0 && !_foundInArray(associationThemeGroupe.CodeGroupe, groupes))
                                continue;

                            IGroupeVariable groupeVariable = associationThemeGroupe.Groupe;

                            foreach (IAssociationGroupeRubrique associationGroupeRubrique in groupeVariable.AssociationsGroupeRubrique.SortedBy(CstAssociationGroupeRubrique.Ordre))
                            {
                                IRubrique rubrique = associationGroupeRubrique.Rubrique;
                                if (!_isRubriqueAffectee(rubrique))
                                    continue;

                                IRubriqueReelleDto rubriqueReelle = rubrique.Helper.GetRubriqueReelle(Profil, ref listeProfilsLies, associationThemeGroupe, associationGroupeRubrique, avecParametrage);

                                if (!favoris || rubriqueReelle.FrontFavori)
                                {
                                    if (valeurCalculee)
                                        _calculeRubriqueReelle(rubrique, Profil, ref rubriqueReelle);
                                    result.AddIfNew(rubriqueReelle);
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

		/// <summary>
		/// For a bulletin profile, the value comes from the bulletin's line for the variable, when
		/// one exists. For any other profile it is evaluated only when the variable's level equals
		/// the profile's type: the current value is run as a bulletin script in the profile's
		/// context. Any exception from the evaluation is swallowed and the unevaluated value stays,
		/// and other cases leave the DTO unchanged.
		/// </summary>
		private void _calculeVariableReelle(IVariable variable, IProfil profilOrigine, ref IVariableReelleDto variableReelle)
		{
			IBulletin bulletin = _getBulletinPourElements(profilOrigine);
			if (bulletin != null)
			{
				IBulletinVariable bulletinVariable = bulletin.GetBulletinVariableByVariable(variableReelle.IdVariable);
				if (bulletinVariable != null)
				{
					variableReelle.Valeur = bulletinVariable.Valeur;
				}
			}
			else if (variable.Niveau == profilOrigine.TypeProfil)
			{
				IPaieTransactable contexte = ScriptEngineHelper.GetContexteFromProfil(profilOrigine);
				if (contexte != null)
				{
					try
					{
						variableReelle.Valeur = ScriptEngineHelper.EvalueScriptAsVariant(variableReelle.Valeur, ScriptEngineHelper.TypeScriptEnum.Bulletin, variable.Alias, contexte);
					}
					catch { }
				}
			}
		}

        /// <summary>
        /// With an id, that one variable is returned when the profile's level rule and its
        /// condition allow it. Otherwise themes must not be null, and their groups are read by
        /// Priorite and their variables by Ordre, with an empty group array meaning every group.
        /// The favoris test reads FrontFavori on the variable itself, not on the DTO as the
        /// rubrique version does. The result is sorted by theme priority and order.
        /// </summary>
        public UbiList<IVariableReelleDto> FrontChercheVariablesReelles(Guid? idVariable, string[] themes, string[] groupes, bool valeurCalculee, bool favoris, UbiDate dateEffet, bool avecParametrage)
        {
            UbiDate anciennDateEffet = null;
            IMiseAJourPlanPaie miseAJourPlanPaieEnCours = null;

            try
            {
                _setDateEffet(dateEffet, ref anciennDateEffet, ref miseAJourPlanPaieEnCours);

                UbiList<IVariableReelleDto> result = PaieUbiList.PlanPaie.NewVariableReelleCollection();
                result.SetSortCriteria(CstVariableReelleDto.SortedByThemePrioriteOrdre());

                UbiList<IProfil> listeProfilsLies = null;
                if (idVariable != null)
                {
                    IVariableReelleDto variableReelle;
                    IVariable variable = Profil.MainManager.PlanPaieManager.GetVariableByPK(idVariable.Value);
                    if (variable != null && AutoriseVariablePourProfil(variable, Profil.TypeProfil, true))
                    {
                        variableReelle = variable.Helper.GetVariableReelle(Profil, ref listeProfilsLies, null, null, avecParametrage);
                        if (valeurCalculee)
                            _calculeVariableReelle(variable, Profil, ref variableReelle);
                        result.AddIfNew(variableReelle);
                    }
                }
                else
                {
                    Hashtable histoVariablesEvaluees = new Hashtable();
                    foreach (string theme in themes)
                    {
                        IThemeVariable themeVariable = Profil.MainManager.PlanPaieManager.GetThemeVariableBySK(theme);
                        if (themeVariable != null)
                        {
                            foreach (IAssociationThemeGroupe associationThemeGroupe in themeVariable.AssociationsThemeGroupe.SortedBy(CstAssociationThemeGroupe.Priorite))
                            {
                                if (groupes != null && groupes.Length > 0 && !_foundInArray(associationThemeGroupe.CodeGroupe, groupes))
                                    continue;

                                IGroupeVariable groupeVariable = associationThemeGroupe.Groupe;

                                foreach (IAssociationGroupeVariable associationGroupeVariable in groupeVariable.AssociationsGroupeVariable.SortedBy(CstAssociationGroupeVariable.Ordre))
                                {
                                    IVariable variable = associationGroupeVariable.Variable;

                                    // Each unique alias is handled once across every theme and
                                    // group, so the first group that lists the variable decides
                                    // its theme and group in the DTO.
                                    if (histoVariablesEvaluees.ContainsKey(variable.AliasUnique))
                                        continue;

                                    if (AutoriseVariablePourProfil(variable, Profil.TypeProfil, true))
                                    {
                                        IVariableReelleDto variableReelle = variable.Helper.GetVariableReelle(Profil, ref listeProfilsLies, associationThemeGroupe, associationGroupeVariable, avecParametrage);


                                        if (!favoris || variable.FrontFavori)
                                        {
                                            if (valeurCalculee)
                                                _calculeVariableReelle(variable, Profil, ref variableReelle);
                                            result.AddIfNew(variableReelle);
                                        }
                                    }
                                    // Recorded even when the variable was refused or not a
                                    // favourite, so later groups do not evaluate it again.
                                    histoVariablesEvaluees.Add(variable.AliasUnique, null);

                                }
                            }
                        }
                    }
                }

                return result.Freeze();
            }
            finally
            {
                _restoreDateEffet(anciennDateEffet, miseAJourPlanPaieEnCours);
            }
        }
        /// <summary>
        /// Wraps the matching variables and then the matching rubriques into element DTOs sorted by
        /// order in group. The same id, when given, is tried both as a variable and as a rubrique.
        /// The inner variable lookup sets the date again and restores it to the value set here.
        /// </summary>
        public UbiList<IElementReel> FrontChercheElementsReels(Guid? idElement, string[] themes, string[] groupes, bool valeurCalculee, bool favoris, UbiDate dateEffet, bool avecParametrage)
        {
            UbiDate anciennDateEffet = null;
            IMiseAJourPlanPaie miseAJourPlanPaieEnCours = null;

            try
            {
                _setDateEffet(dateEffet, ref anciennDateEffet, ref miseAJourPlanPaieEnCours);

				UbiList<IElementReel> result = PaieUbiList.PlanPaie.NewElementReelCollection();
				result.SetSortCriteria(CstElementReel.SortedByOrdreDansGroupe());

                foreach (IVariableReelleDto variableReelle in FrontChercheVariablesReelles(idElement, themes, groupes, valeurCalculee, favoris, dateEffet, avecParametrage))
                {
                    IElementReel elementReel = (IElementReel)PaieModel.Instance.PlanPaieModel.ElementReelModel.CreateObject(null, Profil.MainManager);
                    elementReel.VariableReelle = variableReelle;
                    result.Add(elementReel);
                }
                foreach (IRubriqueReelleDto rubriqueReelle in _frontChercheRubriquesReelles(idElement, themes, groupes, valeurCalculee, favoris, avecParametrage))
                {
                    IElementReel elementReel = (IElementReel)PaieModel.Instance.PlanPaieModel.ElementReelModel.CreateObject(null, Profil.MainManager);
                    elementReel.RubriqueReelle = rubriqueReelle;
                    result.Add(elementReel);
                }
                return result;
            }
            finally
            {
                _restoreDateEffet(anciennDateEffet, miseAJourPlanPaieEnCours);
            }
        }

        /// <summary>
        /// Every rubrique of the plan that does not appear among those reachable through this
        /// profile and its linked profiles. Reachable rubriques are filtered by their affectation
        /// condition, so an associated rubrique whose condition is false is listed as available
        /// too.
        /// </summary>
        public UbiList<IRubriqueReelleDto> ChercheRubriquesDisponiblesSortedByCode(UbiDate dateEffet)
        {
            UbiDate anciennDateEffet = null;
            IMiseAJourPlanPaie miseAJourPlanPaieEnCours = null;

            try
            {
                _setDateEffet(dateEffet, ref anciennDateEffet, ref miseAJourPlanPaieEnCours);

                UbiList<IRubriqueReelleDto> result = PaieUbiList.PlanPaie.NewRubriqueReelleCollection();
                result.SetSortCriteria(CstRubriqueReelleDto.CodeRubrique);

                var UbiListeRubriqueReelleSansFiltre = _chercheRubriquesReelles(null, _typeFiltreFront.Aucun, false, null, false);
                foreach( var rubrique in Profil.MainManager.PlanPaieManager.GetAllRubriques())
                {
                    if ( UbiListeRubriqueReelleSansFiltre.FirstElementSuchThat(CstRubriqueReelleDto.ScriptEgalIdRubrique(rubrique.InstanceId)) == null )
                    {
                        result.Add((IRubriqueReelleDto)PaieModel.Instance.PlanPaieModel.RubriqueReelleDtoModel.CreateObject(rubrique, Profil.MainManager));
                    }
                }
                return result;
            }
            finally
            {
                _restoreDateEffet(anciennDateEffet, miseAJourPlanPaieEnCours);
            }
        }

        /// <summary>
        /// Every profile model of the plan except this profile and the models already linked to it,
        /// compared by Code, sorted by code.
        /// </summary>
        public UbiList<IProfilModele> ChercheProfilsModelesDisponiblesSortedByCode(UbiDate dateEffet)
        {
            UbiDate anciennDateEffet = null;
            IMiseAJourPlanPaie miseAJourPlanPaieEnCours = null;

            try
            {
                _setDateEffet(dateEffet, ref anciennDateEffet, ref miseAJourPlanPaieEnCours);

                UbiList<IProfilModele> result = PaieUbiList.PlanPaie.NewProfilModeleCollection();
                result.SetSortCriteria(CstProfilModele.Code);

                var UbiListeProfilLie = _chercheProfilsModelesLies();
                foreach (var profilModele in Profil.MainManager.PlanPaieManager.GetAllProfilsModeles())
                {
                    if (profilModele != this.Profil && UbiListeProfilLie.FirstElementSuchThat(CstProfilModele.ScriptEgalCode(profilModele.Code)) == null)
                    {
                        result.Add(profilModele);
                    }
                }
                return result;
            }
            finally
            {
                _restoreDateEffet(anciennDateEffet, miseAJourPlanPaieEnCours);
            }
        }

        /// <summary>
        /// Writes without a convention switch; see the four-argument overload.
        /// </summary>
        public bool EcritRubriqueReelle(IRubriqueReelleDto oldRubriqueReelle, IRubriqueReelleDto newRubriqueReelle)
        {
            return this.EcritRubriqueReelle(oldRubriqueReelle, newRubriqueReelle, null, null);
        }

		/// <summary>
		/// Writes to this profile's rubrique element each field that is non-null in the new DTO and
		/// differs from the old. Numeric text also has to fail ScriptDecimalEquality, so text that
		/// differs but compares as the same decimal is not stored. The element is created at most
		/// once, on the first change. Both rates go through PaieScriptHelper.EcritSwitch, which
		/// combines the existing rate text with param, key and the new rate. FrontActivee and
		/// FrontFavori are written on the rubrique itself, not on the element, so they are not
		/// specific to this profile.
		/// </summary>
		public bool EcritRubriqueReelle(IRubriqueReelleDto oldRubriqueReelle, IRubriqueReelleDto newRubriqueReelle, string param, string key)
		{
			bool isModified = false;

			if (oldRubriqueReelle == null || newRubriqueReelle == null)
				throw new UbiException("Invalid parameters : EcritRubriqueReelle method.");

			IElementProfilRub elementProfilRub = Profil.GetFromElementsProfilRub(newRubriqueReelle.Rubrique.InstanceId);

			if (newRubriqueReelle.Libelle != null && newRubriqueReelle.Libelle != oldRubriqueReelle.Libelle)
			{
				if (elementProfilRub == null)
					elementProfilRub = _addElementProfilRub(newRubriqueReelle.Rubrique.InstanceId);
				elementProfilRub.Libelle = newRubriqueReelle.Libelle;
				isModified = true;
			}
			if (newRubriqueReelle.Base != null && newRubriqueReelle.Base != oldRubriqueReelle.Base && !ScriptEngineHelper.ScriptDecimalEquality(newRubriqueReelle.Base, oldRubriqueReelle.Base))
			{
				if (elementProfilRub == null)
					elementProfilRub = _addElementProfilRub(newRubriqueReelle.Rubrique.InstanceId);
				elementProfilRub.Base = newRubriqueReelle.Base;
				isModified = true;
			}
			if (newRubriqueReelle.TauxSalarial != null && newRubriqueReelle.TauxSalarial != oldRubriqueReelle.TauxSalarial && !ScriptEngineHelper.ScriptDecimalEquality(newRubriqueReelle.TauxSalarial, oldRubriqueReelle.TauxSalarial))
			{
				if (elementProfilRub == null)
					elementProfilRub = _addElementProfilRub(newRubriqueReelle.Rubrique.InstanceId);
				// Existing rate text is used only when the element has a current version; a new
				// element, or one without a current version, starts from null.
				string stringExistant = elementProfilRub.VersionEnCours != null ? elementProfilRub.TauxSalarial : null;
				elementProfilRub.TauxSalarial = PaieScriptHelper.EcritSwitch(stringExistant, param, key, newRubriqueReelle.TauxSalarial);
				isModified = true;
			}
			if (newRubriqueReelle.MontantSalarial != null && newRubriqueReelle.MontantSalarial != oldRubriqueReelle.MontantSalarial && !ScriptEngineHelper.ScriptDecimalEquality(newRubriqueReelle.MontantSalarial, oldRubriqueReelle.MontantSalarial))
			{
				if (elementProfilRub == null)
					elementProfilRub = _addElementProfilRub(newRubriqueReelle.Rubrique.InstanceId);
				elementProfilRub.MontantSalarial = newRubriqueReelle.MontantSalarial;
				isModified = true;
			}
			if (newRubriqueReelle.TauxPatronal != null && newRubriqueReelle.TauxPatronal != oldRubriqueReelle.TauxPatronal && !ScriptEngineHelper.ScriptDecimalEquality(newRubriqueReelle.TauxPatronal, oldRubriqueReelle.TauxPatronal))
			{
				if (elementProfilRub == null)
					elementProfilRub = _addElementProfilRub(newRubriqueReelle.Rubrique.InstanceId);
				string stringExistant = elementProfilRub.VersionEnCours != null ? elementProfilRub.TauxPatronal : null;
				elementProfilRub.TauxPatronal = PaieScriptHelper.EcritSwitch(stringExistant, param, key, newRubriqueReelle.TauxPatronal);
				isModified = true;
			}
			if (newRubriqueReelle.MontantPatronal != null && newRubriqueReelle.MontantPatronal != oldRubriqueReelle.MontantPatronal && !ScriptEngineHelper.ScriptDecimalEquality(newRubriqueReelle.MontantPatronal, oldRubriqueReelle.MontantPatronal))
			{
				if (elementProfilRub == null)
					elementProfilRub = _addElementProfilRub(newRubriqueReelle.Rubrique.InstanceId);
				elementProfilRub.MontantPatronal = newRubriqueReelle.MontantPatronal;
				isModified = true;
			}
			if (newRubriqueReelle.DateRegularisation != null && newRubriqueReelle.DateRegularisation != oldRubriqueReelle.DateRegularisation)
			{
				if (elementProfilRub == null)
					elementProfilRub = _addElementProfilRub(newRubriqueReelle.Rubrique.InstanceId);
				elementProfilRub.DateRegularisation = newRubriqueReelle.DateRegularisation;
				isModified = true;
			}
			if (newRubriqueReelle.FrontActivee != oldRubriqueReelle.FrontActivee)
			{
				newRubriqueReelle.Rubrique.FrontActivee = newRubriqueReelle.FrontActivee;
				isModified = true;
			}
			if (newRubriqueReelle.FrontFavori != oldRubriqueReelle.FrontFavori)
			{
				newRubriqueReelle.Rubrique.FrontFavori = newRubriqueReelle.FrontFavori;
				isModified = true;
			}
			return isModified;
		}
		/// <summary>
		/// A non-empty alias gives that single variable, or nothing when the alias is unknown; a
		/// null or empty alias gives every variable of the plan. No level rule or affectation
		/// condition is applied here.
		/// </summary>
		public UbiList<IVariableReelleDto> ChercheVariablesReellesByCode(string aliasUnique, UbiDate dateEffet)
        {
            UbiDate anciennDateEffet = null;
            IMiseAJourPlanPaie miseAJourPlanPaieEnCours = null;

            try
            {
                _setDateEffet(dateEffet, ref anciennDateEffet, ref miseAJourPlanPaieEnCours);

				IListeVariablesReellesDto result = (IListeVariablesReellesDto)PaieModel.Instance.PlanPaieModel.ListeVariablesReellesDtoModel.CreateObject(null, Profil.MainManager);

                UbiList<IProfil> listeProfilsLies = null;

                if (!string.IsNullOrEmpty(aliasUnique))
                {
                    IVariable variable = Profil.MainManager.PlanPaieManager.GetVariableByAliasUnique(aliasUnique);
                    if (variable != null)
                        result.Liste.AddIfNew(variable.Helper.GetVariableReelle(Profil, ref listeProfilsLies, null, null, false));
                }
                else
                {
                    foreach (IVariable variable in Profil.MainManager.PlanPaieManager.GetAllVariables())
                    {
                        result.Liste.AddIfNew(variable.Helper.GetVariableReelle(Profil, ref listeProfilsLies, null, null, false));
                    }
                }

                return result.Liste.Freeze();
            }
            finally
            {
                _restoreDateEffet(anciennDateEffet, miseAJourPlanPaieEnCours);
            }
        }


		/// <summary>
		/// Writes the value when either side is null or the two values are not Equals, so a null
		/// new value is written as null. The element is created on demand. The front flags go onto
		/// the variable itself. Null DTOs throw UbiException.
		/// </summary>
		public bool EcritVariableReelle(IVariableReelleDto oldVariableReelle, IVariableReelleDto newVariableReelle)
        {
            bool isModified = false;

            if (oldVariableReelle == null || newVariableReelle == null)
                throw new UbiException("Invalid parameters : EcritVariableReelle method.");

            IElementProfilVariable elementProfilVariable = Profil.GetFromElementsProfilVariable(newVariableReelle.Variable.InstanceId);

            if (newVariableReelle.Valeur == null || oldVariableReelle.Valeur == null || !newVariableReelle.Valeur.Equals(oldVariableReelle.Valeur))
            {
                if (elementProfilVariable == null)
                    elementProfilVariable = _addElementProfilVariable(newVariableReelle.Variable.InstanceId);
                elementProfilVariable.Valeur = newVariableReelle.Valeur;
                isModified = true;
            }
            if (newVariableReelle.FrontActivee != oldVariableReelle.FrontActivee)
            {
                newVariableReelle.Variable.FrontActivee = newVariableReelle.FrontActivee;
                isModified = true;
            }
            if (newVariableReelle.FrontFavori != oldVariableReelle.FrontFavori)
            {
                newVariableReelle.Variable.FrontFavori = newVariableReelle.FrontFavori;
                isModified = true;
            }

            return isModified;
		}

		/// <summary>
		/// Aucun takes variables of every level and sorts them by Niveau; any other level keeps
		/// only variables of exactly that level, with no sort criterion set. Each variable must
		/// also pass AutoriseVariablePourProfil for this profile's type with the given toutes.
		/// </summary>
		public UbiList<IVariableReelleDto> ChercheVariablesReellesByNiveau(bool toutes, TypeProfilEnum niveau, UbiDate dateEffet)
        {
            UbiDate anciennDateEffet = null;
            IMiseAJourPlanPaie miseAJourPlanPaieEnCours = null;

            try
            {
                _setDateEffet(dateEffet, ref anciennDateEffet, ref miseAJourPlanPaieEnCours);

                IListeVariablesReellesDto result = (IListeVariablesReellesDto)PaieModel.Instance.PlanPaieModel.ListeVariablesReellesDtoModel.CreateObject(null, Profil.MainManager);
                if (niveau == TypeProfilEnum.Aucun)
                    result.Liste.SetSortCriteria(CstVariableReelleDto.Niveau);

                UbiList<IProfil> listeProfilsLies = null;
                foreach (IVariable variable in Profil.MainManager.PlanPaieManager.GetAllVariables())
                {
                    if (niveau != TypeProfilEnum.Aucun && variable.Niveau != niveau)
                        continue;

                    if (AutoriseVariablePourProfil(variable, Profil.TypeProfil, toutes))
                        result.Liste.AddIfNew(variable.Helper.GetVariableReelle(Profil, ref listeProfilsLies, null, null, false));
                }

                return result.Liste.Freeze();
            }
            finally
            {
                _restoreDateEffet(anciennDateEffet, miseAJourPlanPaieEnCours);
            }
        }
		
		public virtual string Label
		{
			get
			{
				return null;
			}
		}
		/// <summary>
		/// Hides an association that exists but has no current version, so callers see null in both
		/// cases.
		/// </summary>
		public IAssociationProfilRub GetAssociationProfilRubriqueByRubrique(Guid idRubrique)
        {
			IAssociationProfilRub result = Profil.GetFromAssociationsProfilRub(idRubrique);
			if (result == null || result.VersionEnCours == null)
				return null;
			return result;
        }

        public IAssociationProfilSousProfil GetAssociationProfilSousProfilBySousProfil(Guid idSousProfil)
        {
			IAssociationProfilSousProfil result = Profil.GetFromAssociationsProfilSousProfil(idSousProfil);
			if (result == null || result.VersionEnCours == null)
				return null;
			return result;
        }
        
		/// <summary>
		/// Unlike the neighbouring lookups, no current-version check is made on the compteur
		/// element.
		/// </summary>
		public IElementProfilCompteur GetElementProfilCompteurByCompteur(Guid idCompteur)
        {
            return Profil.GetFromElementsProfilCompteur(idCompteur);
        }

		public IElementProfilRub GetElementProfilRubriqueByRubrique(Guid idRubrique)
        {
			IElementProfilRub result = Profil.GetFromElementsProfilRub(idRubrique);
			if (result == null || result.VersionEnCours == null)
				return null;
			return result;
        }

        public IElementProfilVariable GetElementProfilVariableByVariable(Guid idVariable)
        {
			IElementProfilVariable result = Profil.GetFromElementsProfilVariable(idVariable);
			if (result == null || result.VersionEnCours == null)
				return null;
			return result;
        }

        /// <summary>
        /// Takes the first association with this priority; if that one has no current version the
        /// result is null, even when a later association with the same priority is current.
        /// </summary>
        public IAssociationProfilSousProfil GetAssociationProfilSousProfilByPriorite(int priorite)
        {
			IAssociationProfilSousProfil result = Profil.AssociationsProfilSousProfil.FirstElementSuchThat(CstAssociationProfilSousProfil.ScriptEgalPriorite(priorite));
			if (result == null || result.VersionEnCours == null)
				return null;
			return result;
        }

        public virtual string GetCode()
        {
            return null;
        }

        public virtual string GetLibelle()
        {
            return null;
        }

        /// <summary>
        /// With FiltreVersion false the profile's own collection is returned as is; with true, a
        /// new list keeps only entries with a current version. The Get* methods below follow the
        /// same pattern.
        /// </summary>
        public UbiList<IAssociationProfilRub> GetAssociationsProfilRub(bool FiltreVersion)
        {
            if (!FiltreVersion)
                return Profil.AssociationsProfilRub;

            UbiList<IAssociationProfilRub> result = PaieUbiList.PlanPaie.NewAssociationProfilRubCollection();
            foreach (IAssociationProfilRub associationProfilRub in Profil.AssociationsProfilRub)
            {
                if (associationProfilRub.VersionEnCours != null)
                    result.Add(associationProfilRub);
            }
            return result;
        }

        public UbiList<IAssociationProfilSousProfil> GetAssociationsProfilSousProfil(bool FiltreVersion)
        {
            if (!FiltreVersion)
                return Profil.AssociationsProfilSousProfil;

            UbiList<IAssociationProfilSousProfil> result = PaieUbiList.PlanPaie.NewAssociationProfilSousProfilCollection();
            foreach (IAssociationProfilSousProfil associationProfilSousProfil in Profil.AssociationsProfilSousProfil)
            {
                if (associationProfilSousProfil.VersionEnCours != null)
                    result.Add(associationProfilSousProfil);
            }
            return result;
        }

        public UbiList<IAssociationProfilVariable> GetAssociationsProfilVariable(bool FiltreVersion)
        {
            if (!FiltreVersion)
                return Profil.AssociationsProfilVariable;

            UbiList<IAssociationProfilVariable> result = PaieUbiList.PlanPaie.NewAssociationProfilVariableCollection();
            foreach (IAssociationProfilVariable associationProfilVariable in Profil.AssociationsProfilVariable)
            {
                if (associationProfilVariable.VersionEnCours != null)
                    result.Add(associationProfilVariable);
            }
            return result;
        }

        public UbiList<IElementProfilRub> GetElementsProfilRub(bool FiltreVersion)
        {
            if (!FiltreVersion)
                return Profil.ElementsProfilRub;

            UbiList<IElementProfilRub> result = PaieUbiList.PlanPaie.NewElementProfilRubCollection();
            foreach (IElementProfilRub elementProfilRub in Profil.ElementsProfilRub)
            {
                if (elementProfilRub.VersionEnCours != null)
                    result.Add(elementProfilRub);
            }
            return result;
        }

        public UbiList<IElementProfilVariable> GetElementsProfilVariable(bool FiltreVersion)
        {
            if (!FiltreVersion)
                return Profil.ElementsProfilVariable;

            UbiList<IElementProfilVariable> result = PaieUbiList.PlanPaie.NewElementProfilVariableCollection();
            foreach (IElementProfilVariable elementProfilVariable in Profil.ElementsProfilVariable)
            {
                if (elementProfilVariable.VersionEnCours != null)
                    result.Add(elementProfilVariable);
            }
            return result;
        }

        public UbiList<IRubrique> GetRubriquesAssociees(bool FiltreVersion)
        {
            if (!FiltreVersion)
                return Profil.RubriquesAssociees;

            UbiList<IRubrique> result = PaieUbiList.PlanPaie.NewRubriqueCollection();
            foreach (IAssociationProfilRub associationProfilRub in Profil.AssociationsProfilRub)
            {
                if (associationProfilRub.VersionEnCours != null)
                    result.Add(associationProfilRub.Rubrique);
            }
            return result;
        }

        /// <summary>
        /// Rubriques that have a current element on this profile, as opposed to
        /// GetRubriquesAssociees, which follows associations.
        /// </summary>
        public UbiList<IRubrique> GetRubriquesModifiees(bool FiltreVersion)
        {
            if (!FiltreVersion)
                return Profil.RubriquesModifiees;

            UbiList<IRubrique> result = PaieUbiList.PlanPaie.NewRubriqueCollection();
            foreach (IElementProfilRub elementProfilRub in Profil.ElementsProfilRub)
            {
                if (elementProfilRub.VersionEnCours != null)
                    result.Add(elementProfilRub.Rubrique);
            }
            return result;
        }

        public UbiList<IProfilModele> GetSousProfilsAssocies(bool FiltreVersion)
        {
            if (!FiltreVersion)
                return Profil.SousProfilsAssocies;

            UbiList<IProfilModele> result = PaieUbiList.PlanPaie.NewProfilModeleCollection();
            foreach (IAssociationProfilSousProfil associationProfilSousProfil in Profil.AssociationsProfilSousProfil)
            {
                if (associationProfilSousProfil.VersionEnCours != null)
                    result.Add(associationProfilSousProfil.SousProfil);
            }
            return result;
        }

        public UbiList<IVariable> GetVariablesAssociees(bool FiltreVersion)
        {
            if (!FiltreVersion)
                return Profil.VariablesAssociees;

            UbiList<IVariable> result = PaieUbiList.PlanPaie.NewVariableCollection();
            foreach (IAssociationProfilVariable associationProfilVariable in Profil.AssociationsProfilVariable)
            {
                if (associationProfilVariable.VersionEnCours != null)
                    result.Add(associationProfilVariable.Variable);
            }
            return result;
        }

        /// <summary>
        /// Variables that have a current element on this profile, as opposed to
        /// GetVariablesAssociees, which follows associations.
        /// </summary>
        public UbiList<IVariable> GetVariablesModifiees(bool FiltreVersion)
        {
            if (!FiltreVersion)
                return Profil.VariablesModifiees;

            UbiList<IVariable> result = PaieUbiList.PlanPaie.NewVariableCollection();
            foreach (IElementProfilVariable elementProfilVariable in Profil.ElementsProfilVariable)
            {
                if (elementProfilVariable.VersionEnCours != null)
                    result.Add(elementProfilVariable.Variable);
            }
            return result;
        }

        /// <summary>
        /// The date is set only for a non-null dateEffet, and the finally restores it under the
        /// same test. A null value or an unknown alias returns false without writing. Parse errors
        /// from the edit text are not reported.
        /// </summary>
        public bool EcritElementVariable(string aliasUnique, string valeur, UbiDate dateEffet)
		{
            UbiDate anciennDateEffet = null;
            IMiseAJourPlanPaie miseAJourPlanPaieEnCours = null;

            try
            {
                if (dateEffet != null)
                    _setDateEffet(dateEffet, ref anciennDateEffet, ref miseAJourPlanPaieEnCours);

                if (valeur == null)
                    return false;

                IVariable variable = MainManager.PlanPaieManager.GetVariableByAliasUnique(aliasUnique);
                if (variable == null)
                    return false;

                UbiList<IProfil> listeProfilsLies = null;

                // Evaluer la valeur existante
                IVariableReelleDto variableReelle0 = variable.Helper.GetVariableReelle(Profil, ref listeProfilsLies, null, null, false);
                _calculeVariableReelle(variable, Profil, ref variableReelle0);

                // Evaluate l'affectation
                UbiVariant variant = variable.Valeur.NewVariantFromEditValue(valeur, new UbiErrorContainer());
                if (variant.Equals(variableReelle0.Valeur))
                    return false;

                // Ecrire le parametrage
                IVariableReelleDto nouvelleVariableReelle = variable.Helper.GetVariableReelle(Profil, ref listeProfilsLies, null, null, false);
                nouvelleVariableReelle.Valeur = variant; // J'ai mis la valeur en variant dans le plan de paye.
                return EcritVariableReelle(variableReelle0, nouvelleVariableReelle);
            }
            finally
            {
                if (dateEffet != null)
                    _restoreDateEffet(anciennDateEffet, miseAJourPlanPaieEnCours);
            }
		}

        /// <summary>
        /// Puts the decimal as text into the field chosen by typeValeur; other element kinds leave
        /// the DTO unchanged. decimal.ToString follows the current culture, so 12.5 becomes "12,5"
        /// under a French culture.
        /// </summary>
        private void _remplitElement(IRubriqueReelleDto rubriqueReelle, ElementEnum typeValeur, decimal valeur)
        {
            switch (typeValeur)
            {
				case ElementEnum.Base: rubriqueReelle.Base = valeur.ToString(); break;
				case ElementEnum.TauxSalarial: rubriqueReelle.TauxSalarial = valeur.ToString(); break;
				case ElementEnum.MontantSalarial: rubriqueReelle.MontantSalarial = valeur.ToString(); break;
				case ElementEnum.TauxPatronal: rubriqueReelle.TauxPatronal = valeur.ToString(); break;
				case ElementEnum.MontantPatronal: rubriqueReelle.MontantPatronal = valeur.ToString(); break;
				default:
					break;
            }
        }

		/// <summary>
		/// An unknown rubrique code returns false. Rates of switchable cotisations (not Evenement
		/// or BaseEtMontant) entered on an établissement profile are written under a convention
		/// switch, and every other case goes to step 2. Step 2 resolves the rubrique for this
		/// profile, applies bulletin figures when the profile is a bulletin, copies the DTO, sets
		/// the one field and writes the difference.
		/// </summary>
		public bool EcritElementRubrique(string codeRubrique, ElementEnum typeValeur, decimal valeur, string codeConvention)
        {
            IRubrique rubrique = MainManager.PlanPaieManager.GetRubriqueBySK(codeRubrique);
            if (rubrique == null)
                return false;

            UbiList<IProfil> listeProfilsLies = null;

            IRubriqueReelleDto validationRubriqueReelle = null;
            IRubriqueReelleDto rubriqueReelle = null;

			// 1) Si switch, évaluation du taux de la convention pendant la radio rubrique amenant le switch.
			// let's suppose that anytime we have a switch, we have a convention.
			if (rubrique.TypeRubrique == TypeRubriqueEnum.Cotisation && rubrique.ModeCalcul != ModeCalculEnum.Evenement && rubrique.ModeCalcul != ModeCalculEnum.BaseEtMontant)
			{
				if (Profil.TypeProfil == TypeProfilEnum.Etablissement && (typeValeur == ElementEnum.TauxPatronal || typeValeur == ElementEnum.TauxSalarial))
				{
					IConventionCollective conventionCollective = null;
					
					// Without a code, the établissement's principal convention supplies it; when
					// none can be found the write is refused with false. A code given but not
					// found leaves conventionCollective null, and the code goes on to step 2.
					if (string.IsNullOrEmpty(codeConvention))
					{
						IEtablissement etablissement = ((IEtablissementProfil)Profil).Etablissement;
						if (etablissement != null)
						{
							IEtablissementParametres parametrage = etablissement.EtablissementParametres;
							if (parametrage != null)
							{ 
								conventionCollective = parametrage.ConventionCollectivePrincipale;
								if (conventionCollective != null)
									codeConvention = conventionCollective.Code;
							}
						}
						if (string.IsNullOrEmpty(codeConvention))
							return false;
					}
					else
						conventionCollective = MainManager.InfosGlobalesManager.GetConventionCollectiveBySK(codeConvention);

					if (conventionCollective != null)
					{
						IConventionCollectiveProfil conventionCollectiveProfil = conventionCollective.ConventionCollectiveProfil;

						UbiList<IProfil> listeProfilsLies1 = null;
						// The convention profile's view gives the rates that the switch for this
						// code produces at convention level.
						IRubriqueReelleDto rubriqueReelle1 = rubrique.Helper.GetRubriqueReelle(conventionCollectiveProfil, ref listeProfilsLies1, null, null, false, "SwitchCodeConvention", codeConvention);

						rubriqueReelle = rubrique.Helper.GetRubriqueReelle(Profil, ref listeProfilsLies, null, null, false, "SwitchCodeConvention", codeConvention);

						if (rubriqueReelle1.TauxPatronalOrigine != null)
						{
							// As in FrontChercheRubriquesReellesPourConvention, convention-level
							// rates replace this profile's unless this profile's rate comes from
							// an établissement or société profile.
							if (!(rubriqueReelle.TauxPatronalOrigine is IEtablissementProfil) && !(rubriqueReelle.TauxPatronalOrigine is ISocieteProfil))
							{
								rubriqueReelle.TauxPatronal = rubriqueReelle1.TauxPatronal;
								rubriqueReelle.TauxPatronalOrigine = rubriqueReelle1.TauxPatronalOrigine;
							}
						}
						if (rubriqueReelle1.TauxSalarialOrigine != null)
						{
							if (!(rubriqueReelle.TauxSalarialOrigine is IEtablissementProfil) && !(rubriqueReelle.TauxSalarialOrigine is ISocieteProfil))
							{
								rubriqueReelle.TauxSalarial = rubriqueReelle1.TauxSalarial;
								rubriqueReelle.TauxSalarialOrigine = rubriqueReelle1.TauxSalarialOrigine;
							}
						}

						// The copy differs from the original only in the field set next, so
						// EcritRubriqueReelle writes at most that field, under the switch key for
						// this convention.
						validationRubriqueReelle = rubriqueReelle.DupliqueRubriqueReelle();

						_remplitElement(validationRubriqueReelle, typeValeur, valeur);

						return EcritRubriqueReelle(rubriqueReelle, validationRubriqueReelle, "SwitchCodeConvention", codeConvention);
					}
				}
			}

			// 2) Evaluation des bases en fonction des paramétrages d'assiette.
			rubriqueReelle = rubrique.Helper.GetRubriqueReelle(Profil, ref listeProfilsLies, null, null, false);
			_calculeRubriqueReelle(rubrique, Profil, ref rubriqueReelle);

			validationRubriqueReelle = rubriqueReelle.DupliqueRubriqueReelle();

			_remplitElement(validationRubriqueReelle, typeValeur, valeur);

			return EcritRubriqueReelle(rubriqueReelle, validationRubriqueReelle);
		}
		#endregion
		#region Propriétés publiques

		/// <summary>
		/// The helper's profile; every lookup, element creation and write in this class goes
		/// through it.
		/// </summary>
		public IProfil Profil { get { return (IProfil)Transactable; } }
		#endregion
	}
}
