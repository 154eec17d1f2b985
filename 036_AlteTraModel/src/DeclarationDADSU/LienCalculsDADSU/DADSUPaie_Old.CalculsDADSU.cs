/*
 * Builds, for a DADSU declaration computed from payroll, the lookup data the rest of the class
 * reads. InitEtablissements fills establishment caches keyed by InstanceId, and ChargeCalculsDADSU
 * loads the calculation catalogue keyed by code. CurrentObjetPaie maps a cahier source and an id
 * to the payroll object that values are read from, keeps the last result, and for employee-related
 * sources also switches the current employee through _setCurrentSalarieFromId.
 * _instancieRubriqueGroupePaie and _instancieRubriqueDonneePaie choose the concrete group and data
 * classes for each cahier node, and group creation may call CurrentObjetPaie to force identifying
 * values. The AGIRC/ARRCO helpers filter external funds against the current employee and a
 * category status.
 */
namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Valdera.Kernel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.DateTime;
    using AlteTra.Model.Main;

    using AlteTra.CalculsDADSU.Donnees;
    using AlteTra.CalculsDADSU.Cahier;
    using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
    using AlteTra.CalculsDADSU.Main;
    using AlteTra.Model.DeclarationDADSU;
    using AlteTra.Model.LienPaieExterne;
    using AlteTra.Model.Salaries;
    using AlteTra.Model.Dossier;
    using AlteTra.Model.Declarations;

    

    public partial class DADSUPaie_Old : AlteTra.CalculsDADSU.Main.DADSUBase
    {
        #region Etablissements
        
        /// <summary>
        /// Rebuilds every establishment cache. An existing dictionary is cleared and reused rather
        /// than replaced, so calling this twice leaves no stale entries. It must run again after
        /// LibereEtablissements before any code reads these dictionaries.
        /// </summary>
        protected void InitEtablissements()
        {
            if(_etablissements == null) _etablissements=new Dictionary<Guid, IEtablissement>();
            else _etablissements.Clear();
            
            if(_etablissementsDADSU == null) _etablissementsDADSU=new Dictionary<Guid, IEtablissementDADSU>();
            else _etablissementsDADSU.Clear();
            
            if(_etablissementsAdresse == null) _etablissementsAdresse=new Dictionary<Guid, IEtablissementAdresse>();
            else _etablissementsAdresse.Clear();
            
            if(_etablissementsValeursDADSU == null) _etablissementsValeursDADSU = new Dictionary<Guid, List<DADSUPaieHelper.ValeurDADSU>>();
            else _etablissementsValeursDADSU.Clear();
            
            if(_etablissementsContrats == null) _etablissementsContrats=new Dictionary<Guid, UbiList<IEtablissementContratExterne>>();
            else _etablissementsContrats.Clear();
            
            if(_etablissementsNICDansDeclaration == null) _etablissementsNICDansDeclaration=new Dictionary<Guid, string>();
            else _etablissementsNICDansDeclaration.Clear();

            // Totals are keyed by NIC, then by two further string keys, down to a decimal amount.
            // Only the outer NIC level is created here; the inner levels are filled elsewhere.
            if(_sommesEtablissements == null)
            {
                _sommesEtablissements = new Dictionary<string, Dictionary<string, Dictionary<string, decimal>>>();
            }
            else _sommesEtablissements.Clear();

            // NIC values already stored in the declaration's rubrics come first, keyed by the
            // establishment id in IdObjetPaie. Rows without an id are skipped. Two rows with the
            // same id would make Dictionary.Add throw ArgumentException.
            foreach(var r in AlteTra.Model.Main.PaieQueriesHelper.GetDADSURubriquesNicEtablissements(DADSUStockee, MainManager))
            {
                if (r.IdObjetPaie.HasValue)
                    _etablissementsNICDansDeclaration.Add(r.IdObjetPaie.Value, DADSURubriqueCached.RemoveChaineVide(r.Valeur));
            }
            
            // For each establishment, caches the entity, its DADSU record when one exists, its
            // address and its DADSU contracts, all keyed by the establishment's InstanceId.
            foreach(var e in AlteTra.Model.Main.PaieQueriesHelper.GetAllEtablissements(MainManager))
            {
                _etablissements.Add(e.InstanceId, e);

                // A null result means no DADSU record for this establishment. In that case it has
                // no entry in _etablissementsDADSU and no DADSU values.
                IEtablissementDADSU o = AlteTra.Model.Main.PaieQueriesHelper.GetEtablissementDADSU(e, MainManager);
                if(o != null)
                {
                    _etablissementsDADSU.Add(e.InstanceId, o);
                    // DADSU values are keyed by the DADSU record's own InstanceId, not by the
                    // establishment id used by the other caches.
                    _etablissementsValeursDADSU.Add(o.InstanceId, DADSUPaieHelper.InitValeursDADSUEtablissement(o,MainManager));
                }

                _etablissementsAdresse.Add(e.InstanceId, AlteTra.Model.Main.PaieQueriesHelper.GetEtablissementAdresse(e, MainManager));
                _etablissementsContrats.Add(e.InstanceId, AlteTra.Model.Main.PaieQueriesHelper.GetEtablissementContrats(e, TypeDeclarationEnum.DADSU, null, MainManager));
                // NIC resolution keeps the value from the declaration when it is non-null;
                // otherwise it falls back to e.Nic and writes that back. Every establishment
                // therefore ends with an entry. Example: A has a declaration row "00012", so
                // "00012" is kept; B has no row, so B's Nic is added.
                string c;
                if (_etablissementsNICDansDeclaration.TryGetValue(e.InstanceId, out c))
                {
                    if (c == null)
                    {
                        c = e.Nic;
                        _etablissementsNICDansDeclaration[e.InstanceId] = c;
                    }
                }
                else
                {
                    c = e.Nic;
                    _etablissementsNICDansDeclaration.Add(e.InstanceId, c);
                }

                // ici c n'a pas pu être changé. On ne passe pas dans les cas précédents càd quand la valeur provient de la table des valeurs DADSU en Contreparties
                if (c == null)
                {
                    // When both the declaration value and e.Nic are null, the empty string is used
                    // as the key, so the establishment still gets a totals bucket.
                    c = string.Empty;
                }

                // Establishments that resolve to the same NIC share a single totals bucket; the
                // ContainsKey test prevents a duplicate-key exception.
                if(! _sommesEtablissements.ContainsKey(c))
                {
                    _sommesEtablissements.Add(c, new Dictionary<string, Dictionary<string, decimal>>());
                }
            }
        }
        
        /// <summary>
        /// Drops the references so the data can be reclaimed. Until InitEtablissements runs again,
        /// any read of these fields meets null. InitEtablissements recreates the dictionaries
        /// because it tests each one for null.
        /// </summary>
        protected void LibereEtablissements()
        {
            _etablissements=null;
            _etablissementsDADSU=null;
            _etablissementsAdresse=null;
            _etablissementsValeursDADSU=null;
            _etablissementsContrats=null;
            _etablissementsNICDansDeclaration = null;
            _sommesEtablissements = null;
        }
        
        #endregion
        
        #region Calculs
        
        /// <summary>
        /// Both lists are null until ChargeCalculsDADSU runs. They then hold the calculations whose
        /// cahier element comes from an employee or from an establishment, respectively.
        /// </summary>
        public List<ICalculDADSU> CalculsSalarieDADSU { get; private set; }
        public List<ICalculDADSU> CalculsEtablissementDADSU { get; private set; }

        /// <summary>
        /// Récupère un calcul par la rubrique PAIE.
        /// </summary>
        public ICalculDADSU GetCalculDADSUByRubrique(RubriqueDonneePaie rubrique)
        {
            // rubrique is dereferenced, so it must not be null. The lookup then goes by its
            // CodeCalculDADSU.
            return GetCalculDADSUByCodeInvariable(rubrique.CodeCalculDADSU);
        }
        
        /// <summary>
        /// Récupère un calcul par le code invariable.
        /// </summary>
        public ICalculDADSU GetCalculDADSUByCodeInvariable(string code)
        {
            // A null or empty code returns null without touching the cache or the manager.
            if (string.IsNullOrEmpty(code))
            {
                return null;
            }
            
            // Once the cache has been loaded, a miss returns null rather than querying the
            // manager, so a code absent from GetAllCalculDADSUs is never found afterwards.
            if(_calculsDADSU != null)
            {
                ICalculDADSU calc;
                if (_calculsDADSU.TryGetValue(code, out calc))
                {
                    return calc;
                }

                return null;
            }
            
            // Requête à l'unité, si nous n'avons pas déclenché l'initialisation !
            return MainManager.DeclarationDADSUManager.GetCalculDADSUBySK(code);
        }

        /// <summary>
        /// Clears and refills the code dictionary and both source lists from the manager's full
        /// catalogue. A duplicate code would make Dictionary.Add throw.
        /// </summary>
        private void _initCalculsDADSU()
        {
            if(_calculsDADSU == null) _calculsDADSU = new Dictionary<string, ICalculDADSU>();
            else _calculsDADSU.Clear();
            
            if(CalculsSalarieDADSU == null) CalculsSalarieDADSU = new List<ICalculDADSU>();
            else CalculsSalarieDADSU.Clear();

            if(CalculsEtablissementDADSU == null) CalculsEtablissementDADSU = new List<ICalculDADSU>();
            else CalculsEtablissementDADSU.Clear();

            foreach (ICalculDADSU c in MainManager.DeclarationDADSUManager.GetAllCalculDADSUs())
            {
                _calculsDADSU.Add(c.Code, c);
                // A calculation whose code has no cahier element, or whose source is neither
                // Salarie nor Etablissement, is kept only in the dictionary and in neither list.
                SxxBase xBase = ListeRubriquesCahierTechnique.FindByNumero(c.Code);
                if(xBase != null)
                { 
                    if (xBase.Source == SourceDADSU_Cahier.Salarie)
                    { 
                        CalculsSalarieDADSU.Add(c);
                    }
                    if (xBase.Source == SourceDADSU_Cahier.Etablissement)
                    { 
                        CalculsEtablissementDADSU.Add(c);
                    }
                }
            }
        }

        /// <summary>
        /// Entry point that loads the calculation cache. After it runs,
        /// GetCalculDADSUByCodeInvariable answers only from the cache.
        /// </summary>
        protected void ChargeCalculsDADSU()
        {
            _initCalculsDADSU();
        }

        protected void InitCalculsDADSU()
        {
            
        }

        protected void LibereCalculsDADSU()
        {
            
        }
        
        #endregion

        #region ObjetPaie

        /// <summary>
        /// Méthode générique pour sélectionner l'objet de paie sélectionné, à appeler pour remplacer la méthode surchargée existante "GetOverridenRubriqueValue()"
        /// ou n'importe endroit où l'ont doit récupérer le salarié
        /// </summary>
        private void _setCurrentSalarieFromId(Guid idSalarie, UbiDate debut, UbiDate fin)
        {
            // The employee is reloaded and its state reinitialised only when the id differs from
            // the current one. Repeated calls for the same employee keep the earlier state,
            // including the dates from the first call.
            if(_currentSalarieObjetPaie == null  || _currentSalarieObjetPaie.InstanceId != idSalarie)
            {
                _currentSalarieObjetPaie = MainManager.SalariesManager.GetSalarieByPK(idSalarie);
                _initSalarieEnCours(_currentSalarieObjetPaie, _currentSalarieObjetPaie.SalariePoste, debut, fin, false);
            }
        }

        /// <summary>
        /// Follows the contract period to its activity period, then to the DADSU employee, to reach
        /// the payroll employee id.
        /// </summary>
        private void _setCurrentSalarieFromContratPeriode(IDADSUSalarieContratOrganismePeriode contratPeriode, UbiDate debut, UbiDate fin)
        {
            _setCurrentSalarieFromId(contratPeriode.DADSUSalariePeriodeActivite.DADSUSalarie.SalarieDADSU.IdSalarie, debut, fin);
        }

        private void _setCurrentSalarieFromPeriodeActivite(IDADSUSalariePeriodeActivite periodeActivite, UbiDate debut, UbiDate fin)
        {
            _setCurrentSalarieFromId(periodeActivite.DADSUSalarie.SalarieDADSU.IdSalarie, debut, fin);
        }

        private void _setCurrentSalarieFromPeriodeInactivite(IDADSUSalariePeriodeInactivite periodeInactivite, UbiDate debut, UbiDate fin)
        {
            _setCurrentSalarieFromId(periodeInactivite.DADSUSalarie.SalarieDADSU.IdSalarie ,debut, fin);
        }

        private void _setCurrentSalarieFromContratExterne(ISalarieContratExterne contratExterne, UbiDate debut, UbiDate fin)
        {
            // A null contract leaves the current employee unchanged.
            if (contratExterne != null)
            {
                _setCurrentSalarieFromId(contratExterne.IdSalarie, debut, fin);
            }
        }

        internal virtual IPaieTransactable CurrentObjetPaie(SourceDADSU_Cahier source, Guid? idObjetPaie = null, UbiDate debut = null, UbiDate fin = null)
        {
            // Without an id nothing is resolved and the cached object is left untouched.
            if (idObjetPaie == null)
                return null;

            // The cache compares only InstanceId, not source. A second call with the same id but a
            // different source returns the object found first, and the dates are ignored.
            if(_currentObjetPaie == null || _currentObjetPaie.InstanceId != idObjetPaie.Value)
            {
                switch (source)
                {
                    // Sources that are not employees release the current employee first, so
                    // employee state is not carried over to objects that do not belong to one.
                    case SourceDADSU_Cahier.Deposant:
                        _libereSalarieEnCours();
                        _currentObjetPaie = MainManager.DeclarationDADSUManager.GetDeposantDeclaration();
                        break;
                    case SourceDADSU_Cahier.Emetteur:
                    // Emitter and XML file both resolve to the single emitter. The id serves only
                    // as the cache key.
                    case SourceDADSU_Cahier.FichierXML:
                        _libereSalarieEnCours();
                        _currentObjetPaie = MainManager.DeclarationDADSUManager.GetEmetteur();
                        break;
                    case SourceDADSU_Cahier.Etablissement:
                        _libereSalarieEnCours();
                        _currentObjetPaie = GetEtablissement(idObjetPaie.Value);
                        break;
                    case SourceDADSU_Cahier.Honoraire:
                        _libereSalarieEnCours();
                        _currentObjetPaie = MainManager.DeclarationDADSUManager.GetDADSUHonoraireByPk(idObjetPaie.Value);
                        break;
                    case SourceDADSU_Cahier.HonoraireBeneficiaire:
                        _libereSalarieEnCours();
                        _currentObjetPaie = MainManager.DeclarationDADSUManager.GetDADSUEtablissementByPK(idObjetPaie.Value);
                        break;
                    case SourceDADSU_Cahier.Salarie:
                        // The employee itself becomes the current object, after it has been set up
                        // as the current employee.
                        _setCurrentSalarieFromId(idObjetPaie.Value, debut, fin);
                        _currentObjetPaie = _currentSalarieObjetPaie;
                        break;
                    case SourceDADSU_Cahier.SalarieContratOrganismePeriode:
                        // The id may name either a contract-organism period or an activity period,
                        // so the first kind is tried and then the second. Whichever is found also
                        // sets the current employee.
                        _currentObjetPaie = MainManager.DeclarationDADSUManager.GetDADSUSalarieContratOrganismePeriodeByPK(idObjetPaie.Value);
                        if (_currentObjetPaie != null)
                        {
                            _setCurrentSalarieFromContratPeriode(_currentObjetPaie as IDADSUSalarieContratOrganismePeriode, debut, fin);
                        }
                        else
                        {
                            _currentObjetPaie = MainManager.DeclarationDADSUManager.GetDADSUSalariePeriodeActiviteByPK(idObjetPaie.Value);
                            if(_currentObjetPaie != null) 
                            {
                                _setCurrentSalarieFromPeriodeActivite(_currentObjetPaie as IDADSUSalariePeriodeActivite, debut, fin);
                            }
                        }
                        break;
                    case SourceDADSU_Cahier.SalarieContratOrganismeEvenement:
                        // For events, the id is tried first as an external contract event and then
                        // as a contract-organism period.
                        _currentObjetPaie = MainManager.LienPaieExterneManager.GetContratExterneEvenementByPK(idObjetPaie.Value);
                        if (_currentObjetPaie != null)
                        {
                            _setCurrentSalarieFromContratExterne(_currentObjetPaie as ISalarieContratExterne, debut, fin);
                        }
                        else
                        {
                            _currentObjetPaie = MainManager.DeclarationDADSUManager.GetDADSUSalarieContratOrganismePeriodeByPK(idObjetPaie.Value);
                            if(_currentObjetPaie != null) 
                            {
                                _setCurrentSalarieFromContratPeriode(_currentObjetPaie as IDADSUSalarieContratOrganismePeriode, debut, fin);
                            }
                        }
                        break;
                    case SourceDADSU_Cahier.SalarieContratOrganismePeriodeCotisation:
                        // Same fallback as the contract-organism period source: contract period
                        // first, then activity period.
                        _currentObjetPaie = MainManager.DeclarationDADSUManager.GetDADSUSalarieContratOrganismePeriodeByPK(idObjetPaie.Value);
                        if (_currentObjetPaie != null)
                        {
                            _setCurrentSalarieFromContratPeriode(_currentObjetPaie as IDADSUSalarieContratOrganismePeriode, debut, fin);
                        }
                        else
                        {
                            _currentObjetPaie = MainManager.DeclarationDADSUManager.GetDADSUSalariePeriodeActiviteByPK(idObjetPaie.Value);
                            if(_currentObjetPaie != null) 
                            {
                                _setCurrentSalarieFromPeriodeActivite(_currentObjetPaie as IDADSUSalariePeriodeActivite, debut, fin);
                            }
                        }
                        break;
                    case SourceDADSU_Cahier.SalariePeriodeActivite:
                        // Three-step fallback for the id: activity period, then external contract,
                        // then the employee itself. The first non-null match wins and sets the
                        // current employee.
                        _currentObjetPaie = MainManager.DeclarationDADSUManager.GetDADSUSalariePeriodeActiviteByPK(idObjetPaie.Value);
                        if (_currentObjetPaie != null)
                        {
                            _setCurrentSalarieFromPeriodeActivite(_currentObjetPaie as IDADSUSalariePeriodeActivite, debut, fin);
                        }
                        else
                        {
                            _currentObjetPaie = MainManager.LienPaieExterneManager.GetContratExterneByPK(idObjetPaie.Value);
                            if (_currentObjetPaie != null)
                            {
                                _setCurrentSalarieFromContratExterne(_currentObjetPaie as ISalarieContratExterne, debut, fin);
                            }
                            else
                            {
                                _currentObjetPaie = MainManager.SalariesManager.GetSalarieByPK(idObjetPaie.Value);
                                if(_currentObjetPaie != null) 
                                { 
                                    _setCurrentSalarieFromId(_currentObjetPaie.InstanceId, debut, fin);
                                }
                            }
                        }
                        break;
                    case SourceDADSU_Cahier.SalariePeriodeInactivite:
                        // Only the inactivity period is fetched; the current employee is not
                        // changed here.
                        _currentObjetPaie = MainManager.DeclarationDADSUManager.GetDADSUSalariePeriodeInactiviteByPK(idObjetPaie.Value);
                        break;
                }
            }
            // When every lookup fails, null is returned and stored. Because a null cache forces a
            // new lookup, the next call with the same id searches again.
            return _currentObjetPaie;
        }
        #endregion

        /// <summary>
        /// Déclenche ce code a la fin des autres requêtes.
        /// Il est a usage spécifique, sur les DADSU et les DSN, car les 2 ont besoin de calculer un Montant depuis un autre (Exonérations et cotisations).
        /// </summary>
        protected override void SpecifiqueEndRecherche()
        {
        }

        /// <summary>
        /// Permet de trouver l'espace de nom de Sxx surchargé de manière spécifique, en fonction du type de paie calculer.
        /// Pour les DADSU c'est très simple, on s'appuie sur le nom du Sxx puis sur l'interface attendue.
        /// </summary>
        protected override Type GetOverridenSxx(string nomSxx, TypeProfilRubrique profilRubrique)
        {
            // Finds the override by naming convention in the executing assembly. Example: nomSxx
            // "X" looks up the type AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier.X_Paie.
            // GetType returns null when no such type exists.
            return System.Reflection.Assembly.GetExecutingAssembly().GetType("AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier." + nomSxx + "_Paie");
        }

        private RubriqueDonneePaie _instancieRubriqueDonneePaie(SxxBase element, RubriqueGroupePaie rubriqueGroupe, DADSURubriqueCached rubriqueCached, string cle, ref int nbLignes)
        {
            // The counter is incremented once per created data item, whichever class is chosen.
            ++nbLignes;

            // The correspondence tables are checked in a fixed order, and the first table
            // containing the element's numero decides the class, so changing the order changes
            // which class wins when a numero appears in several tables.
            if (CorrespondancesEmetteurDADSUPaie.ContainsKey(element.Numero))
                return new RubriqueDonneeEmetteur(rubriqueGroupe, element, rubriqueCached);

            if (CorrespondancesEntrepriseDADSUPaie.ContainsKey(element.Numero))
                return new RubriqueDonneeEntreprise(rubriqueGroupe, element, rubriqueCached);

            if (CorrespondancesDeclarationDADSUPaie.ContainsKey(element.Numero))
                return new RubriqueDonneeDeclaration(rubriqueGroupe, element, rubriqueCached);

            if (CorrespondancesSalarieDADSUPaie.ContainsKey(element.Numero))
                return new RubriqueDonneeSalarie(rubriqueGroupe, element, rubriqueCached);

            if (CorrespondancesPeriodeActiviteDADSUPaie.ContainsKey(element.Numero))
                return new RubriqueDonneePeriodeActivite(rubriqueGroupe, element, rubriqueCached);

            if (CorrespondancesPeriodeInactiviteDADSUPaie.ContainsKey(element.Numero))
                return new RubriqueDonneePeriodeInactivite(rubriqueGroupe, element, rubriqueCached);

            if (CorrespondancesEtablissementDADSUPaie.ContainsKey(element.Numero))
                return new RubriqueDonneeEtablissement(rubriqueGroupe, element, rubriqueCached);
            
            if (CorrespondancesHonoraireDADSUPaie.ContainsKey(element.Numero))
                return new RubriqueDonneeHonoraire(rubriqueGroupe, element, rubriqueCached);
            
            if (CorrespondancesHonoraireBeneficiaireDADSUPaie.ContainsKey(element.Numero))
                return new RubriqueDonneeHonoraireBeneficiaire(rubriqueGroupe, element, rubriqueCached);
            
            if (CorrespondancesSalarieContratOrganismePeriodeDADSUPaie.ContainsKey(element.Numero))
                return new RubriqueDonneeSalarieContratOrganismePeriode(rubriqueGroupe, element, rubriqueCached);
            
            if (CorrespondancesSalarieContratOrganismeEvenementDADSUPaie.ContainsKey(element.Numero))
                return new RubriqueDonneeSalarieContratOrganismeEvenement(rubriqueGroupe, element, rubriqueCached);
            
            if (CorrespondancesSalarieContratOrganismePeriodeCotisationDADSUPaie.ContainsKey(element.Numero))
                return new RubriqueDonneeSalarieContratOrganismePeriodeCotisation(rubriqueGroupe, element, rubriqueCached);


            // Address data is matched generically: each suffix in the numero is replaced by "SXX"
            // and the result is looked up. The generic numero is passed to RubriqueDonneeAdresse.
            // Replace changes every occurrence of the suffix, not only the first.
            foreach (string suffixeGroupesAdresse in SuffixeGroupesAdresse)
            {
                string numeroTest = element.Numero.Replace(suffixeGroupesAdresse, "SXX");

                if (CorrespondancesAdresseDADSUPaie.ContainsKey(numeroTest))
                    return new RubriqueDonneeAdresse(numeroTest, rubriqueGroupe, element, rubriqueCached);
            }

            // A nature-keyed data item is created only when a key is present. For a nature group
            // the nature comes from ListesRubriquesNature; otherwise it comes from the cahier
            // group's RubriqueNature. In both cases the element must be that nature data item
            // itself.
            if (!string.IsNullOrEmpty(cle))
            {
                if (rubriqueGroupe is RubriqueGroupeNaturePaie)
                {
                    SxxRubriqueNature rubriqueNature = ListesRubriquesNature.FindRubriqueNatureByNumeroGroupe(rubriqueGroupe.Numero);
                    if (rubriqueNature != null && element.Numero == rubriqueNature.NumeroRubriqueNature)
                    {
                        return new RubriqueDonneeRubriqueNature(rubriqueGroupe, element, rubriqueCached, cle);
                    }
                }
                else
                {
                    // The cast assumes the cahier lookup returns an SxxGroupe for this numero.
                    SxxGroupe group = (SxxGroupe)ListeRubriquesCahierTechnique.FindGroupeByNumero(rubriqueGroupe.Numero);
                    if(group.RubriqueNature == element.Numero)
                    {
                        return new RubriqueDonneeRubriqueNature(rubriqueGroupe, element, rubriqueCached, cle);
                    }
                }
            }

            // Default when no table, address or nature case applies.
            return new RubriqueDonneePaie(rubriqueGroupe, element, rubriqueCached);
        }

        private RubriqueGroupePaie _instancieRubriqueGroupePaie(SxxGroupe noeud,
                                                                RubriqueGroupePaie parent,
                                                                Guid? idObjetPaie,
                                                                DateTime? debutPeriode,
                                                                DateTime? finPeriode,
                                                                string cle)
        {
            // A group gets the nature-specific class only when ListesRubriquesNature has a nature
            // rubric for its numero.
            RubriqueGroupePaie rubriqueGroupeEnCours = null;

            SxxRubriqueNature rubriqueNature = ListesRubriquesNature.FindRubriqueNatureByNumeroGroupe(noeud.Numero);
            
            if (rubriqueNature == null)
            {
                rubriqueGroupeEnCours = new RubriqueGroupePaie(this, _dadsuStockee, idObjetPaie, parent, noeud, debutPeriode, finPeriode, cle);
            }
            else
            {
                rubriqueGroupeEnCours = new RubriqueGroupeNaturePaie(this, _dadsuStockee, idObjetPaie, parent, noeud, debutPeriode, finPeriode, cle);
            }

            // Groups that identify a person or a period get values forced in. Resolving them calls
            // CurrentObjetPaie, which also switches the current employee as a side effect.
            if (noeud.Numero == "S30.G01.00")
            {
                ISalarie salarie = (ISalarie)CurrentObjetPaie(SourceDADSU_Cahier.Salarie, idObjetPaie, UbiDate.FromNullableDateTime(debutPeriode), UbiDate.FromNullableDateTime(finPeriode));
                if (salarie != null)
                {
                    // The employee group receives the employee code in element .019 when the id
                    // resolves to an employee.
                    rubriqueGroupeEnCours.ForceValeur("S30.G01.00.019", salarie.Code);
                }
            }
            else if (noeud.Numero == "S40.G01.00")
            {
                // The activity period group always receives its start and end dates from the
                // requested period. Start and end reasons are added only when the id resolves to
                // an activity period.
                rubriqueGroupeEnCours.ForceValeur("S40.G01.00.001", DADSUDateHelper.NullableDateTimeToString(debutPeriode));
                rubriqueGroupeEnCours.ForceValeur("S40.G01.00.003", DADSUDateHelper.NullableDateTimeToString(finPeriode));
                
                IDADSUSalariePeriodeActivite periodeActivite = CurrentObjetPaie(SourceDADSU_Cahier.SalariePeriodeActivite, idObjetPaie, UbiDate.FromNullableDateTime(debutPeriode), UbiDate.FromNullableDateTime(finPeriode)) as IDADSUSalariePeriodeActivite;
                if (periodeActivite != null)
                {
                    rubriqueGroupeEnCours.ForceValeur("S40.G01.00.002.001", periodeActivite.MotifDebut);
                    rubriqueGroupeEnCours.ForceValeur("S40.G01.00.004.001", periodeActivite.MotifFin);
                }
            }

            return rubriqueGroupeEnCours;
        }

        /// <summary>
        /// Returns the codes of the table linked to the nature data item, in table order. When the
        /// parent group is not multiple, the loop stops after the first code. Example: codes A, B,
        /// C with a non-multiple parent give [A]. A missing data item or table gives an empty list.
        /// </summary>
        protected List<string> RemplitElementsGroupesNature(SxxRubriqueNature rubriqueNature)
        {
            List<string> cles = new List<string>();

            SxxDonnee donnee = (SxxDonnee)ListeRubriquesCahierTechnique.FindDonneeByNumero(rubriqueNature.NumeroRubriqueNature);
            if (donnee != null && donnee.TableAssociee != null)
            {
                foreach (SxxLigneTable ligneTable in donnee.TableAssociee.Valeurs)
                {
                    cles.Add(ligneTable.Code);

                    // on force l'occurrence pour tout ce qui n'est pas multiple 
                    if(donnee.Parent.EstMultiple(this) == false)
                        break;
                }
            }
            return cles;
        }

        private List<string> _remplitListeAjouterSupprimer_Old(SxxGroupe noeud, RubriqueGroupePaie parent, IPaieTransactable objetPaieEnCours)
        {
            List<string> cles = new List<string>();

            if (noeud.RubriqueNature == null)
                return cles;

            SxxDonnee donnee = (SxxDonnee)ListeRubriquesCahierTechnique.FindDonneeByNumero(noeud.RubriqueNature);
            if (donnee != null && donnee.TableAssociee != null)
            {
                // S30

                foreach (SxxLigneTable ligneTable in donnee.TableAssociee.Valeurs)
                {
                    decimal? valeur = null;

                    foreach (SxxDonnee donneeEnfant in noeud.DonneesEnfants)
                    {
                        if (donneeEnfant.Numero != noeud.RubriqueNature && valeur != null && valeur != 0)
                        {
                            break;
                        }
                    }

                    if (valeur != null && valeur != 0)
                    {
                        cles.Add(ligneTable.Code);
                    }

                }
            }

            return cles;
        }

        /// <summary>
        /// Decides whether an external fund applies to the current employee for the period. A fund
        /// outside the employee's funds for the dates is rejected, except when the fund list or the
        /// brand is null, or the brand is "CIEL" in any case. Funds that are neither AGIRC nor
        /// ARRCO are rejected.
        /// </summary>
        private bool _testeCaisseAGIRCARRCO(IContratExterne contrat, ICaisseExterne caisse, string statutCadegorielAgircArrco, UbiDate dateDebut, UbiDate dateFin)
        {
            // dans le cas ou il s'agit d'une caisse non concerné par cet elt
            if (_caissesSalarieEnCours != null && MarqueLogicielPaie != null && MarqueLogicielPaie.ToUpperInvariant() != "CIEL" && !_caissesSalarieEnCours.Contains(caisse.InstanceId, dateDebut, dateFin))
            {
                return false;
            }

            if (caisse.TypeOrganisme != TypeOrganismeEnum.Agirc && caisse.TypeOrganisme != TypeOrganismeEnum.Arrco)
            {
                return false;
            }

            // An empty status accepts any AGIRC/ARRCO fund that passed the checks above.
            if (String.IsNullOrEmpty(statutCadegorielAgircArrco))
            {
                return true;
            }

            // The destination code is read from the contract as of the end date, using the current
            // employee's post history.
            string codeDestinataire = (string)contrat.GetInfoContrat(CstContratExterne.CodeDestinataire, dateFin, HistoriquesSalariePosteEnCours, false);

            if (String.IsNullOrEmpty(codeDestinataire))
            {
                return true;
            }

            // Example: status "04" with destination "C123" is rejected, while "04" with "A1", or
            // "01" with "C123", is accepted.
            if (statutCadegorielAgircArrco == "04" && codeDestinataire.StartsWith("C"))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Overload for an activity period. objetPaieEnCours must be an
        /// IDADSUSalariePeriodeActivite, because its DADSU employee is read without a null check
        /// before delegating to the employee overload.
        /// </summary>
        private List<IContratExterne> _remplitListeAGIRCARRCO(IPaieTransactable objetPaieEnCours, UbiDate dateDebut, UbiDate dateFin)
        {
            IDADSUSalariePeriodeActivite periodeActive = objetPaieEnCours as IDADSUSalariePeriodeActivite;
            IDADSUSalarie salarie = periodeActive.DADSUSalarie;
            return _remplitListeAGIRCARRCO(salarie, dateDebut, dateFin);
        }

    }
}
