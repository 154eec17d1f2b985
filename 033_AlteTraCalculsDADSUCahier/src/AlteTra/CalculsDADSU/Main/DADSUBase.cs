/*
 * Base of a declaration model. LectureXMLs reads a technical specification from embedded XML
 * resources into a flat catalogue of Sxx definitions, together with code tables, user preferences,
 * lists of reasons and presentation settings. A subclass then builds the tree of rubrique groups
 * and data from the catalogue roots and fills it with data; this class validates that tree, writes
 * it out as "numero,'valeur'" lines and builds the lists used for display. While the tree is
 * built, "fiches" are registered that wrap particular groups (emitter, declarations, employees,
 * establishments, fees), and lookups go from a rubrique to its fiche. A nested search session
 * (BeginRecherche/EndRecherche) owns per-action caches of statuses, file values, cardinalities and
 * population codes. Most public traversals open a session and close it in a finally block, so
 * these caches live only for one top-level operation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using AlteTra.CalculsDADSU.Cahier;
using ControleGenerique = AlteTra.CalculsDADSU.Cahier.ControleGenerique;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.Outils;
using RubriqueDonnee = AlteTra.CalculsDADSU.Donnees.RubriqueDonnee;
using RubriqueGroupe = AlteTra.CalculsDADSU.Donnees.RubriqueGroupe;

namespace AlteTra.CalculsDADSU.Main
{
	[Serializable]
	public abstract class DADSUBase
	{
		/// <summary>
		/// Bit flags. Aucune is 1 rather than 0, so it uses a bit of its own; each *Active property
		/// below tests one bit with &amp;, so a value of Aucune alone reports every optimisation as
		/// off.
		/// </summary>
		[Flags]
		protected enum Optimisations
		{
			Aucune = 1,
			ChargementPartiel = 2,
			GenerationPartielle = 4,
			EnregistrementPartiel = 8,
			DateFinEmploi = 16,
			EvenementsParSalarie = 32,
			DateFinSalarie = 64,
		}

		/// <summary>
		/// Starts with only the Aucune bit set, so every partial mode stays off until a subclass
		/// assigns OptimisationsActivees.
		/// </summary>
		private Optimisations _optimisationsActivees = Optimisations.Aucune;

		protected DADSUBase.Optimisations OptimisationsActivees
		{
			get => _optimisationsActivees;
            set => _optimisationsActivees = value;
        }

		/// <summary>
		/// The base class always answers true; a subclass can override this to answer false.
		/// </summary>
		public virtual bool ControleSiretDemande() => true;

		/// <summary>
		/// Chooses the traversal used by GetFluxEnvoi and Remplacer: when set, they walk the
		/// generated groups one at a time, loading and unloading each one, instead of flattening
		/// the whole tree up front.
		/// </summary>
		public bool ChargementPartielActive => (OptimisationsActivees & Optimisations.ChargementPartiel) != 0;

		public virtual void RemoveRubriqueFromParent(RubriqueBase rubrique) { }

		protected virtual void VideRubriquesGroupe(RubriqueGroupe groupe) { }

		public bool GenerationPartielleActivee => (OptimisationsActivees & Optimisations.GenerationPartielle) != 0;

		public bool EnregistrementPartielActive => (OptimisationsActivees & Optimisations.EnregistrementPartiel) != 0;

		/// <summary>
		/// Charger runs its CSL validation only in Modification mode and only when PourEnvoi is
		/// false.
		/// </summary>
		public DADSUMode Mode { get; set; } = DADSUMode.Modification;

		public bool PourEnvoi { get; set; }

		public VersionDADSU_Cahier Version { get; set; }

		/// <summary>
		/// La norme de la déclaration vaut pour une année antérieure à 2005, 2006 ou 2007 (année de GetAnneeDADSUByCahierVersion).
		/// </summary>
		public bool IsVersionAvant2005 => DADSUVersion.GetAnneeDADSUByCahierVersion(Version) < 2005;
		public bool IsVersionAvant2006 => DADSUVersion.GetAnneeDADSUByCahierVersion(Version) < 2006;
		public bool IsVersionAvant2007 => DADSUVersion.GetAnneeDADSUByCahierVersion(Version) < 2007;

		public string MotifDepot { get; set; }

		public string SirenEmetteur { get; internal set; }

		public string NicEmetteur { get; internal set; }

		/// <summary>
		/// Plain concatenation; string + treats a null operand as empty, so a missing NIC yields
		/// just the SIREN.
		/// </summary>
		public string SiretEmetteur => SirenEmetteur + NicEmetteur;

		public string RaisonSocialeEmetteur { get; internal set; }

		/// <summary>
		/// Set as a side effect of the GetListe..._PourMessageEtAffichage methods, and read later
		/// by _getAffichage when it decides which roots to list.
		/// </summary>
		internal bool ErreursSeules { get; private set; }

		/// <summary>
		/// Starts as Complete and is overwritten by every validation, flux, listing and loading
		/// call that receives a message; the flattening helpers fall back on it when they are given
		/// no message.
		/// </summary>
		internal MessageDADSU_Cahier MessageEnCoursEvaluation { get; private set; } = MessageDADSU_Cahier.Complete;

		protected void ChangeMessage(MessageDADSU_Cahier message)
		{
			MessageEnCoursEvaluation = message;
		}

		private bool _envoiReel = true;

		/// <summary>
		/// GetFluxEnvoi also overwrites this backing field from its reel argument, so the value
		/// seen afterwards is the one from the last flux built.
		/// </summary>
		public bool EnvoiReel { get => _envoiReel; protected set => _envoiReel = value; }

		/// <summary>
		/// Public route to the backing field, bypassing the protected setter of EnvoiReel.
		/// </summary>
		public void SetEnvoiReel(bool reel)
		{
			_envoiReel = reel;
		}

		/// <summary>
		/// True when the generated tree holds no employee group (S30) that is sent for this
		/// message.
		/// </summary>
		internal bool EstNeant(MessageDADSU_Cahier message)
		{
			return !DADSUBaseHelper.ExisteGroupeSalarie_S30(this, message, SxxBase.Action.Envoi);
		}

		/// <summary>
		/// Runs a chain of early exits, then one test per message. A message other than
		/// MessageInitial counts as a split: IRC is then never possible. A declaration of type
		/// Neant with no employee group is always possible. For a split message other than IP, a
		/// first declaration whose MotifDepot is "OC" blocks it.
		/// </summary>
		internal bool EstPossible(MessageDADSU_Cahier message)
		{
			if (PourEclatement(message) && message == MessageDADSU_Cahier.IRC)
				return false;
			if (TypeDeclaration == TypeDeclarationDADSU_Cahier.Neant && EstNeant(message))
				return true;
			if (PourEclatement(message) && message != MessageDADSU_Cahier.IP)
			{
				FDeclaration fiche = GetFirstDeclaration();
				if ((fiche != null) && (fiche.MotifDepot == "OC"))
					return false;
			}
			// The TDS test reduces to "has an employee group, or has no fee group (S70)". For
			// example, TDS with no S30 group and one S70 group gives false. IRC needs S30 together
			// with S44, or else no S30 and an S80.G01.02 group. IP needs S30 together with S45, or
			// else no S30 and an S80.G01.01 group. Any other message is always possible.
			switch (message)
			{
				case MessageDADSU_Cahier.TDS:
					return DADSUBaseHelper.ExisteGroupeSalarie_S30(this, message, SxxBase.Action.Envoi) ||
							(!DADSUBaseHelper.ExisteGroupeSalarie_S30(this, message, SxxBase.Action.Envoi) && !DADSUBaseHelper.ExisteGroupeHonoraires_S70(this, message, SxxBase.Action.Envoi));

				case MessageDADSU_Cahier.IRC:
					return DADSUBaseHelper.ExisteGroupeSalarie_S30(this, message, SxxBase.Action.Envoi) &&
							DADSUBaseHelper.ExisteGroupeAGIRCARCCO_S44(this, message, SxxBase.Action.Envoi) ||
							(!DADSUBaseHelper.ExisteGroupeSalarie_S30(this, message, SxxBase.Action.Envoi) && ExisteGroupe("S80.G01.02", message, SxxBase.Action.Envoi));

				case MessageDADSU_Cahier.IP:
					return DADSUBaseHelper.ExisteGroupeSalarie_S30(this, message, SxxBase.Action.Envoi) &&
							DADSUBaseHelper.ExisteGroupePrevoyance_S45(this, message, SxxBase.Action.Envoi) ||
							(!DADSUBaseHelper.ExisteGroupeSalarie_S30(this, message, SxxBase.Action.Envoi) && ExisteGroupe("S80.G01.01", message, SxxBase.Action.Envoi));

				default:
					return true;
			}
		}

		/// <summary>
		/// PourEclatement compares each message with this one; any other message is handled as a
		/// split of the declaration.
		/// </summary>
		public abstract MessageDADSU_Cahier MessageInitial { get; }

		internal bool PourEclatement(MessageDADSU_Cahier message)
		{
			return !(MessageInitial == message);
		}

		/// <summary>
		/// Called once for each root of the catalogue by _genereDADSU, after the fiche lists have
		/// been emptied.
		/// </summary>
		protected abstract void GenereNoeudsDADSU(SxxGroupe noeud);
		/// <summary>
		/// Called by Charger after the structure has been generated, while DoValidations is off.
		/// </summary>
		protected abstract void ChargerDonnees(MessageDADSU_Cahier message);
		public abstract void SauvegarderDonnees(MessageDADSU_Cahier message);

        protected virtual void SpecifiqueBeginRecherche() { }

        /// <summary>
        /// Sessions nest. Only the outermost call creates the caches, calls BeginRecherche on each
        /// establishment fiche and each activity-period fiche, then runs the subclass hook, and
        /// returns true. A nested call only increments _tickRecherche and returns false. For
        /// example, Valider opens the session with the counter at 0; an ExisteGroupe inside it
        /// raises the counter to 1, and its EndRecherche lowers it back to 0 without clearing
        /// anything.
        /// </summary>
        public bool BeginRecherche()
        {
            if (_listeStatutsEstDansMessage != null)
            {
                _tickRecherche++;
                return false;
            }
            _tickRecherche = 0;
            if(_listeStatutsEstDansMessage == null)
                _listeStatutsEstDansMessage = new Dictionary<SxxBase.Action, Dictionary<RubriqueBase, bool>>();
            if (_listeStatutsEstObligatoire == null)
                _listeStatutsEstObligatoire = new Dictionary<SxxBase.Action, Dictionary<RubriqueBase, bool>>();
            if (_listeStatutsEstVide == null)
                _listeStatutsEstVide = new Dictionary<SxxBase.Action, Dictionary<RubriqueBase, bool>>();
            if (_listeValeursFichier == null)
                _listeValeursFichier = new Dictionary<RubriqueBase, string>();
            if (_listeCardinalites == null)
                _listeCardinalites = new Dictionary<SxxBase.Action, Dictionary<RubriqueBase, SxxCardinalite>>();
            if (_listeCodesPopulation == null)
                _listeCodesPopulation = new Dictionary<SxxBase.Action, Dictionary<RubriqueBase, List<string>>>();
            _beginRechercheFiches();
            SpecifiqueBeginRecherche();
            return true;
        }

        protected virtual void SpecifiqueEndRecherche() { }

        /// <summary>
        /// Each BeginRecherche must be matched by exactly one EndRecherche, which is why callers
        /// place it in finally. The outermost call clears and nulls every cache, so afterwards the
        /// Get* methods return null and the Set* methods do nothing. It then closes the fiches in
        /// the reverse order of BeginRecherche (periods first, then establishments) and runs the
        /// subclass hook.
        /// </summary>
        public void EndRecherche()
        {
            if (_tickRecherche > 0)
                _tickRecherche--;
            else
            {
                if (_listeStatutsEstDansMessage != null)
                {
                    _listeStatutsEstDansMessage.Clear();
                    _listeStatutsEstDansMessage = null;
                }
                if (_listeStatutsEstObligatoire != null)
                {
                    _listeStatutsEstObligatoire.Clear();
                    _listeStatutsEstObligatoire = null;
                }
                if (_listeStatutsEstVide != null)
                {
                    _listeStatutsEstVide.Clear();
                    _listeStatutsEstVide = null;
                }
                if (_listeValeursFichier != null)
                {
                    _listeValeursFichier.Clear();
                    _listeValeursFichier = null;
                }
                if (_listeCardinalites != null)
                {
                    _listeCardinalites.Clear();
                    _listeCardinalites = null;
                }
                if (_listeCodesPopulation != null)
                {
                    _listeCodesPopulation.Clear();
                    _listeCodesPopulation = null;
                }
                _endRechercheFiches();
                SpecifiqueEndRecherche();
            }
        }

        /// <summary>
        /// Counts the sessions opened inside the outermost one. It is 0 both when no session is
        /// open and when exactly one is open; whether a session is open is shown by
        /// _listeStatutsEstDansMessage being non-null.
        /// </summary>
        private int _tickRecherche;

        private void _beginRechercheFiches()
        {
            foreach(FEtablissement etablissement in GetAllEtablissements())
                etablissement.BeginRecherche();
            foreach(FSalariePeriodeActivite salarie in GetAllSalariesPeriodesActivite())
                salarie.BeginRecherche();
        }

        private void _endRechercheFiches()
        {
            foreach(FSalariePeriodeActivite salarie in GetAllSalariesPeriodesActivite())
                salarie.EndRecherche();

            foreach(FEtablissement etablissement in GetAllEtablissements())
                etablissement.EndRecherche();
        }

        /// <summary>
        /// Removes the rubrique from every cache and for every action, so that no answer cached
        /// earlier is returned for it later in the same session. Does nothing outside a session.
        /// </summary>
        internal void RemoveRubriqueFromRecherche(RubriqueBase rubrique)
        {
            if(_listeStatutsEstDansMessage == null)
                return;
            foreach(SxxBase.Action action in _listeStatutsEstDansMessage.Keys)
            {
                Dictionary<RubriqueBase,bool> liste = _listeStatutsEstDansMessage[action];
                if (liste.ContainsKey(rubrique))
                    liste.Remove(rubrique);
            }
            foreach(SxxBase.Action action in _listeStatutsEstObligatoire.Keys)
            {
                Dictionary<RubriqueBase,bool> liste = _listeStatutsEstObligatoire[action];
                if (liste.ContainsKey(rubrique))
                    liste.Remove(rubrique);
            }
            foreach(SxxBase.Action action in _listeStatutsEstVide.Keys)
            {
                Dictionary<RubriqueBase,bool> liste = _listeStatutsEstVide[action];
                if (liste.ContainsKey(rubrique))
                    liste.Remove(rubrique);
            }
            if (_listeValeursFichier.ContainsKey(rubrique))
                _listeValeursFichier.Remove(rubrique);
            foreach(SxxBase.Action action in _listeCardinalites.Keys)
            {
                Dictionary<RubriqueBase,SxxCardinalite> liste = _listeCardinalites[action];
                if (liste.ContainsKey(rubrique))
                    liste.Remove(rubrique);
            }
            foreach(SxxBase.Action action in _listeCodesPopulation.Keys)
            {
                Dictionary<RubriqueBase, List<string>> liste = _listeCodesPopulation[action];
                if (liste.ContainsKey(rubrique))
                    liste.Remove(rubrique);
            }
        }

        /// <summary>
        /// Cached EstDansMessage results, keyed by action and then by rubrique. Whether this field
        /// is null also tells BeginRecherche whether a session is already open.
        /// </summary>
        private Dictionary<SxxBase.Action, Dictionary<RubriqueBase, bool>> _listeStatutsEstDansMessage;

        private Dictionary<SxxBase.Action, Dictionary<RubriqueBase, bool>> _listeStatutsEstObligatoire;

        private Dictionary<SxxBase.Action, Dictionary<RubriqueBase, bool>> _listeStatutsEstVide;

        /// <summary>
        /// One cached value per rubrique, not split by action as the other caches are.
        /// </summary>
        private Dictionary<RubriqueBase,string> _listeValeursFichier;

        // listes de flags pour les cardinalités et les groupes de populations
        private Dictionary<SxxBase.Action, Dictionary<RubriqueBase,SxxCardinalite>> _listeCardinalites;
        private Dictionary<SxxBase.Action, Dictionary<RubriqueBase,List<string>>> _listeCodesPopulation;

        /// <summary>
        /// Null means "not cached" in three cases: no session is open, the action was never stored,
        /// or the rubrique was never stored under it. Callers must therefore treat null as "compute
        /// it", never as false.
        /// </summary>
        private System.Nullable<bool> _getStatut(RubriqueBase rubrique, SxxBase.Action action, Dictionary<SxxBase.Action, Dictionary<RubriqueBase, bool>> liste)
        {
            if (liste == null)
                return null;
            Dictionary<RubriqueBase, bool> listeEstDansMessageInterne;
            if (liste.TryGetValue(action, out listeEstDansMessageInterne))
            {
                if (listeEstDansMessageInterne.TryGetValue(rubrique, out bool statut))
                    return statut;
            }
            return null;
        }

        /// <summary>
        /// Creates the inner dictionary the first time an action is used, then inserts or
        /// overwrites the value. Outside a session it does nothing, so the value is simply not
        /// kept.
        /// </summary>
        private void _setStatut(RubriqueBase rubrique, SxxBase.Action action, bool statut, Dictionary<SxxBase.Action, Dictionary<RubriqueBase, bool>> liste)
        {
            if(liste == null)
                return;
            Dictionary<RubriqueBase, bool> listeInterne;
            if (liste.ContainsKey(action))
                listeInterne = liste[action];
            else
            {
                listeInterne = new Dictionary<RubriqueBase, bool>();
                liste.Add(action, listeInterne);
            }
            if (listeInterne.ContainsKey(rubrique))
                listeInterne[rubrique] = statut;
            else
                listeInterne.Add(rubrique, statut);
        }

        /// <summary>
        /// Each Get/Set pair below is bound to one cache through _getStatut and _setStatut and
        /// follows the same null rules.
        /// </summary>
        internal System.Nullable<bool> GetEstDansMessage(RubriqueBase rubrique, SxxBase.Action action)
        {
            return _getStatut(rubrique, action, _listeStatutsEstDansMessage);
        }

        internal void SetEstDansMessage(RubriqueBase rubrique, SxxBase.Action action, bool statut)
        {
            _setStatut(rubrique, action, statut, _listeStatutsEstDansMessage);
        }

        internal System.Nullable<bool> GetEstObligatoire(RubriqueBase rubrique, SxxBase.Action action)
        {
            return _getStatut(rubrique, action, _listeStatutsEstObligatoire);
        }

        internal void SetEstObligatoire(RubriqueBase rubrique, SxxBase.Action action, bool statut)
        {
            _setStatut(rubrique, action, statut, _listeStatutsEstObligatoire);
        }

        internal System.Nullable<bool> GetEstVide(RubriqueBase rubrique, SxxBase.Action action)
        {
            return _getStatut(rubrique, action, _listeStatutsEstVide);
        }

        internal void SetEstVide(RubriqueBase rubrique, SxxBase.Action action, bool statut)
        {
            _setStatut(rubrique, action, statut, _listeStatutsEstVide);
        }

        /// <summary>
        /// The return value, not valeurLue, tells whether an entry exists, because the stored value
        /// may itself be null.
        /// </summary>
        internal bool GetValeurFichier(RubriqueBase rubrique, out string valeurLue)
        {
            valeurLue = null;
            if(_listeValeursFichier == null)
                return false;
            if (_listeValeursFichier.TryGetValue(rubrique, out valeurLue))
                return true;
            return false;
        }

        internal void SetValeurFichier(RubriqueBase rubrique, string valeur)
        {
            if(_listeValeursFichier == null)
                return;
            if (_listeValeursFichier.ContainsKey(rubrique))
                _listeValeursFichier[rubrique] = valeur;
            else
                _listeValeursFichier.Add(rubrique, valeur);
        }

        /// <summary>
        /// Same lookup as _getStatut; null stands both for "not cached" and for "no session open".
        /// </summary>
        internal SxxCardinalite GetCardinalite(RubriqueBase rubrique, SxxBase.Action action)
        {
            if (_listeCardinalites == null)
                return null;
            Dictionary<RubriqueBase, SxxCardinalite> listeCardinaliteInterne;
            if (_listeCardinalites.TryGetValue(action, out listeCardinaliteInterne))
            {
                if (listeCardinaliteInterne.TryGetValue(rubrique, out SxxCardinalite cardinalite))
                    return cardinalite;
            }
            return null;
        }

        internal void SetCardinalite(RubriqueBase rubrique, SxxBase.Action action, SxxCardinalite cardinalite)
        {
            if(_listeCardinalites == null)
                return;
            Dictionary<RubriqueBase,SxxCardinalite> listeCardinaliteInterne;

            if (_listeCardinalites.ContainsKey(action))
                listeCardinaliteInterne = _listeCardinalites[action];
            else
            {
                listeCardinaliteInterne = new Dictionary<RubriqueBase, SxxCardinalite>();
                _listeCardinalites.Add(action, listeCardinaliteInterne);
            }
            if (listeCardinaliteInterne.ContainsKey(rubrique))
                listeCardinaliteInterne[rubrique] = cardinalite;
            else
                listeCardinaliteInterne.Add(rubrique, cardinalite);
        }

        /// <summary>
        /// Returns the stored list itself, so a caller that changes it also changes the cached
        /// entry.
        /// </summary>
        internal List<string> GetCodesPopulation(RubriqueBase rubrique, SxxBase.Action action)
        {
            if (_listeCodesPopulation == null)
                return null;
            Dictionary<RubriqueBase, List<string>> listeCodesPopulationInterne;
            if (_listeCodesPopulation.TryGetValue(action, out listeCodesPopulationInterne))
            {
                if (listeCodesPopulationInterne.TryGetValue(rubrique, out List<string> codesPopulation))
                    return codesPopulation;
            }
            return null;
        }

        /// <summary>
        /// Stores the list by reference and overwrites any entry already held for this rubrique and
        /// action.
        /// </summary>
        internal void SetCodesPopulation(RubriqueBase rubrique, SxxBase.Action action, List<string> codesPopulation)
        {
            if(_listeCodesPopulation == null)
                return;
            Dictionary<RubriqueBase,List<string>> listeCodesPopulationInterne;

            if (_listeCodesPopulation.ContainsKey(action))
                listeCodesPopulationInterne = _listeCodesPopulation[action];
            else
            {
                listeCodesPopulationInterne = new Dictionary<RubriqueBase, List<string>>();
                _listeCodesPopulation.Add(action, listeCodesPopulationInterne);
            }
            if (listeCodesPopulationInterne.ContainsKey(rubrique))
                listeCodesPopulationInterne[rubrique] = codesPopulation;
            else
                listeCodesPopulationInterne.Add(rubrique, codesPopulation);
        }

		/// <summary>
		/// Gives the level directly above a source. Emetteur is above Declaration; Declaration is
		/// above Salarie, Etablissement, Honoraires and ComplementsOETH; Salarie is above both
		/// period kinds. An activity period is above a contract, and a contract is above its events
		/// and periods. Honoraires is above the beneficiary, and TotalEnvoi hangs off Emetteur.
		/// Example chain: SalarieContratPeriode → SalarieContrat → SalariePeriodeActivite → Salarie
		/// → Declaration → Emetteur → Aucune.
		/// </summary>
		public SourceDADSU_Cahier GetSourceParent(SourceDADSU_Cahier sourceEnfant)
		{
			switch (sourceEnfant)
			{
				case SourceDADSU_Cahier.Aucune:

					return SourceDADSU_Cahier.Aucune;

				case SourceDADSU_Cahier.Emetteur:

					return SourceDADSU_Cahier.Aucune;

				case SourceDADSU_Cahier.Declaration:

					return SourceDADSU_Cahier.Emetteur;

				case SourceDADSU_Cahier.Salarie:
				case SourceDADSU_Cahier.Etablissement:
				case SourceDADSU_Cahier.Honoraires:

					return SourceDADSU_Cahier.Declaration;

				case SourceDADSU_Cahier.ComplementsOETH:
					return SourceDADSU_Cahier.Declaration;
				case SourceDADSU_Cahier.SalariePeriodeActivite:
				case SourceDADSU_Cahier.SalariePeriodeInactivite:

					return SourceDADSU_Cahier.Salarie;

				case SourceDADSU_Cahier.SalarieContrat:

					return SourceDADSU_Cahier.SalariePeriodeActivite;

				case SourceDADSU_Cahier.SalarieContratEvenement:
				case SourceDADSU_Cahier.SalarieContratPeriode:

					return SourceDADSU_Cahier.SalarieContrat;

				case SourceDADSU_Cahier.HonoraireBeneficiaire:

					return SourceDADSU_Cahier.Honoraires;

				case SourceDADSU_Cahier.TotalEnvoi:

					return SourceDADSU_Cahier.Emetteur;

				default:

					return SourceDADSU_Cahier.Aucune;
			}
		}

		/// <summary>
		/// Reduces a source to its top-level family, for example SalarieContratEvenement → Salarie.
		/// Unlike GetSourceParent, ComplementsOETH and any unlisted value give Aucune here.
		/// </summary>
		public static SourceDADSU_Cahier GetSourceRacine(SourceDADSU_Cahier sourceEnfant)
		{
			switch (sourceEnfant)
			{
				case SourceDADSU_Cahier.Emetteur:
					return SourceDADSU_Cahier.Emetteur;
				case SourceDADSU_Cahier.Declaration:
					return SourceDADSU_Cahier.Declaration;
				case SourceDADSU_Cahier.Salarie:
				case SourceDADSU_Cahier.SalariePeriodeActivite:
				case SourceDADSU_Cahier.SalariePeriodeInactivite:
				case SourceDADSU_Cahier.SalarieContrat:
				case SourceDADSU_Cahier.SalarieContratEvenement:
				case SourceDADSU_Cahier.SalarieContratPeriode:
					return SourceDADSU_Cahier.Salarie;
				case SourceDADSU_Cahier.Honoraires:
				case SourceDADSU_Cahier.HonoraireBeneficiaire:
					return SourceDADSU_Cahier.Honoraires;
				case SourceDADSU_Cahier.Etablissement:
					return SourceDADSU_Cahier.Etablissement;
				case SourceDADSU_Cahier.TotalEnvoi:
					return SourceDADSU_Cahier.TotalEnvoi;
				default:
					return SourceDADSU_Cahier.Aucune;
			}
		}

		/// <summary>
		/// Numero of the group that heads each source. Aucune, ComplementsOETH and any unlisted
		/// source give null. Several of these strings are the ones the Find* methods below use to
		/// locate an ancestor group.
		/// </summary>
		public static string GetNumeroGroupeSource(SourceDADSU_Cahier source)
		{
			switch (source)
			{
				case SourceDADSU_Cahier.Emetteur:
					return "S10.G01.00";
				case SourceDADSU_Cahier.Declaration:
					return "S20.G01.00";
				case SourceDADSU_Cahier.Salarie:
					return "S30.G01.00";
				case SourceDADSU_Cahier.SalariePeriodeActivite:
					return "S40.G01.00";
				case SourceDADSU_Cahier.SalarieContrat:
					return "S45.G01.00";
				case SourceDADSU_Cahier.SalarieContratEvenement:
					return "S45.G05.05";
				case SourceDADSU_Cahier.SalarieContratPeriode:
					return "S45.G05.10";
				case SourceDADSU_Cahier.SalariePeriodeInactivite:
					return "S60.G05.00";
				case SourceDADSU_Cahier.Honoraires:
					return "S70.G05.00";
				case SourceDADSU_Cahier.HonoraireBeneficiaire:
					return "S70.G10.00";
				case SourceDADSU_Cahier.Etablissement:
					return "S80.G01.00";
				case SourceDADSU_Cahier.TotalEnvoi:
					return "S90.G01.00";
				default:
					return null;
			}
		}

		/// <summary>
		/// Namespace prefix for the reflection lookup in _instancieRubrique: numero "S20.G01.00" is
		/// looked up as type "AlteTra.CalculsDADSU.Cahier.S20_G01_00".
		/// </summary>
		protected virtual string RacineSxx => "AlteTra.CalculsDADSU.Cahier.";

		public static string RacineResourcesXml
		{
			get
			{
				// Uses PrivateBinPath when it is set, otherwise BaseDirectory, and appends a
				// hard-coded backslash-separated folder name.
				return AppDomain.CurrentDomain.SetupInformation.PrivateBinPath != null ? AppDomain.CurrentDomain.SetupInformation.PrivateBinPath + "\\Resources\\" : AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\";
			}
		}

		private static string _racinePreferencesXml
		{
			get
			{
				return AppDomain.CurrentDomain.SetupInformation.PrivateBinPath != null ? AppDomain.CurrentDomain.SetupInformation.PrivateBinPath + "\\Preferences\\" : AppDomain.CurrentDomain.BaseDirectory + "\\Preferences\\";
			}
		}

		/// <summary>
		/// Same folder as RacineResourcesXml; the RTF help and error texts are read from its Textes
		/// and Erreurs subfolders.
		/// </summary>
		private static string _racineResourcesRtf
		{
			get
			{
				return AppDomain.CurrentDomain.SetupInformation.PrivateBinPath != null ? AppDomain.CurrentDomain.SetupInformation.PrivateBinPath + "\\Resources\\" : AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\";
			}
		}

		/// <summary>
		/// Built from Version's ToString. This name and the other versioned names below are
		/// resolved either as embedded resources (_getXmlDocumentResource) or as files under
		/// RacineResourcesXml.
		/// </summary>
		protected virtual string NomCahierTechniqueXml
		{
			get
			{
				return string.Format("DADSU_{0}.xml", Version);
			}
		}

		protected virtual string NomTablesXml
		{
			get
			{
				return string.Format("DADSU_{0}_Listes.xml", Version);
			}
		}

		/// <summary>
		/// Unlike the other names, this is a full file path and does not depend on the version:
		/// LectureXMLs reads this one file and SetPreferences writes it.
		/// </summary>
		protected virtual string NomPreferencesXml
		{
			get
			{
				return _racinePreferencesXml + "DADSU.xml";
			}
		}

		protected virtual string NomDiversXml
		{
			get { return string.Format("DADSU_{0}_Divers.xml", Version); }
		}

		protected virtual string NomPresentationXml
		{
			get
			{
				return string.Format("DADSU_{0}_Presentation.xml", Version);
			}
		}

		protected virtual string NomCardinaliteXml
		{
			get
			{
				return string.Format("DADSU_{0}_Cardinalites.xml", Version);
			}
		}

		public virtual string NomAideMetierXml => string.Empty;

		/// <summary>
		/// When a MasterData service is configured, it supplies the document and is given no
		/// folder; otherwise the file under Resources is read, which gives null if the file is
		/// absent.
		/// </summary>
		public virtual XmlDocument GetXmlTables()
		{
			return CalculsDadsuServices.MasterData != null ? CalculsDadsuServices.MasterData.GetXmlDocument(null, NomTablesXml) : GetXmlDocumentFichier(RacineResourcesXml + NomTablesXml);
		}

		/// <summary>
		/// Same as GetXmlTables, except that the Resources folder is passed to MasterData.
		/// </summary>
		public virtual XmlDocument GetDiversXml()
		{
			return CalculsDadsuServices.MasterData != null ? CalculsDadsuServices.MasterData.GetXmlDocument(RacineResourcesXml, NomDiversXml) : GetXmlDocumentFichier(RacineResourcesXml + NomDiversXml);
		}

		/// <summary>
		/// Returns null when the file does not exist; otherwise the caller owns the open stream and
		/// must dispose of it.
		/// </summary>
		private static Stream GetStreamOpenRead(string path)
		{
			return !File.Exists(path) ? null : File.OpenRead(path);
		}

		public static Stream GetTexteRubrique(string numero)
		{
			return GetStreamOpenRead(_racineResourcesRtf + "Textes\\" + numero + ".rtf");
		}

		/// <summary>
		/// Returns the text of the first direct child named "Titre" (titre true) or "Description"
		/// (titre false). In a description, line feeds become CRLF only if the text has no '\r' at
		/// all, so text that already uses CRLF is not doubled. For example "a\nb" becomes "a\r\nb",
		/// while "a\r\nb" is left as is. A missing resource gives an empty document with no root,
		/// so the result is null.
		/// </summary>
		private static string _getTexte(string fileName, bool titre)
		{
			XmlDocument xmlDoc = _getXmlDocumentResource(fileName);
			XmlElement rootElement = xmlDoc.DocumentElement;
			if (rootElement == null)
				return null;
			foreach (XmlNode node in rootElement)
			{
				if (node.NodeType != XmlNodeType.Element)
					continue;
				XmlElement element = (XmlElement)node;
				if ((element.Name == "Titre") && titre)
					return element.InnerText;
				else if ((element.Name == "Description") && !titre)
				{
					string valeur = element.InnerText;
					if (!string.IsNullOrEmpty(valeur) && (valeur.IndexOf('\r') < 0))
						valeur = valeur.Replace("\n", "\r\n");
					return valeur;
				}
			}
			return null;
		}

		/// <summary>
		/// Resource name "Aides.&lt;version&gt;.&lt;numero&gt;.xml", with a "DSN." prefix when
		/// dadsu is false. _getXmlDocumentResource then puts the namespace prefix in front of it.
		/// </summary>
		public static string GetTitreAideRubrique(string version, string numero, bool dadsu)
		{
			return dadsu ? _getTexte("Aides." + version + "." + numero + ".xml", true) : _getTexte("DSN.Aides." + version + "." + numero + ".xml", true);
		}

		public static string GetTexteAideRubrique(string version, string numero, bool dadsu)
		{
			return dadsu ? _getTexte("Aides." + version + "." + numero + ".xml", false) : _getTexte("DSN.Aides." + version + "." + numero + ".xml", false);
		}

		/// <summary>
		/// Same scheme with the "Erreurs_New." prefix; it always reads the Description element.
		/// </summary>
		public static string GetTexteErreurRubrique(string version, string numero, bool dadsu)
		{
			return dadsu ? _getTexte("Erreurs_New." + version + "." + numero + ".xml", false) : _getTexte("DSN.Erreurs_New." + version + "." + numero + ".xml", false);
		}

		public static Stream GetErreurRubrique(string codeErreur)
		{
			return GetStreamOpenRead(_racineResourcesRtf + "Erreurs\\" + codeErreur + ".rtf");
		}

		/// <summary>
		/// Returns null only when the file is missing. A parse error is swallowed and an empty
		/// XmlDocument is returned, whose DocumentElement is null, so callers must test that as
		/// well.
		/// </summary>
		public static XmlDocument GetXmlDocumentFichier(string nom)
		{
			if (!File.Exists(nom))
				return null;
			XmlDocument doc = new XmlDocument();
			try
			{
				doc.Load(nom);
			}
			catch
			{}
			return doc;
		}

		/// <summary>
		/// Never returns null: a missing resource or a load error leaves an empty document. Callers
		/// detect a missing resource through a null DocumentElement.
		/// </summary>
		protected static XmlDocument _getXmlDocumentResource(string nom)
		{
			XmlDocument doc = new XmlDocument();
			try
			{
				Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("AlteTra.CalculsDADSU.Resources." + nom);
                if (stream != null)
                    doc.Load(stream);
			}
			catch
			{}
			return doc;
		}

		/// <summary>
		/// Lets a subclass supply the class to use for an underscored numero and profile; null
		/// falls back to the reflection lookup under RacineSxx.
		/// </summary>
		protected virtual Type GetOverridenSxx(string nomSxx, TypeProfilRubrique profilRubrique) { return null; }

		/// <summary>
		/// Picks the class in three steps: a subclass override, then a type named after the numero
		/// with dots turned into underscores, then plain SxxGroupe or SxxDonnee. A type found by
		/// either of the first two steps must have a constructor taking (SxxGroupe parent,
		/// XmlElement element). A profile that is neither Groupe nor Donnee yields null.
		/// </summary>
		private SxxBase _instancieRubrique(string numero, XmlElement element, SxxGroupe rubriqueParent)
		{
			SxxBase rubrique = null;
			TypeProfilRubrique profilRubrique = SxxBase.GetProfilRubriqueFromXml(element);
			string nomSxx = numero.Replace('.', '_');
			Type type = GetOverridenSxx(nomSxx, profilRubrique);
			if (type == null)
				type = Assembly.GetExecutingAssembly().GetType(RacineSxx + nomSxx);
			if (type != null)
			{
				if(profilRubrique == TypeProfilRubrique.Groupe)
					rubrique = (SxxGroupe)System.Activator.CreateInstance(type, rubriqueParent, element);
				if(profilRubrique == TypeProfilRubrique.Donnee)
					rubrique = (SxxDonnee)System.Activator.CreateInstance(type, rubriqueParent, element);
			}
			else
			{
				if(profilRubrique == TypeProfilRubrique.Groupe)
					rubrique = new SxxGroupe(rubriqueParent, element);
				if(profilRubrique == TypeProfilRubrique.Donnee)
					rubrique = new SxxDonnee(rubriqueParent, element);
			}
			return rubrique;
		}

		/// <summary>
		/// Creates the definition, then filters it for the message: a rubrique rejected by
		/// FiltreMessageLectureXml, or a group that the cardinality lists forbid for this message,
		/// periodicity and kind, has its Parent cleared and is dropped. Only rubriques that are
		/// kept go into the flat catalogue.
		/// </summary>
		private SxxBase _addRubrique(SxxGroupe rubriqueParent, XmlElement element, MessageDADSU_Cahier message, PeriodiciteDADSU_Cahier periodicite, bool dadsu)
		{
			string numero = SxxBase.GetNumeroFromXml(element);
			SxxBase rubrique = _instancieRubrique(numero, element, rubriqueParent);
			// A message value of 0 skips both filters, so every rubrique read is kept.
			if(rubrique != null && 0 != message)
			{
				if(rubrique.FiltreMessageLectureXml(message))
				{
					rubrique.Parent = null;
					rubrique = null;
				}
				else
				{
					SxxGroupe groupe = rubrique as SxxGroupe;
					if(groupe != null && ListesGroupesCardinalites.EstInterdit(groupe.Numero, message, periodicite, dadsu))
					{
						rubrique.Parent = null;
						rubrique = null;
					}
				}
			}
			if (rubrique != null)
				ListeRubriquesCahierTechnique.Add(rubrique);
			return rubrique;
		}

		/// <summary>
		/// Returning false skips the element and, because nothing is recursed into it, its whole
		/// subtree.
		/// </summary>
		protected virtual bool RubriqueAutoriseePourChargement(string numero, SxxGroupe rubriqueParent) { return true; }

		/// <summary>
		/// Depth-first walk over the XML elements: each group that is kept becomes the parent of
		/// its child elements. A group that is dropped returns null and is never recursed into, so
		/// its subtree disappears with it. The first call passes a null parent, which makes the
		/// top-level groups the catalogue roots later returned by FindRacines.
		/// </summary>
		private void _getCahierTechnique(XmlElement elementParent, SxxGroupe rubriqueParent, MessageDADSU_Cahier message, PeriodiciteDADSU_Cahier periodicite, bool dadsu)
		{
			foreach (XmlNode node in elementParent)
			{
				if (node.NodeType != XmlNodeType.Element)
					continue;
				XmlElement element = (XmlElement)node;
				string numero = SxxBase.GetNumeroFromXml(element);
				if (!RubriqueAutoriseePourChargement(numero, rubriqueParent))
					continue;
				SxxBase rubrique = _addRubrique(rubriqueParent, element, message, periodicite, dadsu);
				if (rubrique != null && typeof(SxxGroupe).IsAssignableFrom(rubrique.GetType()))
					_getCahierTechnique(element, (SxxGroupe)rubrique, message, periodicite, dadsu);
			}
		}

		/// <summary>
		/// Only elements with a non-empty table name become tables; unnamed ones are skipped
		/// together with their content.
		/// </summary>
		private SxxTable _addTable(XmlElement element)
		{
			SxxTable table = null;
			if (!string.IsNullOrEmpty(SxxTable.GetNomFromXml(element)))
			{
				table = new SxxTable(element);
				ListeTables.Add(table);
			}
			return table;
		}

		public virtual bool CodeTableACharger(SxxLigneTable ligne) { return true; }

		/// <summary>
		/// Lines without a code are skipped, and the CodeTableACharger hook can reject the rest one
		/// by one.
		/// </summary>
		private void _getLignesTable(XmlElement elementParent, SxxTable table)
		{
			foreach (XmlNode node in elementParent)
			{
				if (node.NodeType != XmlNodeType.Element)
					continue;
				XmlElement element = (XmlElement)node;
				if (string.IsNullOrEmpty(SxxLigneTable.GetCodeFromXml(element)))
					continue;
				SxxLigneTable ligne = new SxxLigneTable(element);
				if(CodeTableACharger(ligne))
					table.Valeurs.Add(ligne);
			}
		}

		/// <summary>
		/// Links a table to data definitions by numero. "Rubrique" and "RubriqueAjoutee" set
		/// TableAssociee, which GetTableByNumero reads, and record the numero in the list that
		/// matches; "RubriqueIgnoree" only records it. A numero missing from the catalogue, for
		/// instance because it was filtered out while reading, is skipped before any list is
		/// touched.
		/// </summary>
		private void _addTableToRubrique(XmlElement elementParent, SxxTable table)
		{
			foreach (XmlNode node in elementParent)
			{
				if (node.NodeType != XmlNodeType.Element)
					continue;
				XmlElement element = (XmlElement)node;
				string numero = SxxTable.GetNumeroRubriqueFromXml(element);
				if (string.IsNullOrEmpty(numero))
					continue;
					
				SxxBase rubrique = ListeRubriquesCahierTechnique.FindDonneeByNumero(numero);
				if (rubrique == null)
					continue;

				switch(element.Name)
				{
					case ("Rubrique"):
						((SxxDonnee)rubrique).TableAssociee = table;
						table.NumerosRubriquesDansCT.Add(numero);
						break;
					case ("RubriqueAjoutee"):
						((SxxDonnee)rubrique).TableAssociee = table;
						table.NumerosRubriquesAjoutees.Add(numero);
						break;
					case ("RubriqueIgnoree"):
						table.NumerosRubriquesIgnorees.Add(numero);
						break;
				}
			}
		}

		/// <summary>
		/// A table element may hold "Valeurs" lines and "Rubriques" links in any order. The links
		/// look up the catalogue, so LectureXMLs must read the technical specification before the
		/// tables.
		/// </summary>
		private void _getTables(XmlElement elementParent)
		{
			foreach (XmlNode node in elementParent)
			{
				if (node.NodeType != XmlNodeType.Element)
					continue;
				XmlElement element = (XmlElement)node;
				SxxTable table = _addTable(element);
				if (table == null)
					continue;
				foreach (XmlNode node2 in element)
				{
					if (node2.NodeType != XmlNodeType.Element)
						continue;
					XmlElement element2 = (XmlElement)node2;
					if(element2.Name == "Valeurs")
						_getLignesTable(element2, table);
					if(element2.Name == "Rubriques")
						_addTableToRubrique(element2, table);
				}
			}
		}

		/// <summary>
		/// Under VisibleResume, each child element is named after a rubrique numero and carries a
		/// Visible attribute. Convert.ToBoolean throws on text that is not a boolean, including an
		/// empty attribute. GestionGroupesOuvertsFermes uses TryParse instead, so bad text leaves
		/// the current value unchanged.
		/// </summary>
		private void _getPreferences(XmlElement elementParent)
		{
			if (elementParent == null)
				return;
			foreach (XmlNode node in elementParent)
			{
				if (node.NodeType != XmlNodeType.Element)
					continue;
				XmlElement element = (XmlElement)node;

				if(element.Name == "VisibleResume")
				{
					foreach(XmlNode node2 in element)
					{
						if(node2.NodeType != XmlNodeType.Element)
							continue;
						XmlElement element2 = (XmlElement)node2;
						string numero = element2.Name;
						SxxBase rubrique = ListeRubriquesCahierTechnique.FindByNumero(numero);
						if(rubrique != null)
							rubrique.VisibleResumeUser = System.Convert.ToBoolean(element2.GetAttribute("Visible"));
					}
				}
				if(element.Name == "GestionGroupesOuvertsFermes")
				{
					bool valeur;
					if(bool.TryParse(element.InnerText, out valeur))
						GestionGroupesOuvertsFermes = valeur;
				}
			}
		}

		/// <summary>
		/// Writes the layout that _getPreferences reads. Only rubriques whose VisibleResumeUser has
		/// been set are written, each as an element named after its numero. The folder is created
		/// when it is missing, and the file is overwritten.
		/// </summary>
		public void SetPreferences()
		{
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
			XmlElement elementPreferences = doc.CreateElement("Preferences");
			doc.AppendChild(elementPreferences);

			XmlElement elementVisibleResume = doc.CreateElement("VisibleResume");
			elementPreferences.AppendChild(elementVisibleResume);
			foreach(SxxBase rubrique in ListeRubriquesCahierTechnique)
			{
				if(rubrique.VisibleResumeUser == null)
					continue;
				XmlElement elementRubrique = elementVisibleResume.OwnerDocument.CreateElement(rubrique.Numero);
				elementVisibleResume.AppendChild(elementRubrique);
				elementRubrique.SetAttribute("Visible", ((bool)rubrique.VisibleResumeUser).ToString());
			}
			XmlElement elementGestionGroupesOuvertsFermes = doc.CreateElement("GestionGroupesOuvertsFermes");
			elementPreferences.AppendChild(elementGestionGroupesOuvertsFermes);
			XmlText textGest = doc.CreateTextNode(GestionGroupesOuvertsFermes.ToString());
			elementGestionGroupesOuvertsFermes.AppendChild(textGest);

			string repertoire = Path.GetDirectoryName(NomPreferencesXml);
			if (!Directory.Exists(repertoire))
				Directory.CreateDirectory(repertoire);
			doc.Save(NomPreferencesXml);
		}

		/// <summary>
		/// Dispatches on the element name and ignores any name it does not know. LectureXMLs
		/// empties the target lists just before this call.
		/// </summary>
		private void _getDivers(XmlElement elementParent)
		{
			foreach (XmlNode node in elementParent)
			{
				if (node.NodeType != XmlNodeType.Element)
					continue;
				XmlElement element = (XmlElement)node;
				if (element.Name == "Motifs")
					ListeMotifs.FillMotifs(element);
				else if (element.Name == "MotifsRupture")
					ListeMotifsRupture.FillMotifsRupture(element);
				else if (element.Name == "MotifsEvenementsPrevoyance")
					ListeMotifsEvenementsPrevoyance.FillMotifs(element);
				else if (element.Name == "RubriquesNatures")
					ListesRubriquesNature.FillRubriquesNature(element);
				else if (element.Name == "ConventionsClassificationQualification")
					ListeConventionsClassificationQualification.FillConventionsCode(element);
				else if (element.Name == "ConventionsCodesMetiers")
					ListeConventionsCodeMetier.FillConventionsCode(element);
			}
		}

		/// <summary>
		/// For each Rubrique element whose numero is in the catalogue, applies the presentation
		/// properties for the brand and message. The RubriqueACharger hook can then drop that
		/// definition: its Parent is cleared and it is removed from the catalogue.
		/// </summary>
		private void _getPresentation(XmlElement elementParent, string marque, MessageDADSU_Cahier message)
		{
			if (elementParent == null)
				return;
			foreach (XmlNode node in elementParent)
			{
				if (node.NodeType != XmlNodeType.Element)
					continue;
				XmlElement element = (XmlElement)node;
				if (element.Name == "Rubrique")
				{
					string numero = element.GetAttribute("Numero");
					SxxBase rubrique = ListeRubriquesCahierTechnique.FindByNumero(numero);
					if (rubrique != null)
					{
						rubrique.ReadProprietesPresentation(element, marque, message);
						if (!RubriqueACharger(rubrique))
						{
							rubrique.Parent = null;
							ListeRubriquesCahierTechnique.Remove(rubrique);
						}
					}
				}
			}
		}

		public virtual bool RubriqueACharger(SxxBase rubrique) { return true; }

		/// <summary>
		/// The order matters. Cardinalities come first, because _addRubrique filters groups against
		/// them. The catalogue comes next, because the table links and preferences look rubriques
		/// up in it. Presentation comes last, because it can remove catalogue entries. The dadsu
		/// flag passed down is false for DSNBase instances.
		/// </summary>
		public void LectureXMLs(string marque, MessageDADSU_Cahier message)
		{
			XmlDocument doc = null;
			doc = _getXmlDocumentResource(NomCardinaliteXml);
			if (doc != null && doc.DocumentElement != null)
				ListesGroupesCardinalites.Load(doc.DocumentElement, !(this is Main.DSN.DSNBase));

			ListeRubriquesCahierTechnique.Clear();
			doc = _getXmlDocumentResource(NomCahierTechniqueXml);
			if (doc != null && doc.DocumentElement != null)
				_getCahierTechnique(doc.DocumentElement, null, message, Periodicite, !(this is Main.DSN.DSNBase));

			ListeTables.Clear();
			doc = GetXmlTables();
			if(doc != null)
				_getTables(doc.DocumentElement);

			doc = GetXmlDocumentFichier(NomPreferencesXml);
			if (doc != null)
				_getPreferences(doc.DocumentElement);

			ListeMotifs.Clear();
			ListeMotifsRupture.Clear();
			ListeMotifsEvenementsPrevoyance.Clear();
			ListesRubriquesNature.Clear();
			ListeConventionsClassificationQualification.Clear();
			ListeConventionsCodeMetier.Clear();
			doc = GetDiversXml();
			if (doc != null)
				_getDivers(doc.DocumentElement);

			doc = _getXmlDocumentResource(NomPresentationXml);
			if (doc != null)
				_getPresentation(doc.DocumentElement, marque, message);
		}

		/// <summary>
		/// Works as a counter of nested "off" requests. Setting false while already false
		/// increments _tickDoValidation; setting true while the counter is above 0 decrements it
		/// and stays off; any other assignment stores the value and resets the counter. Example:
		/// false, false, true, true leaves validations off after the third call and turns them back
		/// on only at the fourth.
		/// </summary>
		public bool DoValidations
		{
			get { return _doValidations; }
			set
			{
				if (value)
				{
					if (_tickDoValidation > 0)
					{
						_tickDoValidation--;
						return;
					}
				}
				else if (!_doValidations)
				{
					_tickDoValidation++;
					return;
				}
				_doValidations = value;
				_tickDoValidation = 0;
			}
		}
		private bool _doValidations = true;
		/// <summary>
		/// Null until the first assignment; the lifted comparison null &gt; 0 is false, so null
		/// acts as 0 here.
		/// </summary>
		private int? _tickDoValidation;

		public abstract DateTime DebutPeriode { get; }
		public abstract DateTime FinPeriode { get; }
		public abstract PeriodiciteDADSU_Cahier Periodicite { get; }
		public abstract TypeDeclarationDADSU_Cahier TypeDeclaration { get; }

		protected virtual void PrepareGenerationDADSU() { }
		/// <summary>
		/// Runs the hook, empties the generated tree and every fiche list, then generates from each
		/// catalogue root, so fiches from an earlier generation do not survive. Each root is cast
		/// to SxxGroupe, so every catalogue root must be a group.
		/// </summary>
		private void _genereDADSU()
		{
			PrepareGenerationDADSU();

			RubriqueBase.ClearListeRubriques(ListeRubriquesGenerees_Arbre);
			ResetDeclaration();
            foreach (SxxBase rubrique in ListeRubriquesCahierTechnique.FindRacines())
                GenereNoeudsDADSU((SxxGroupe)rubrique);
        }

		/// <summary>
		/// MessageEnCoursEvaluation is set after reading and before generation, so generation sees
		/// the message being loaded.
		/// </summary>
		private void _genererStructure(string marque, MessageDADSU_Cahier message)
		{
			LectureXMLs(marque, message);
			MessageEnCoursEvaluation = message;
			_genereDADSU();
		}

		/// <summary>
		/// One session covers generation, loading and validation, so they share the caches.
		/// Validations are suspended only around ChargerDonnees and are restored in finally even if
		/// loading throws. The CSL validation that follows produces no display lists and does no
		/// partial loading.
		/// </summary>
		public virtual void Charger(string marque, MessageDADSU_Cahier message)
		{
			BeginRecherche();
			try
			{
				_genererStructure(marque, message);
				DoValidations = false;
				ChargerDonnees(message);
				if (Mode == DADSUMode.Modification && !PourEnvoi)
					Valider(new List<ControleGenerique>() { ControleGenerique.CSL }, null, message, false, false);
			}
			finally
			{
				DoValidations = true;
				EndRecherche();
			}
		}

		[Serializable]
		public struct StructResult_GetErreurs
		{
			/// <summary>
			/// Error and warning counts added up by _getErreurs.
			/// </summary>
			public int NbErreurs;
			public int NbAvertissements;
		}

		public class ControlesCallBackArgs
		{ }

		/// <summary>
		/// _getErreurs calls this for each group it visits, before the group's children; the
		/// boolean it returns is ignored.
		/// </summary>
		public delegate bool ControlesCallback<T>(RubriqueGroupe groupe, T args) where T : ControlesCallBackArgs;

		/// <summary>
		/// Called just before _getErreurs recurses into a child group; it is never called for the
		/// roots passed in by Valider.
		/// </summary>
		public virtual void BeforeOnGroupGetErreurs(RubriqueGroupe groupe) { }

        /// <summary>
        /// Depth-first. Each child that fails validation adds its own counts and, in display mode,
        /// is placed in the group's display lists with its mandatory flag. Each child group is
        /// recursed into and its counts added; it is displayed when it has displayed children or
        /// any count. Child groups are counted by numero, e.g. children S41, S41, S45 give {S41: 2,
        /// S45: 1}. The group then validates itself. Only if that passes are its child
        /// cardinalities checked against those counts, and a failure adds one error. The group's
        /// own warnings are not added.
        /// </summary>
        private StructResult_GetErreurs _getErreurs<T>(List<ControleGenerique> controlesGeneriques, List<int> gravites, MessageDADSU_Cahier message, RubriqueGroupe groupe, ListeRubriquesBases rubriquesFiltrees, bool affichage, bool loadPartiel, ControlesCallback<T> callBack, T callBackArgs) where T : ControlesCallBackArgs
        {
            if (callBack != null)
                callBack(groupe, callBackArgs);
            var result = new StructResult_GetErreurs { NbErreurs = 0, NbAvertissements = 0 };
            Dictionary<string,int> nbGroupesParNumero = new Dictionary<string, int>();
            foreach (RubriqueBase rubrique in groupe.GetEnfantsPourMessageEtAction(message, rubriquesFiltrees, SxxBase.Action.Controle))
            {
                RubriqueDonnee donnee = rubrique as RubriqueDonnee;
                if (donnee != null)
                {
                    if (!donnee.Validation(controlesGeneriques, gravites, message))
                    {
                        result.NbErreurs += donnee.NbErreurs;
                        result.NbAvertissements += donnee.NbAvertissements;
                        if (affichage)
                        {
                            groupe.EnfantsAffichage.Add(donnee);
                            groupe.DonneesEnfantsAffichage.Add(donnee);
                            donnee.EstObligatoireAffichage = donnee.RubriqueCahierTechnique.EstObligatoire(donnee, message, null, SxxBase.Action.Controle);
                        }
                    }
                }
                else
                {
                    bool statutChargement = false;
                    if (loadPartiel)
                        statutChargement = !rubrique.LoadChargementPartiel();
                    BeforeOnGroupGetErreurs(rubrique as RubriqueGroupe);
                    var res = _getErreurs(controlesGeneriques, gravites, message, rubrique as RubriqueGroupe, rubriquesFiltrees, affichage, loadPartiel, callBack, callBackArgs);
                    result.NbErreurs += res.NbErreurs;
                    result.NbAvertissements += res.NbAvertissements;
                    if (!nbGroupesParNumero.ContainsKey(rubrique.Numero))
                        nbGroupesParNumero.Add(rubrique.Numero, 0);
                    nbGroupesParNumero[rubrique.Numero] = nbGroupesParNumero[rubrique.Numero] + 1;
                    if (affichage)
                    {
                        if ((rubrique.EnfantsAffichage.Count > 0) || (res.NbErreurs > 0) || (res.NbAvertissements > 0))
                        {
                            groupe.EnfantsAffichage.Add(rubrique);
                            groupe.GroupesEnfantsAffichage.Add(rubrique);
                        }
                    }
                    if (loadPartiel && !statutChargement)
                        rubrique.UnloadChargementPartiel(true, false);
                }
            }
            // The cardinality check runs only when the group's own validation succeeds, so a group
            // never adds both.
            int nbErreurs = 0;
            if (!groupe.Validation(controlesGeneriques, gravites, message))
                nbErreurs += groupe.NbErreurs;
            else if (!groupe.ValidationCardinaliteGroupesEnfants(message, rubriquesFiltrees, nbGroupesParNumero))
                nbErreurs++;
            result.NbErreurs += nbErreurs;
            return result;
        }

        [Serializable]
        public struct StrucResult_Valider
        {
            public int NbErreurs;
            public int NbAvertissements;
        }

        /// <summary>
        /// The typed null argument fixes T to ControlesCallBackArgs, so no callback is invoked.
        /// </summary>
        public StrucResult_Valider Valider(List<ControleGenerique> controlesGeneriques, List<int> gravites, MessageDADSU_Cahier message, bool affichage, bool loadPartiel)
        {
            ControlesCallBackArgs arg = null;
            return Valider(controlesGeneriques, gravites, message, affichage, loadPartiel, null, arg);
        }


        /// <summary>
        /// Clears the errors on the whole tree first. In display mode it also empties every display
        /// list, so that _getErreurs rebuilds them from scratch. Each root is cast to
        /// RubriqueGroupe, and one empty filter list is shared by the whole walk.
        /// </summary>
        public StrucResult_Valider Valider<T>(List<ControleGenerique> controlesGeneriques, List<int> gravites, MessageDADSU_Cahier message, bool affichage, bool loadPartiel, ControlesCallback<T> callBack, T callBackArgs) where T : ControlesCallBackArgs
		{
			BeginRecherche();
			try
			{
				MessageEnCoursEvaluation = message;
				StrucResult_Valider result = new StrucResult_Valider { NbErreurs = 0, NbAvertissements = 0 };
				RubriqueBase.ClearErreurs(ListeRubriquesGenerees_Arbre);
				if (affichage)
					_initialiseAffichage();
				ListeRubriquesBases rubriquesFiltrees = new ListeRubriquesBases();
				foreach (RubriqueGroupe groupe in ListeRubriquesGenerees_Arbre)
				{
					StructResult_GetErreurs res = _getErreurs(controlesGeneriques, gravites, message, groupe, rubriquesFiltrees, affichage, loadPartiel, callBack, callBackArgs);
					result.NbErreurs += res.NbErreurs;
					result.NbAvertissements += res.NbAvertissements;
				}
				return result;
			}
			finally
			{
				EndRecherche();
			}
		}

		/// <summary>
		/// The group is passed as the only parent to the flattening helpers, so it is included only
		/// if it is itself in the message, followed by its descendants. Only error counts are
		/// added. There is no cardinality check and no display list here.
		/// </summary>
		public int ValiderGroupe(RubriqueGroupe groupeAControler, List<ControleGenerique> controlesGeneriques, List<int> gravites, MessageDADSU_Cahier message)
		{
			BeginRecherche();
			try
			{
				MessageEnCoursEvaluation = message;
				ListeRubriquesBases rubriquesFiltrees = new ListeRubriquesBases();
				rubriquesFiltrees.Add(groupeAControler);
				int nbErreurs = 0;
				foreach (RubriqueDonnee donnee in _listeRubriquesDonnees_PourMessageEtAction_APlat(rubriquesFiltrees, null, message, SxxBase.Action.Controle))
				{
					if (!donnee.Validation(controlesGeneriques, gravites, message))
						nbErreurs += donnee.NbErreurs;
				}
				foreach (RubriqueGroupe groupe in _listeRubriquesGroupes_PourMessageEtAction_APlat(rubriquesFiltrees, null, message, SxxBase.Action.Controle))
				{
					if (!groupe.Validation(controlesGeneriques, gravites, message))
						nbErreurs += groupe.NbErreurs;
				}
				return nbErreurs;
			}
			finally
			{
				EndRecherche();
			}
		}

		/// <summary>
		/// Depth-first. Each data value goes through ValeurPourFichier and is written as
		/// "numero,'valeur'" with a line break; ValeurEnvoyee keeps what was written. nbRubriques
		/// is shared through ref across the whole recursion. Each child group is loaded before it
		/// is written and unloaded afterwards.
		/// </summary>
		private string _getFlux(MessageDADSU_Cahier message, RubriqueGroupe groupe, ListeRubriquesBases rubriquesFiltrees, ref int nbRubriques)
		{
			StringBuilder sb = new StringBuilder();
			foreach (RubriqueBase rubrique in groupe.GetEnfantsPourMessageEtAction(message, rubriquesFiltrees, SxxBase.Action.Envoi))
			{
				RubriqueDonnee donnee = rubrique as RubriqueDonnee;
				if (donnee != null)
				{
					string valeur = ((SxxDonnee)donnee.RubriqueCahierTechnique).ValeurPourFichier(donnee.Valeur, donnee, message);
					nbRubriques++;
					// The counter has already been increased for this line, so the value written
					// is the number of data lines so far plus one. For example, when this is the
					// 120th data line it is written as "121".
					if(donnee.Numero == "S90.G01.00.001" || donnee.Numero == "S90.G00.90.001")
						valeur = (nbRubriques + 1).ToString();
					donnee.ValeurEnvoyee = valeur;
					sb.AppendLine(donnee.Numero + ",'" + valeur + "'");
				}
				else
				{
					RubriqueGroupe groupe2 = rubrique as RubriqueGroupe;
					rubrique.LoadChargementPartiel();
					string chaine = _getFlux(message, groupe2, rubriquesFiltrees, ref nbRubriques);
					if(!string.IsNullOrEmpty(chaine))
						sb.Append(chaine);
					rubrique.UnloadChargementPartiel(false, false);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Returns null when EstPossible rejects the message, and an empty string when the message
		/// is possible but no line is selected. In partial mode groups are walked one at a time;
		/// otherwise the whole tree is flattened first. Both modes apply the same line format and
		/// the same counter rule.
		/// </summary>
		public virtual string GetFluxEnvoi(MessageDADSU_Cahier message, FiltreRubrique filtre, bool reel)
		{
			BeginRecherche();
			try
			{
				if(filtre != null)
				{
					ListeRubriquesBases rubriquesFiltrees = new ListeRubriquesBases();
					foreach(RubriqueBase rubrique in _listeRubriques_PourMessageEtAction_APlat(ListeRubriquesGenerees_Arbre, null, message, SxxBase.Action.Envoi))
					{
						if(filtre(rubrique))
							rubriquesFiltrees.Add(rubrique);
					}
					// Parent is cleared on every rubrique the filter accepts, before the flux is
					// built; nothing here restores it afterwards.
					foreach(RubriqueBase rubrique in rubriquesFiltrees)
						rubrique.Parent = null;
				}

				MessageEnCoursEvaluation = message;
				_envoiReel = reel;
				if (EstPossible(message))
				{
					StringBuilder sb = new StringBuilder();

					if(ChargementPartielActive)
					{
						int nbRubriques = 0;
						ListeRubriquesBases rubriquesFiltrees = new ListeRubriquesBases();
						foreach(RubriqueGroupe groupe in ListeRubriquesGenerees_Arbre)
						{
							string chaine = _getFlux(message, groupe, rubriquesFiltrees, ref nbRubriques);
							if(!string.IsNullOrEmpty(chaine))
								sb.Append(chaine);
						}
					}
					else
					{
						int nbRubriques = 0;
						foreach (RubriqueDonnee donnee in _listeRubriquesDonnees_PourMessageEtAction_APlat(ListeRubriquesGenerees_Arbre, null, message, SxxBase.Action.Envoi))
						{
							string valeur = ((SxxDonnee)donnee.RubriqueCahierTechnique).ValeurPourFichier(donnee.Valeur, donnee, message);
							nbRubriques++;
							if(donnee.Numero == "S90.G01.00.001" || donnee.Numero == "S90.G00.90.001")
								valeur = (nbRubriques + 1).ToString();
							donnee.ValeurEnvoyee = valeur;
							sb.AppendLine(donnee.Numero + ",'" + valeur + "'");
						}
					}
					return sb.ToString();
				}
				return null;
			}
			finally
			{
				EndRecherche();
			}
		}

		/// <summary>
		/// Skips any group whose definition EstParent does not report as an ancestor of the numero.
		/// Other groups are loaded, except groupeEnCours, and walked through
		/// EnfantsChargementPartiel with no message filter. Returns how many values it changed.
		/// </summary>
		private int _remplacer(RubriqueGroupe groupeEnCours, RubriqueGroupe groupe, string numeroRubrique, string ancienneValeur, string nouvelleValeur, bool aucuneValeur)
		{
			int nb = 0;
			if(!groupe.RubriqueCahierTechnique.EstParent(numeroRubrique))
				return nb;
			if(!object.ReferenceEquals(groupe, groupeEnCours))
				groupe.LoadChargementPartiel();
			foreach(RubriqueBase rubrique in groupe.EnfantsChargementPartiel)
			{
				RubriqueDonnee donnee = rubrique as RubriqueDonnee;
				if(donnee != null)
				{
					if(donnee.Numero == numeroRubrique && !donnee.LectureSeule)
					{
						string valeur = donnee.Valeur;
						// A match needs one of three things: aucuneValeur is set; the current and
						// old values are both null or empty (so "" matches null); or the current
						// value equals the old one exactly. The new value goes through FormatValue
						// before it is stored.
						if(aucuneValeur || ((string.IsNullOrEmpty(valeur) && string.IsNullOrEmpty(ancienneValeur)) || donnee.Valeur == ancienneValeur))
						{
							donnee.Valeur = donnee.FormatValue(nouvelleValeur);
							nb++;
						}
					}
				}
				else
					nb += _remplacer(groupeEnCours, rubrique as RubriqueGroupe, numeroRubrique, ancienneValeur, nouvelleValeur, aucuneValeur);
			}
			if(!object.ReferenceEquals(groupe, groupeEnCours))
				groupe.UnloadChargementPartiel(false, false);
			return nb;
		}

		/// <summary>
		/// In partial mode the whole generated tree is searched, whatever the message. Otherwise
		/// only rubriques in MessageEnCoursEvaluation for display or reading are examined.
		/// Read-only data is never changed in either mode.
		/// </summary>
		public virtual int Remplacer(RubriqueGroupe groupeEnCours, string numeroRubrique, string ancienneValeur, string nouvelleValeur, bool aucuneValeur)
		{
			int nb = 0;
			BeginRecherche();
			try
			{
				if(ChargementPartielActive)
				{
					ListeRubriquesBases rubriquesFiltrees = new ListeRubriquesBases();
					foreach(RubriqueGroupe groupe in ListeRubriquesGenerees_Arbre)
						nb += _remplacer(groupeEnCours, groupe, numeroRubrique, ancienneValeur, nouvelleValeur, aucuneValeur);
				}
				else
				{
					foreach (RubriqueBase rubrique in _listeRubriques_PourMessageEtAction_APlat(ListeRubriquesGenerees_Arbre, null, MessageEnCoursEvaluation, SxxBase.Action.AffichageOuLecture))
					{
						RubriqueDonnee donnee = rubrique as RubriqueDonnee;
						if (donnee != null && donnee.Numero == numeroRubrique && !donnee.LectureSeule)
						{
							string valeur = donnee.Valeur;
							if (aucuneValeur || (
								((string.IsNullOrEmpty(valeur) && string.IsNullOrEmpty(ancienneValeur))) || (donnee.Valeur == ancienneValeur)))
							{
								donnee.Valeur = donnee.FormatValue(nouvelleValeur);
								nb++;
							}
						}
					}
				}
			}
			finally
			{
				EndRecherche();
			}
			return nb;
		}

		public void ReinitialiseRubrique(RubriqueBase rubrique, SourceDADSU_Cahier source)
		{
			rubrique.Reinitialiser(source);
		}

		/// <summary>
		/// Pre-order flattening: each parent in the message is followed by its descendants. A
		/// message that is passed replaces MessageEnCoursEvaluation, and that change outlives the
		/// call. rubriqueOrigine is always kept when it is met among the parents, even if it is not
		/// in the message, and it also seeds the list handed to EstDansMessage.
		/// </summary>
		private ListeRubriquesBases _listeRubriques_PourMessageEtAction_APlat(ListeRubriquesBases parents, RubriqueBase rubriqueOrigine, MessageDADSU_Cahier? message, SxxBase.Action action)
		{
			if (message != null)
				MessageEnCoursEvaluation = (MessageDADSU_Cahier)message;
			List<RubriqueBase> destroys = new List<RubriqueBase>();
			if (rubriqueOrigine != null)
				destroys.Add(rubriqueOrigine);
			ListeRubriquesBases listeRubriques = new ListeRubriquesBases();
			foreach (RubriqueBase rubrique in parents)
			{
				if ((rubrique == rubriqueOrigine) || rubrique.EstDansMessage(MessageEnCoursEvaluation, destroys, action))
				{
					listeRubriques.Add(rubrique);
					RubriqueGroupe groupe = rubrique as RubriqueGroupe;
					if (groupe != null)
						listeRubriques.AddRange(groupe.GetEnfantsPourMessageEtAction_APlat(MessageEnCoursEvaluation, destroys, action));
				}
			}
			return listeRubriques;
		}

		private ListeRubriquesDonnees _listeRubriquesDonnees_PourMessageEtAction_APlat(ListeRubriquesBases parents, RubriqueBase rubriqueOrigine, MessageDADSU_Cahier message, SxxBase.Action action)
		{
			ListeRubriquesDonnees listeRubriques = new ListeRubriquesDonnees();
			foreach (RubriqueBase rubrique in _listeRubriques_PourMessageEtAction_APlat(parents, rubriqueOrigine, message, action))
			{
				RubriqueDonnee donnee = rubrique as RubriqueDonnee;
				if (donnee != null)
					listeRubriques.Add(donnee);
			}
			return listeRubriques;
		}

		private ListeRubriquesGroupes _listeRubriquesGroupes_PourMessageEtAction_APlat(ListeRubriquesBases parents, RubriqueBase rubriqueOrigine, MessageDADSU_Cahier message, SxxBase.Action action)
		{
			ListeRubriquesGroupes listeRubriques = new ListeRubriquesGroupes();
			foreach (RubriqueBase rubrique in _listeRubriques_PourMessageEtAction_APlat(parents, rubriqueOrigine, message, action))
			{
				RubriqueGroupe groupe = rubrique as RubriqueGroupe;
				if (groupe != null)
					listeRubriques.Add(groupe);
			}
			return listeRubriques;
		}

		/// <summary>
		/// No message filter: every parent and all the descendants that
		/// GetEnfantsPourSauvegarde_APlat returns.
		/// </summary>
		private ListeRubriquesBases _listeRubriques_PourSauvegarde_APlat(ListeRubriquesBases parents)
		{
			ListeRubriquesBases listeRubriques = new ListeRubriquesBases();
			foreach (RubriqueBase rubrique in parents)
			{
				listeRubriques.Add(rubrique);
				RubriqueGroupe groupe = rubrique as RubriqueGroupe;
				if (groupe != null)
					listeRubriques.AddRange(groupe.GetEnfantsPourSauvegarde_APlat());
			}
			return listeRubriques;
		}

		private ListeRubriquesDonnees _listeRubriquesDonnees_PourSauvegarde_APlat(ListeRubriquesBases parents)
		{
			ListeRubriquesDonnees listeRubriques = new ListeRubriquesDonnees();
			foreach (RubriqueBase rubrique in _listeRubriques_PourSauvegarde_APlat(parents))
			{
				RubriqueDonnee donnee = rubrique as RubriqueDonnee;
				if (donnee != null)
					listeRubriques.Add(donnee);
			}
			return listeRubriques;
		}

		/// <summary>
		/// Sets ErreursSeules as a side effect; _getAffichage reads it later.
		/// </summary>
		internal ListeRubriquesBases GetListeRubriques_PourMessageEtAffichage_APlat(MessageDADSU_Cahier? message, bool erreursSeules)
		{
			ErreursSeules = erreursSeules;
			return _listeRubriques_PourMessageEtAction_APlat(ListeRubriquesGenerees_Arbre, null, message, SxxBase.Action.AffichageOuLecture);
		}

		internal ListeRubriquesBases GetListeRacines_PourMessageEtAffichage_Arbre(MessageDADSU_Cahier? message, bool erreursSeules)
		{
			ErreursSeules = erreursSeules;
			if (message != null)
				MessageEnCoursEvaluation = (MessageDADSU_Cahier)message;
			ListeRubriquesBases listeRubriques = new ListeRubriquesBases();
			foreach (RubriqueBase rubrique in ListeRubriquesGenerees_Arbre)
			{
				// A root is kept when it is in the current message, or, in errors-only mode, when
				// it is in the message for the Controle action.
				if ((ErreursSeules && rubrique.EstDansMessage(MessageEnCoursEvaluation, null, SxxBase.Action.Controle)) || rubrique.EstDansMessageEnCoursEvaluation())
					listeRubriques.Add(rubrique);
			}
			return listeRubriques;
		}

		/// <summary>
		/// The session is closed before returning, so when this is the outermost call the caches it
		/// filled are discarded.
		/// </summary>
		protected ListeRubriquesDonnees ListeDonnees_PourMessageEtLecture_APlat(MessageDADSU_Cahier message)
		{
			BeginRecherche();
			try
			{
				return _listeRubriquesDonnees_PourMessageEtAction_APlat(ListeRubriquesGenerees_Arbre, null, message, SxxBase.Action.AffichageOuLecture);
			}
			finally
			{
				EndRecherche();
			}
		}

		protected ListeRubriquesDonnees ListeDonnees_PourSauvegarde_APlat()
		{
			BeginRecherche();
			try
			{
				return _listeRubriquesDonnees_PourSauvegarde_APlat(ListeRubriquesGenerees_Arbre);
			}
			finally
			{
				EndRecherche();
			}
		}

		/// <summary>
		/// Flat list of every definition read from the technical specification. _addRubrique fills
		/// it, _getPresentation can remove entries, and lookups by numero go through it.
		/// </summary>
		public ListeSxxBases ListeRubriquesCahierTechnique = new ListeSxxBases();

		public List<Guid> RubriquesSupprimees { get; } = new List<Guid>();

		internal ListeSxxTables ListeTables = new ListeSxxTables();
		public ListeSxxMotifs ListeMotifs = new ListeSxxMotifs();
		public ListeSxxMotifsRupture ListeMotifsRupture = new ListeSxxMotifsRupture();
		public ListeSxxMotifsEvenementsPrevoyance ListeMotifsEvenementsPrevoyance = new ListeSxxMotifsEvenementsPrevoyance();
		public ListeSxxRubriqueNature ListesRubriquesNature = new ListeSxxRubriqueNature();
		public ListesSxxGroupesCardinalites ListesGroupesCardinalites = new ListesSxxGroupesCardinalites();
		public ListeSxxConventionsCode ListeConventionsCodeMetier = new ListeSxxConventionsCode();
		public ListeSxxConventionsCode ListeConventionsClassificationQualification = new ListeSxxConventionsCode();
		/// <summary>
		/// Roots of the generated rubrique tree that validation, flux output, replacement and
		/// display all walk; it is emptied at each generation.
		/// </summary>
		protected ListeRubriquesBases ListeRubriquesGenerees_Arbre = new ListeRubriquesBases();

		/// <summary>
		/// Saved and restored through the preferences file.
		/// </summary>
		public bool GestionGroupesOuvertsFermes = true;

		/// <summary>
		/// Flattens the whole tree for the message and action each time it is called, then looks
		/// for a group with that exact numero.
		/// </summary>
		internal bool ExisteGroupe(string numeroGroupe, MessageDADSU_Cahier message, SxxBase.Action action)
		{
			BeginRecherche();
			try
			{
				return _listeRubriquesGroupes_PourMessageEtAction_APlat(ListeRubriquesGenerees_Arbre, null, message, action).Exists(delegate(RubriqueGroupe item)
				{
					return item.Numero == numeroGroupe;
				});
			}
			finally
			{
				EndRecherche();
			}
		}

		/// <summary>
		/// rubriqueOrigine is passed on, so it is counted even when it lies outside the message.
		/// </summary>
		internal int NbDonnees(RubriqueBase rubriqueOrigine, MessageDADSU_Cahier message, SxxBase.Action action)
		{
			BeginRecherche();
			try
			{
				return (_listeRubriquesDonnees_PourMessageEtAction_APlat(ListeRubriquesGenerees_Arbre, rubriqueOrigine, message, action)).Count;
			}
			finally
			{
				EndRecherche();
			}
		}

		internal int NbGroupes(RubriqueBase rubriqueOrigine, string numeroGroupe, MessageDADSU_Cahier message, SxxBase.Action action)
		{
			BeginRecherche();
			try
			{
				return (_listeRubriquesGroupes_PourMessageEtAction_APlat(ListeRubriquesGenerees_Arbre, rubriqueOrigine, message, action).FindAll(delegate(RubriqueGroupe item)
				{
					return item.Numero == numeroGroupe;
				})).Count;
			}
			finally
			{
				EndRecherche();
			}
		}

        /// <summary>
        /// This wrapper and the other _ImportV08R10 wrappers below only run the search of the
        /// rubrique they are given inside a session, so the search shares or creates the caches and
        /// releases them at the end.
        /// </summary>
        public List<RubriqueGroupe> FindGroupesDescendants_ImportV08R10(RubriqueGroupe groupeOrigine, string numeroGroupeCherche, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees = null, SxxBase.Action action = SxxBase.Action.AffichageOuLecture)
        {
            BeginRecherche();
            try
            {
                return groupeOrigine.FindGroupesDescendants(numeroGroupeCherche, message, rubriquesFiltrees, action);
            }
            finally
            {
                EndRecherche();
            }
        }

        public string FindValeurDonneeDescendant_AsString_ImportV08R10(RubriqueGroupe groupeOrigine, string numeroDonneeCherchee, MessageDADSU_Cahier message, RubriqueBase rubriqueOrigine = null, SxxBase.Action action = SxxBase.Action.AffichageOuLecture)
        {
            BeginRecherche();
            try
            {
                // InitRubriquesFiltrees builds the filter list from the origin rubrique, which may
                // be null.
                return groupeOrigine.FindValeurDonneeDescendant_AsString(numeroDonneeCherchee, message, SxxBase.InitRubriquesFiltrees(rubriqueOrigine), action);
            }
            finally
            {
                EndRecherche();
            }
        }

        public System.Nullable<decimal> FindValeurDonneeDescendant_AsDecimal_ImportV08R10(RubriqueGroupe groupeOrigine, string numeroDonneeCherchee, MessageDADSU_Cahier message, RubriqueBase rubriqueOrigine, SxxBase.Action action)
        {
            BeginRecherche();
            try
            {
                return groupeOrigine.FindValeurDonneeDescendant_AsDecimal(numeroDonneeCherchee, message, SxxBase.InitRubriquesFiltrees(rubriqueOrigine), action);
            }
            finally
            {
                EndRecherche();
            }
        }

        public string FindValeurDonneeSoeur_AsString_ImportV08R10(RubriqueDonnee donneeOrigine, string numeroDonneeCherchee, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            BeginRecherche();
            try
            {
                return donneeOrigine.FindValeurDonneeSoeur_AsString(numeroDonneeCherchee, message, rubriquesFiltrees, action);
            }
            finally
            {
                EndRecherche();
            }
        }

        public List<RubriqueGroupe> FindGroupesDescendantsContenantValeur_ImportV08R10(RubriqueGroupe groupeOrigine, string numeroRubriqueGroupe, string numeroRubriqueDonnee, string valeur, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            BeginRecherche();
            try
            {
                return groupeOrigine.FindGroupesDescendantsContenantValeur(numeroRubriqueGroupe, numeroRubriqueDonnee, valeur, message, rubriquesFiltrees, action);
            }
            finally
            {
                EndRecherche();
            }
        }

        public RubriqueDonnee FindDonneeDescendant_ImportV08R10(RubriqueGroupe groupeOrigine, string numeroDonneeCherchee, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees = null, SxxBase.Action action = SxxBase.Action.AffichageOuLecture)
        {
            BeginRecherche();
            try
            {
                return groupeOrigine.FindDonneeDescendant(numeroDonneeCherchee, message, rubriquesFiltrees, action);
            }
            finally
            {
                EndRecherche();
            }
        }

		/// <summary>
		/// The single emitter fiche. It stays null until SetEmetteur, and ResetDeclaration does not
		/// clear it. GetEmetteurOfGroupe reads it directly, so SetEmetteur must have run first.
		/// </summary>
		private FEmetteur _emetteur;

		/// <summary>
		/// Declarations, employees and establishments use _listeFiches, which sorts lazily; the
		/// other lists keep insertion order.
		/// </summary>
		private readonly _listeFiches<FDeclaration> _listeDeclarations = new _listeFiches<FDeclaration>();
		private readonly _listeFiches<FSalarie> _listeSalaries = new _listeFiches<FSalarie>();
		private readonly List<FSalariePeriodeActivite> _listeSalariesPeriodesActivite = new List<FSalariePeriodeActivite>();
		private readonly List<FSalariePeriodeInactivite> _listeSalariesPeriodesInactivite = new List<FSalariePeriodeInactivite>();
		private readonly _listeFiches<FEtablissement> _listeEtablissements = new _listeFiches<FEtablissement>();
		private readonly List<FEtablissementVersantHonoraires> _listeEtablissementsVersantHonoraires = new List<FEtablissementVersantHonoraires>();
		private readonly List<FBeneficiaireHonoraires> _listeBeneficiairesHonoraires = new List<FBeneficiaireHonoraires>();
		private readonly List<FSalarieContratOrganismePeriode> _listeContratsOrganismes = new List<FSalarieContratOrganismePeriode>();
		private readonly List<FHonorairesV08R10> _listeHonorairesV08R10 = new List<FHonorairesV08R10>();

		internal void SetEmetteur(RubriqueGroupe groupe)
		{
			// Replaces any emitter fiche set earlier.
			_emetteur = new FEmetteur(this, groupe);
		}
		internal FEmetteur GetEmetteurOfGroupe(RubriqueGroupe groupe)
		{
			return _emetteur.Groupe != groupe ? null : _emetteur;
		}

		/// <summary>
		/// Each Add method below wraps a generated group in a new fiche. The matching Get method
		/// does a linear search by reference equality on Groupe and returns the first match, or
		/// null.
		/// </summary>
		internal void AddDeclaration(RubriqueGroupe groupe)
		{
			_listeDeclarations.AddItem(new FDeclaration(this, groupe));
		}
		internal FDeclaration GetDeclarationOfGroupe(RubriqueGroupe groupe)
		{
			return _listeDeclarations.Find(delegate(FDeclaration item) { return item.Groupe == groupe; });
		}

		internal void AddSalarie(RubriqueGroupe groupe)
		{
			_listeSalaries.AddItem(new FSalarie(this, groupe));
		}
		internal FSalarie GetSalarieOfGroupe(RubriqueGroupe groupe)
		{
			return _listeSalaries.Find(delegate(FSalarie item) { return item.Groupe == groupe; });
		}

		internal void AddSalariePeriodeActivite(RubriqueGroupe groupe)
		{
			_listeSalariesPeriodesActivite.Add(new FSalariePeriodeActivite(this, groupe));
		}
		internal FSalariePeriodeActivite GetSalariePeriodeActiviteOfGroupe(RubriqueGroupe groupe)
		{
			return _listeSalariesPeriodesActivite.Find(delegate(FSalariePeriodeActivite item) { return item.Groupe == groupe; });
		}

		internal void AddSalariePeriodeInactivite(RubriqueGroupe groupe)
		{
			_listeSalariesPeriodesInactivite.Add(new FSalariePeriodeInactivite(this, groupe));
		}
		internal FSalariePeriodeInactivite GetSalariePeriodeInactiviteOfGroupe(RubriqueGroupe groupe)
		{
			return _listeSalariesPeriodesInactivite.Find(delegate(FSalariePeriodeInactivite item) { return item.Groupe == groupe; });
		}

		internal void AddEtablissement(RubriqueGroupe groupe)
		{
			_listeEtablissements.AddItem(new FEtablissement(this, groupe));
		}
		internal FEtablissement GetEtablissementOfGroupe(RubriqueGroupe groupe)
		{
			return _listeEtablissements.Find(delegate(FEtablissement item) { return item.Groupe == groupe; });
		}
		/// <summary>
		/// Exact string match on Nic. With duplicate NICs the first one in list order wins, and
		/// that is sorted order only if GetAllEtablissements has sorted the list since the last
		/// addition.
		/// </summary>
		public FEtablissement GetEtablissementOfNic(string nic)
		{
			return _listeEtablissements.Find(delegate(FEtablissement item) { return item.Nic == nic; });
		}

		internal void AddEtablissementVersantHonoraires(RubriqueGroupe groupe)
		{
			_listeEtablissementsVersantHonoraires.Add(new FEtablissementVersantHonoraires(this, groupe));
		}
		internal FEtablissementVersantHonoraires GetEtablissementVersantHonorairesOfGroupe(RubriqueGroupe groupe)
		{
			return _listeEtablissementsVersantHonoraires.Find(delegate(FEtablissementVersantHonoraires item) { return item.Groupe == groupe; });
		}
		public FEtablissementVersantHonoraires GetEtablissementVersantHonorairesOfNic(string nic)
		{
			return _listeEtablissementsVersantHonoraires.Find(delegate(FEtablissementVersantHonoraires item) { return item.Nic == nic; });
		}

		internal void AddBeneficiairesHonoraires(RubriqueGroupe groupe)
		{
			_listeBeneficiairesHonoraires.Add(new FBeneficiaireHonoraires(this, groupe));
		}
		internal FBeneficiaireHonoraires GetBeneficiaireHonoraireOfGroupe(RubriqueGroupe groupe)
		{
			return _listeBeneficiairesHonoraires.Find(delegate(FBeneficiaireHonoraires item) { return item.Groupe == groupe; });
		}

		internal void AddContratOrganisme(RubriqueGroupe groupe)
		{
			_listeContratsOrganismes.Add(new FSalarieContratOrganismePeriode(this, groupe));
		}
		internal FSalarieContratOrganismePeriode GetContratOrganismeOfGroupe(RubriqueGroupe groupe)
		{
			return _listeContratsOrganismes.Find(delegate(FSalarieContratOrganismePeriode item) { return item.Groupe == groupe; });
		}

		internal void AddHonorairesV08R10(RubriqueGroupe groupe)
		{
			_listeHonorairesV08R10.Add(new FHonorairesV08R10(this, groupe));
		}
		internal FHonorairesV08R10 GetHonorairesV08R10OfGroupe(RubriqueGroupe groupe)
		{
			return _listeHonorairesV08R10.Find(delegate(FHonorairesV08R10 item) { return item.Groupe == groupe; });
		}

		/// <summary>
		/// Chooses the fiche lookup from the group's Source. Sources without a case, such as
		/// contracts and totals, give null, as does a group that has no fiche. Honoraires resolves
		/// to the fiche of the establishment paying fees.
		/// </summary>
		internal virtual string GetLabelGroupe(RubriqueGroupe groupe)
		{
			FAncetre fiche = null;
			switch (groupe.Source)
			{
				case SourceDADSU_Cahier.Declaration:
					fiche = GetDeclarationOfGroupe(groupe);
					break;
				case SourceDADSU_Cahier.Emetteur:
					fiche = GetEmetteurOfGroupe(groupe);
					break;
				case SourceDADSU_Cahier.Etablissement:
					fiche = GetEtablissementOfGroupe(groupe);
					break;
				case SourceDADSU_Cahier.HonoraireBeneficiaire:
					fiche = GetBeneficiaireHonoraireOfGroupe(groupe);
					break;
				case SourceDADSU_Cahier.Honoraires:
					fiche = GetEtablissementVersantHonorairesOfGroupe(groupe);
					break;
				case SourceDADSU_Cahier.Salarie:
					fiche = GetSalarieOfGroupe(groupe);
					break;
				case SourceDADSU_Cahier.SalariePeriodeActivite:
					fiche = GetSalariePeriodeActiviteOfGroupe(groupe);
					break;
				case SourceDADSU_Cahier.SalariePeriodeInactivite:
					fiche = GetSalariePeriodeInactiviteOfGroupe(groupe);
					break;
			}
			return fiche == null ? null : fiche.Label;
		}

		internal virtual string GetCodeSalarieFromRubrique(RubriqueBase rubrique)
		{
			FSalarie fiche = FindSalarie(rubrique);
			return fiche == null ? null : fiche.Code;
		}

		internal virtual string GetNomSalarieFromRubrique(RubriqueBase rubrique)
		{
			FSalarie fiche = FindSalarie(rubrique);
			return fiche == null ? null : fiche.Nom;
		}

		internal virtual string GetPrenomSalarieFromRubrique(RubriqueBase rubrique)
		{
			FSalarie fiche = FindSalarie(rubrique);
			return fiche == null ? null : fiche.Prenom;
		}
		
		/// <summary>
		/// Tries the activity period first and then the inactivity period. With string
		/// concatenation a null date shows up as empty on its side of " / ".
		/// </summary>
		internal virtual string GetPeriodeFromRubrique(RubriqueBase rubrique)
		{
			FSalariePeriodeActivite fTemp = FindSalariePeriodeActivite(rubrique);
			if(fTemp != null)
				return fTemp.DateDebut + " / " + fTemp.DateFin;
			FSalariePeriodeInactivite fTemp2 = FindSalariePeriodeInactivite(rubrique);
			if(fTemp2 != null)
				return fTemp2.DateDebut + " / " + fTemp2.DateFin;
			return null;
		}

		public FEmetteur GetEmetteur()
		{
			return _emetteur;
		}

		/// <summary>
		/// First in insertion order, because this list is never sorted; EstPossible reads its
		/// MotifDepot.
		/// </summary>
		public FDeclaration GetFirstDeclaration()
		{
			return _listeDeclarations.Count > 0 ? _listeDeclarations[0] : null;
		}

		public List<FDeclaration> GetDeclarations()
		{
			return _listeDeclarations;
		}

		/// <summary>
		/// The pattern shared by every Find* method below: use the rubrique itself when it carries
		/// the group numero, otherwise its nearest ancestor with that numero, then map that group
		/// to its fiche. A data rubrique carrying that numero fails the cast and gives null.
		/// </summary>
		public FDeclaration FindDeclaration(RubriqueBase rubrique)
		{
			RubriqueGroupe groupe;
			if (rubrique.Numero == "S20.G01.00")
				groupe = rubrique as RubriqueGroupe;
			else
				groupe = rubrique.FindAncetre("S20.G01.00");
			return groupe == null ? null : GetDeclarationOfGroupe(groupe);
		}

		/// <summary>
		/// Inclusive range on Code using string.CompareTo, which compares by culture rather than by
		/// number, and an empty bound leaves that side open. For example, with bounds "100" and
		/// "200", code "150" is kept and so is "1000". With no bounds at all, the internal sorted
		/// list itself is returned, not a copy.
		/// </summary>
		public List<FSalarie> GetAllSalariesBetweenCode(string codeInf, string codeSup)
		{
			if (string.IsNullOrEmpty(codeInf) && string.IsNullOrEmpty(codeSup))
				return GetAllSalaries();
			if (string.IsNullOrEmpty(codeInf))
				return GetAllSalaries().FindAll(delegate(FSalarie item) { return codeSup.CompareTo(item.Code) >= 0; });
			if (string.IsNullOrEmpty(codeSup))
				return GetAllSalaries().FindAll(delegate(FSalarie item) { return codeInf.CompareTo(item.Code) <= 0; });
			return GetAllSalaries().FindAll(
					delegate(FSalarie item)
					{
						return (codeInf.CompareTo(item.Code) <= 0) && (codeSup.CompareTo(item.Code) >= 0);
					}
				);
		}

		/// <summary>
		/// Applies the code range first, then keeps employees for which
		/// ExistNicEtablissementBetweenCode accepts the NIC bounds.
		/// </summary>
		public List<FSalarie> GetAllSalariesBetweenCodeEtNic(string codeInf, string codeSup, string nicInf, string nicSup)
		{
			if (string.IsNullOrEmpty(codeInf) && string.IsNullOrEmpty(codeSup) && string.IsNullOrEmpty(nicInf) && string.IsNullOrEmpty(nicSup)) 
				return GetAllSalaries();
			return GetAllSalariesBetweenCode(codeInf, codeSup).FindAll(
					delegate(FSalarie item)
					{
						return item.ExistNicEtablissementBetweenCode(nicInf, nicSup);
					}
				);
		}

		/// <summary>
		/// First in the current list order, which is the lowest Code only if GetAllSalaries has
		/// sorted the list since the last addition.
		/// </summary>
		public FSalarie GetSalarieAED()
		{
			return _listeSalaries.Count > 0 ? _listeSalaries[0] : null;
		}

		/// <summary>
		/// Sorts in place only when a fiche has been added since the last sort, and returns the
		/// internal list itself.
		/// </summary>
		public List<FSalarie> GetAllSalaries()
		{
			return _listeSalaries.GetAllItems(
					delegate(FSalarie item1, FSalarie item2)
					{
						return PaieOutils.CompareNullableProperty(item1.Code, item2.Code);
					}
				);
		}

		public FSalarie FindSalarie(RubriqueBase rubrique)
		{
			RubriqueGroupe groupe;
			if (rubrique.Numero == "S30.G01.00")
				groupe = rubrique as RubriqueGroupe;
			else
				groupe = rubrique.FindAncetre("S30.G01.00");
			return groupe == null ? null : GetSalarieOfGroupe(groupe);
		}

		public FSalarie GetSalarieByCode(string code)
		{
			return _listeSalaries.Find(
					delegate(FSalarie item)
					{
						return item.Code == code;
					}
				);
		}

		public List<FSalariePeriodeActivite> GetAllSalariesPeriodesActivite()
		{
			return _listeSalariesPeriodesActivite;
		}

		public FSalariePeriodeActivite FindSalariePeriodeActivite(RubriqueBase rubrique)
		{
			RubriqueGroupe groupe;
			if (rubrique.Numero == "S40.G01.00")
				groupe = rubrique as RubriqueGroupe;
			else
				groupe = rubrique.FindAncetre("S40.G01.00");
			return groupe == null ? null : GetSalariePeriodeActiviteOfGroupe(groupe);
		}

		public List<FSalariePeriodeInactivite> GetAllSalariesPeriodesInactivite()
		{
			return _listeSalariesPeriodesInactivite;
		}

		public FSalariePeriodeInactivite FindSalariePeriodeInactivite(RubriqueBase rubrique)
		{
			RubriqueGroupe groupe;
			if (rubrique.Numero == "S60.G05.00")
				groupe = rubrique as RubriqueGroupe;
			else
				groupe = rubrique.FindAncetre("S60.G05.00");
			return groupe == null ? null : GetSalariePeriodeInactiviteOfGroupe(groupe);
		}

		/// <summary>
		/// All four values must match exactly, and item.Salarie is read for every period examined.
		/// </summary>
		public FSalariePeriodeInactivite GetSalariesPeriodesInactivite(string codeSalarie, string dateDebut, string dateFin, string motif)
		{
			return _listeSalariesPeriodesInactivite.Find(delegate(FSalariePeriodeInactivite item)
				{ return (item.Salarie.Code == codeSalarie) && (item.DateDebut == dateDebut) && (item.DateFin == dateFin) && (item.Motif == motif); });
		}

		public List<FEtablissement> GetAllEtablissements()
		{
			return _listeEtablissements.GetAllItems(
					delegate(FEtablissement item1, FEtablissement item2)
					{
						return PaieOutils.CompareNullableProperty(item1.Nic, item2.Nic);
					}
				);
		}

		public FEtablissement FindEtablissement(RubriqueBase rubrique)
		{
			RubriqueGroupe groupe;
			if (rubrique.Numero == "S80.G01.00")
				groupe = rubrique as RubriqueGroupe;
			else
				groupe = rubrique.FindAncetre("S80.G01.00");
			return groupe == null ? null : GetEtablissementOfGroupe(groupe);
		}

		public List<FEtablissementVersantHonoraires> GetAllEtablissementsVersantHonoraires()
		{
			return _listeEtablissementsVersantHonoraires;
		}

		public FEtablissementVersantHonoraires FindEtablissementVersantHonoraires(RubriqueBase rubrique)
		{
			RubriqueGroupe groupe;
			if (rubrique.Numero == "S70.G05.00")
				groupe = rubrique as RubriqueGroupe;
			else
				groupe = rubrique.FindAncetre("S70.G05.00");
			return groupe == null ? null : GetEtablissementVersantHonorairesOfGroupe(groupe);
		}

		public List<FBeneficiaireHonoraires> GetAllBeneficiairesHonoraires()
		{
			return _listeBeneficiairesHonoraires;
		}

		public FBeneficiaireHonoraires FindBeneficiaireHonoraires(RubriqueBase rubrique)
		{
			RubriqueGroupe groupe;
			if (rubrique.Numero == "S70.G10.00")
				groupe = rubrique as RubriqueGroupe;
			else
				groupe = rubrique.FindAncetre("S70.G10.00");
			return groupe == null ? null : GetBeneficiaireHonoraireOfGroupe(groupe);
		}

		public List<FSalarieContratOrganismePeriode> GetAllContratsOrganismes()
		{
			return _listeContratsOrganismes;
		}

		public FSalarieContratOrganismePeriode FindContratOrganisme(RubriqueBase rubrique)
		{
			RubriqueGroupe groupe;
			if (rubrique.Numero == "S45.G01.05")
				groupe = rubrique as RubriqueGroupe;
			else
				groupe = rubrique.FindAncetre("S45.G01.05");
			return groupe == null ? null : GetContratOrganismeOfGroupe(groupe);
		}

		public List<FHonorairesV08R10> GetAllHonorairesV08R10()
		{
			return _listeHonorairesV08R10;
		}

		/// <summary>
		/// Uses the same group numero as FindEtablissementVersantHonoraires but looks it up in the
		/// fee list instead.
		/// </summary>
		public FHonorairesV08R10 FindHonorairesV08R10(RubriqueBase rubrique)
		{
			RubriqueGroupe groupe;
			if (rubrique.Numero == "S70.G05.00")
				groupe = rubrique as RubriqueGroupe;
			else
				groupe = rubrique.FindAncetre("S70.G05.00");
			return groupe == null ? null : GetHonorairesV08R10OfGroupe(groupe);
		}

		/// <summary>
		/// Null when no default motif was loaded from the divers XML.
		/// </summary>
		public string GetMotifDebutDefaut()
		{
			SxxMotif motif = ListeMotifs.MotifDefaut;
			return motif == null ? null : motif.CodeDebut;
		}

		public string GetMotifFinDefaut()
		{
			SxxMotif motif = ListeMotifs.MotifDefaut;
			return motif == null ? null : motif.CodeFin;
		}

		public SxxMotif FindMotifByCode(string code)
		{
			return ListeMotifs.FindMotifByCode(code);
		}
		/// <summary>
		/// Each named lookup below returns null when no table of that name was loaded by
		/// LectureXMLs.
		/// </summary>
		public SxxTable GetTableMotifsPeriodeParticuliaire()
		{
			return ListeTables.FindTableByNom("Periode_Particuliere_Motif");
		}

		public SxxTable GetTableMotifsChangementSituationDebutPeriode()
		{
			return ListeTables.FindTableByNom("Periode_Debut_Motif");
		}

		public SxxTable GetTableMotifsChangementSituationFinPeriode()
		{
			return ListeTables.FindTableByNom("Periode_Fin_Motif");
		}

		/// <summary>
		/// Builds a new table on each call by merging the start and end codes of every motif. When
		/// both codes are found, two lines are added with "[Début] " and "[Fin] " labels; when only
		/// one is found, one plain line is added; a motif with neither is left out. Both period
		/// tables must be loaded whenever a motif has the matching code.
		/// </summary>
		public SxxTable GetTableAllMotifsChangementSituation()
		{
			SxxTable table = new SxxTable("_tableMotifsChangementSituation");
			SxxTable tableD = GetTableMotifsChangementSituationDebutPeriode();
			SxxTable tableF = GetTableMotifsChangementSituationFinPeriode();
			foreach (SxxMotif motif in ListeMotifs)
			{
				SxxLigneTable ligneD = null;
				SxxLigneTable ligneF = null;
				if (!string.IsNullOrEmpty(motif.CodeDebut))
					ligneD = tableD.FindCode(motif.CodeDebut);
				if (!string.IsNullOrEmpty(motif.CodeFin))
					ligneF = tableF.FindCode(motif.CodeFin);
				if ((ligneD != null) && (ligneF != null))
				{
					table.Valeurs.Add(new SxxLigneTable(ligneD.Code, "[Début] " + ligneD.Libelle));
					table.Valeurs.Add(new SxxLigneTable(ligneF.Code, "[Fin] " + ligneF.Libelle));
				}
				else if (ligneD != null)
					table.Valeurs.Add(new SxxLigneTable(ligneD.Code, ligneD.Libelle));
				else if (ligneF != null)
					table.Valeurs.Add(new SxxLigneTable(ligneF.Code, ligneF.Libelle));
			}
			return table;
		}

		public SxxTable GetTableMotifsEvenementsPrevoyance()
		{
			return ListeTables.FindTableByNom("Prevoyance_Evenement");
		}

		public SxxTable GetTableCivilite()
		{
			return ListeTables.FindTableByNom("Civilite");
		}

		public SxxTable GetTablePays()
		{
			return ListeTables.FindTableByNom("Pays");
		}

		public SxxTable GetTableParNom(string nom)
		{
			return ListeTables.FindTableByNom(nom);
		}

		public SxxTable GetTableRuptureMotif()
		{
			return ListeTables.FindTableByNom("RAC_Rupture_Motif");
		}

		public SxxTable GetTableCodePopulationEmploi()
		{
			return ListeTables.FindTableByNom("N4DS_Population");
		}

		public SxxTable GetTablePrudhommesSection()
		{
			return ListeTables.FindTableByNom("Prudhommes_Section_S65");
		}

		public SxxTable GetTableCodeMetier()
		{
			return ListeTables.FindTableByNom("CCI-BTP_Metier");
		}

		public SxxTable GetTableCodeClassificationQualification()
		{
			return ListeTables.FindTableByNom("CCI-BTP_Classification");
		}

		public SxxTable GetTableDestinataires()
		{
			return ListeTables.FindTableByNom("AA_Destinataire");
		}

		public SxxTable GetTableNatureContrat()
		{
			return ListeTables.FindTableByNom("CDC_Contrat_Travail_Nature");
		}

		public SxxTable GetTableCategorie()
		{
			return ListeTables.FindTableByNom("CCN_Categorie");
		}

		public SxxTable GetTableMotifDepot()
		{
			return ListeTables.FindTableByNom("Motif_Depot");
		}

		public SxxTable GetTableTravailModalite()
		{
			return ListeTables.FindTableByNom("FP_Travail_Modalite");
		}

		public SxxTable GetTableQualiteSignataire()
		{
			return ListeTables.FindTableByNom("RAC_9_qualite");
		}

		public SxxTable GetTableTypesContactDeclare()
		{
			return ListeTables.FindTableByNom("DSN_ContactDeclare_type");
		}

		public SxxTable GetTableTypesContactDeclarePASRAU()
		{
			return ListeTables.FindTableByNom("DGFiP_ContactDeclare");
		}

		/// <summary>
		/// TableAssociee is set by _addTableToRubrique. A group, an unknown numero or data with no
		/// table give null.
		/// </summary>
		public SxxTable GetTableByNumero(string numero)
		{
			SxxBase rubrique = ListeRubriquesCahierTechnique.FindByNumero(numero);
			if ((rubrique is SxxDonnee))
				return ((SxxDonnee)rubrique).TableAssociee;
			return null;
		}

		/// <summary>
		/// Empties every fiche list except the emitter, which SetEmetteur replaces instead.
		/// </summary>
		protected void ResetDeclaration()
		{
			_listeBeneficiairesHonoraires.Clear();
			_listeDeclarations.Clear();
			_listeEtablissements.Clear();
			_listeEtablissementsVersantHonoraires.Clear();
			_listeSalaries.Clear();
			_listeSalariesPeriodesActivite.Clear();
			_listeSalariesPeriodesInactivite.Clear();
			_listeContratsOrganismes.Clear();
			_listeHonorairesV08R10.Clear();
		}

		/// <summary>
		/// Rebuilds the display lists of one group's subtree in tree mode, keeping detail and
		/// groups loaded, so nothing in it is unloaded.
		/// </summary>
		public void _resetAffichageGroupe_Arbre(MessageDADSU_Cahier message, bool erreursSeules, RubriqueGroupe groupe)
		{
			_initialiseEnfantsAffichage(groupe);
			_getEnfantsAffichage(message, groupe, erreursSeules, true, true, true);
		}

		/// <summary>
		/// Recurses into the child groups before clearing this group's own lists, because clearing
		/// first would lose the children still to visit. The recursion follows the previous display
		/// lists only.
		/// </summary>
		private void _initialiseEnfantsAffichage(RubriqueGroupe groupe)
		{
			foreach(RubriqueBase rubrique in groupe.EnfantsAffichage)
			{
				RubriqueGroupe groupeEnfant = rubrique as RubriqueGroupe;
				if(groupeEnfant != null)
					_initialiseEnfantsAffichage(groupeEnfant);
			}
			groupe.EnfantsAffichage.Clear();
			groupe.DonneesEnfantsAffichage.Clear();
			groupe.GroupesEnfantsAffichage.Clear();
		}

		private void _initialiseAffichage()
		{
			foreach(RubriqueBase rubrique in ListeRubriquesGenerees_Arbre)
			{
				RubriqueGroupe groupe = rubrique as RubriqueGroupe;
				if(groupe != null)
					_initialiseEnfantsAffichage(groupe);
			}
		}

		/// <summary>
		/// Fills the display lists of a group from its children for the message. Data is kept
		/// unless errors-only mode is on and it has no error. A child group is kept only if
		/// something under it is kept. In flat mode the list returned holds the kept data and each
		/// kept child group followed by everything kept under it; in tree mode it stays empty. The group
		/// is unloaded afterwards unless garderDetail asks to keep it.
		/// </summary>
		private ListeRubriquesBases _getEnfantsAffichage(MessageDADSU_Cahier message, RubriqueGroupe groupe, bool erreursSeules, bool garderDetail, bool garderGroupes, bool arbre)
		{
			ListeRubriquesBases listeRubriques = new ListeRubriquesBases();
			// Loaded before its children are enumerated, so that partially loaded content is
			// included.
			groupe.LoadChargementPartiel();
			foreach(RubriqueBase rubrique in groupe.GetEnfantsPourMessageEtAction(message, null, SxxBase.Action.AffichageOuLecture))
			{
				RubriqueDonnee donnee = rubrique as RubriqueDonnee;
				if(donnee != null)
				{
					if(!erreursSeules || (rubrique.NbErreurs > 0))
					{
						if(!arbre)
							listeRubriques.Add(rubrique);
						groupe.EnfantsAffichage.Add(rubrique);
						groupe.DonneesEnfantsAffichage.Add(donnee);
						rubrique.EstObligatoireAffichage = rubrique.RubriqueCahierTechnique.EstObligatoire(rubrique, message, null, SxxBase.Action.AffichageOuLecture);
					}
				}
				else
				{
					RubriqueGroupe groupeR = rubrique as RubriqueGroupe;
					if(groupeR != null)
					{
						ListeRubriquesBases enfants = _getEnfantsAffichage(message, groupeR, erreursSeules, garderDetail, garderGroupes, arbre);
						// A child group with no displayed content is hidden even when errors-only
						// mode is off.
						if(groupeR.EnfantsAffichage.Count > 0)
						{
							if (!arbre)
							{
								listeRubriques.Add(rubrique);
								listeRubriques.AddRange(enfants);
							}
							groupe.EnfantsAffichage.Add(rubrique);
							groupe.GroupesEnfantsAffichage.Add(rubrique);
						}
					}
				}
			}
			// The errors-only and keep-groups flags are passed on so that the unload can keep what
			// is still shown.
			if (!garderDetail)
				groupe.UnloadChargementPartiel(erreursSeules, garderGroupes);
			return listeRubriques;
		}

		/// <summary>
		/// Clears every display list, then processes each root. Whether the root itself is listed
		/// depends on the ErreursSeules property, last set by a GetListe... call, while the
		/// erreursSeules argument only drives the children. A root's children are processed even
		/// when the root itself is not listed.
		/// </summary>
		private ListeRubriquesBases _getAffichage(MessageDADSU_Cahier message, bool erreursSeules, bool garderDetail, bool garderGroupes, bool arbre)
		{
			_initialiseAffichage();
			ListeRubriquesBases listeRubriques = new ListeRubriquesBases();
			foreach(RubriqueBase rubrique in ListeRubriquesGenerees_Arbre)
			{
				if((ErreursSeules && rubrique.EstDansMessage(message, null, SxxBase.Action.Controle)) || rubrique.EstDansMessageEnCoursEvaluation())
					listeRubriques.Add(rubrique);
				RubriqueGroupe groupe = rubrique as RubriqueGroupe;
				if(groupe != null)
					listeRubriques.AddRange(_getEnfantsAffichage(message, groupe, erreursSeules, garderDetail, garderGroupes, arbre));
			}
			return listeRubriques;
		}

		public void ResetAffichage_Arbre(MessageDADSU_Cahier message, bool erreursSeules, RubriqueGroupe groupe)
		{
			BeginRecherche();
			try
			{
				_resetAffichageGroupe_Arbre(message, erreursSeules, groupe);
			}
			finally
			{
				EndRecherche();
			}
		}

		/// <summary>
		/// Tree mode: the returned list holds only the roots, because tree mode leaves the child
		/// lists empty; the children are read from each group's display lists.
		/// </summary>
		public ListeRubriquesBases Affichage_Arbre(MessageDADSU_Cahier message, bool erreursSeules)
		{
			BeginRecherche();
			try
			{
				return _getAffichage(message, erreursSeules, false, true, true);
			}
			finally
			{
				EndRecherche();
			}
		}

		/// <summary>
		/// Flat mode: each listed root is followed by all its displayed descendants. Groups are
		/// unloaded without being kept.
		/// </summary>
		public ListeRubriquesBases Affichage_APlat(MessageDADSU_Cahier message, bool erreursSeules)
		{
			BeginRecherche();
			try
			{
				return _getAffichage(message, erreursSeules, false, false, false);
			}
			finally
			{
				EndRecherche();
			}
		}

		/// <summary>
		/// Unfiltered copy of the root list; it opens no session and does not touch the display
		/// lists.
		/// </summary>
		public ListeRubriquesBases GetAffichage()
		{
			ListeRubriquesBases listeRubriques = new ListeRubriquesBases();
			foreach(RubriqueBase rubrique in ListeRubriquesGenerees_Arbre)
				listeRubriques.Add(rubrique);
			return listeRubriques;
		}

		internal bool ChargementPartielAutorise
		{
			get
			{
				// Computed once at first read and then cached: false when the initial message is
				// AttestationEmployeur or the instance is a DADSUTxt.
				if(_chargementPartielAutorise == null)
					_chargementPartielAutorise = MessageInitial != MessageDADSU_Cahier.AttestationEmployeur && !(this is AlteTra.CalculsDADSU.SourceTxt.DADSUTxt);
				return (bool)_chargementPartielAutorise;
			}
		}
		private bool? _chargementPartielAutorise;

		public virtual void NotifyChangedValue(RubriqueDonnee rubrique) { }

		/// <summary>
		/// A List with a lazy "sorted" flag: AddItem marks it unsorted, and GetAllItems sorts in
		/// place at most once per batch of additions and returns the list itself. List.Sort is not
		/// stable, so fiches with equal keys may change order. Adding through List.Add directly
		/// would leave the flag unchanged.
		/// </summary>
		private class _listeFiches<T> : List<T> where T : FAncetre
		{
			private bool _sorted;

			public void AddItem(T item)
			{
				Add(item);
				_sorted = false;
			}

			public _listeFiches<T> GetAllItems(Comparison<T> sortMethod)
			{
				if (!_sorted)
				{
					Sort(sortMethod);
					_sorted = true;
				}
				return this;
			}
		}

		/// <summary>
		/// Filter used by GetFluxEnvoi to choose which rubriques to detach before building the
		/// flux.
		/// </summary>
		public delegate bool FiltreRubrique(RubriqueBase rubrique);
	}
}
