/*
 * Resolves a payroll variable's effective ("real") value and display flags for a profile, and
 * manages its values across plan-of-pay versions. GetVariableReelle creates a DTO through
 * CreeVariableReelle, then _getVariableReelle fills it from the requesting profile and then from
 * its linked profiles through RemplitVariableReelleAvecElement. The ElementsTrouves bit flags on
 * the DTO are the shared state: each part is kept from the first profile that supplies it, and the
 * search stops once all parts are found. GetValeurReelle evaluates the resolved value as a script,
 * and ChercheVariablesReellesLiees builds one resolved DTO per matching profile. GetValeur and
 * SetValeur send reads and writes either to the entity or to its current version, and the Get*
 * methods taking FiltreVersion keep only items that have a current version.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.Main;
using AlteTra.Model.Script;
using AlteTra.Model.PlanPaie.Editions;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Script;


namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Helper object de la variable
    /// </summary>
    public sealed class VariableHelperObject : CalculHelperObject
    {


        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="variable"></param>
        public VariableHelperObject(IVariable variable) : base(variable) { }

        /// <summary>
        /// le contexte de la variable est complet
        /// </summary>
        /// <param name="elementsTrouves"></param>
        /// <returns></returns>
        private static bool _contexteTrouve(VariableReelleDtoElementEnum elementsTrouves)
        {
            // True only when every bit of Tout is present in elementsTrouves; bits outside Tout
            // have no effect on the result.
            return (elementsTrouves & VariableReelleDtoElementEnum.Tout) == VariableReelleDtoElementEnum.Tout;
        }

        /// <summary>
        /// reste des info à setter
        /// </summary>
        /// <param name="elementsTrouves"></param>
        /// <returns></returns>
        private static bool _needParametrage(VariableReelleDtoElementEnum elementsTrouves)
        {
            // True while FrontActivee or FrontFavori is still missing. For example, with only
            // Valeur and FrontActivee set it returns true. When CreeVariableReelle has preset both
            // front bits (avecParametrage false), it returns false and no parametrage is read.
            return (elementsTrouves & VariableReelleDtoElementEnum.FrontActivee) == 0
                || (elementsTrouves & VariableReelleDtoElementEnum.FrontFavori) == 0;
        }

        /// <summary>
        /// Calcule la valeur RΞelle d'une variable ΞΞ
        /// </summary>
        /// <param name="profil"> profil demandeur utilisΞΞ comme contexte</param>
        /// <param name="profilsAIgnorer">Liste d'ignore des profils ΞΞ utiliser ou pas comme origine de la variable rΞΞlle </param>
        /// <param name="avecParametrage">Utiliser des paramΞtres se trouvant dans la liste associΞe aux profils pour calculer la valeur rΞΞlle de la variable ΞΞ </param>
        /// <returns>Valeur Rΰlle de la Variable</returns>
        internal UbiVariant GetValeurReelle(IProfil profil, UbiHashtable profilsAIgnorer, bool avecParametrage)
        {
            // The linked profiles, minus those in profilsAIgnorer, are computed here and passed by
            // ref. GetVariableReelle only recomputes the list when it receives null, so this
            // filtered list is the one that gets walked.
            UbiList<IProfil> pl = profil.Helper.ChercheProfilsLies(profilsAIgnorer, null);
            // Theme and group associations are null, so the DTO carries no theme, group or order
            // origin.
            IVariableReelleDto varDto = this.GetVariableReelle(profil, ref pl/*profilsParcourus*/, null, null, avecParametrage);
            IPaieTransactable paieTransactable = ScriptEngineHelper.GetContexteFromProfil(profil);
            // The script context comes from the profile. When it is null, the resolved DTO is
            // discarded and null is returned instead of a value.
            if (paieTransactable != null)
            {
                // The resolved text is evaluated as a Bulletin script in the profile's context,
                // with the variable code passed along with it.
                return ScriptEngineHelper.EvalueScriptAsVariant(varDto.Valeur, ScriptEngineHelper.TypeScriptEnum.Bulletin, varDto.Code, paieTransactable);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Fills only the parts that are still missing, so the first profile to supply a part wins.
        /// Callers pass either an element or a parametrage, with the other one null. Each filled
        /// part records profil as its origin and sets its flag bit, and nothing changes once the
        /// context is complete. A value is only taken while the Valeur bit is absent.
        /// </summary>
        internal static void RemplitVariableReelleAvecElement(IVariableReelleDto variableReelle, IProfil profil, IElementProfilVariable element, IParametrageProfilVariable parametrage)
        {
            if (element != null && !_contexteTrouve(variableReelle.ElementsTrouves) && (variableReelle.ElementsTrouves & VariableReelleDtoElementEnum.Valeur) == 0)
            {
                variableReelle.Valeur = element.Valeur;
                variableReelle.ValeurOrigine = profil;
                variableReelle.ElementsTrouves |= VariableReelleDtoElementEnum.Valeur;
            }
            if (parametrage != null && !_contexteTrouve(variableReelle.ElementsTrouves))
            {
                if ((variableReelle.ElementsTrouves & VariableReelleDtoElementEnum.FrontActivee) == 0)
                {
                    // FrontActivee is a nullable bool. Null means this profile gives no setting,
                    // so the bit stays clear and later profiles are still asked. Comparing with
                    // true turns the nullable value into a plain bool.
                    if (parametrage.FrontActivee != null)
                    {
                        variableReelle.FrontActivee = (parametrage.FrontActivee == true);
                        variableReelle.FrontActiveeOrigine = profil;
                        variableReelle.ElementsTrouves |= VariableReelleDtoElementEnum.FrontActivee;
                    }
                }
                if ((variableReelle.ElementsTrouves & VariableReelleDtoElementEnum.FrontFavori) == 0)
                {
                    // Same rule as FrontActivee: only a non-null FrontFavori counts as found.
                    if (parametrage.FrontFavori != null)
                    {
                        variableReelle.FrontFavori = (parametrage.FrontFavori == true);
                        variableReelle.FrontFavoriOrigine = profil;
                        variableReelle.ElementsTrouves |= VariableReelleDtoElementEnum.FrontFavori;
                    }
                }
            }
        }

        internal IVariableReelleDto CreeVariableReelle(IProfil profil, IAssociationThemeGroupe associationThemeGroupe, IAssociationGroupeVariable associationGroupeVariable, bool avecParametrage)
        {
            // A new DTO is created by the model for this variable, so each call starts with its
            // own ElementsTrouves state.
            IVariableReelleDto variableReelle = (IVariableReelleDto)PaieModel.Instance.PlanPaieModel.VariableReelleDtoModel.CreateObject(this.Variable, Variable.MainManager);
            variableReelle.ProfilDemandeur = profil;
            // Presetting both front bits marks them as already found. They are then never read
            // from parametrages and keep the DTO's default values.
            if (avecParametrage == false)
            {
                // ne pas chercher les paramΞΞmetrages
                variableReelle.ElementsTrouves = VariableReelleDtoElementEnum.FrontActivee | VariableReelleDtoElementEnum.FrontFavori;
            }
            if (associationThemeGroupe != null)
            {
                variableReelle.ThemeOrigine = associationThemeGroupe.Theme;
                variableReelle.GroupeOrigine = associationThemeGroupe.Groupe;
                variableReelle.PrioriteGroupeOrigine = associationThemeGroupe.Priorite;
            }
            // Applied after the theme association, so its Groupe replaces the one set from
            // associationThemeGroupe. PrioriteGroupeOrigine still comes from the theme
            // association.
            if (associationGroupeVariable != null)
            {
                variableReelle.GroupeOrigine = associationGroupeVariable.Groupe;
                variableReelle.OrdreVariable = associationGroupeVariable.Ordre;
            }

            return variableReelle;
        }

        internal IVariableReelleDto GetVariableReelle(IProfil profil, ref UbiList<IProfil> listeProfilsLies, IAssociationThemeGroupe associationThemeGroupe, IAssociationGroupeVariable associationGroupeVariable, bool avecParametrage)
        {
            IVariableReelleDto variableReelle = CreeVariableReelle(profil, associationThemeGroupe, associationGroupeVariable, avecParametrage);
            // The default linked-profile list is computed only when the caller passes null. It is
            // written back through ref so the caller can reuse it.
            if (listeProfilsLies == null)
            {
                listeProfilsLies = profil.Helper.ChercheProfilsLies();
            }
            // premierAppel is true, so linked profiles are walked only from this top-level call.
            return _getVariableReelle(profil, ref listeProfilsLies, variableReelle, true);
        }

        private IVariableReelleDto _getVariableReelle(IProfil profil, ref UbiList<IProfil> listeProfilsLies, IVariableReelleDto variableReelle, bool premierAppel)
        {
            // The requesting profile's own element is applied first. Its parametrage is read
            // afterwards, and only if a front flag is still missing.
            IElementProfilVariable element = profil.GetElementProfilVariableByVariable(this.Variable.InstanceId);
            RemplitVariableReelleAvecElement(variableReelle, profil, element, null);

            if (_needParametrage(variableReelle.ElementsTrouves))
            {
                IParametrageProfilVariable parametrage = profil.GetFromParametragesProfilVariable(this.Variable.InstanceId);
                RemplitVariableReelleAvecElement(variableReelle, profil, null, parametrage);
            }
            if (!_contexteTrouve(variableReelle.ElementsTrouves))
            {
                // Recursive calls pass false, so only the requesting profile's list is walked, one
                // level deep: the linked profiles' own links are not followed. The order of
                // listeProfilsLies sets priority for each part. Example: the requester has no
                // element but FrontActivee = true, and the first linked profile has a value. Then
                // Valeur comes from that linked profile and FrontActivee from the requester.
                if (premierAppel) // si l'appel provient d'un lien, on ne rappelle pas les liens pour ne pas parcourir le graphe plusieurs fois.
                {
                    foreach (IProfil p in listeProfilsLies)
                    {
                        // Stops the walk as soon as every part has been found, so later profiles
                        // are not read.
                        if (_contexteTrouve(variableReelle.ElementsTrouves))
                        {
                            break;
                        }
                        _getVariableReelle(p, ref listeProfilsLies, variableReelle, false);
                    }
                }
            }
            return variableReelle;
        }

        #region Public members

        public UbiList<IVariableReelleDto> ChercheVariablesReellesLiees(TypeProfilEnum typeProfil, ProfilHelperObject.TousProfilsEnum typeListe)
        {
            IListeVariablesReellesDto listeVariablesReelles = (IListeVariablesReellesDto)PaieModel.Instance.PlanPaieModel.ListeVariablesReellesDtoModel.CreateObject(null, Variable.MainManager);
            // Results are sorted by the requesting profile's code.
            listeVariablesReelles.Liste.SetSortCriteria(CstVariableReelleDto.CodeProfilDemandeur);
            foreach (IProfil p in Variable.MainManager.PlanPaieManager.GetAllProfils().SuchThat(CstProfil.ScriptEgalTypeProfil(typeProfil)))
            {
                // The thread's active plan update is saved before any repositioning. For profiles
                // outside the plan, it is restored at the end of the iteration, so positioning for
                // one profile does not carry over to the next.
                IMiseAJourPlanPaie miseAJourSauvegardee = PaieVariablesThread.GetMiseAJourPlanPaieEnCours(this.MainManager);
                if (!p.Helper.EstProfilPlanPaie())
                {
                    // A profile outside the plan is positioned on the plan for its effective date
                    // before any of its data is read.
                    UbiDate date = p.Helper.RecupereDateEffet(false);
                    p.Helper.PositionnePlanPaiePourPeriode(date);
                }

                // ProfilsAffectes keeps profiles where the variable is assigned. EnValeur keeps
                // profiles that have an element with a current version. Tous keeps every profile
                // of the type. Any other enum value adds nothing.
                if (((typeListe == ProfilHelperObject.TousProfilsEnum.ProfilsAffectes) && (p.Helper.IsVariableAffectee(this.Variable)))
                    || ((typeListe == ProfilHelperObject.TousProfilsEnum.EnValeur) && (this.GetElementProfilVariable(p, true) != null))
                    || (typeListe == ProfilHelperObject.TousProfilsEnum.Tous))
                {
                    UbiList<IProfil> pl = p.Helper.ChercheProfilsLies();
                    // Resolution runs without parametrage, so the front flags of these DTOs are
                    // never looked up.
                    IVariableReelleDto variableReelle = this.Variable.Helper.GetVariableReelle(p, ref pl, null, null, false);
                    listeVariablesReelles.Liste.Add(variableReelle);
                }

                if (p.Helper.EstProfilPlanPaie() == false)
                {
                    PaieVariablesThread.SetMiseAJourPlanPaieEnCours(miseAJourSauvegardee);
                }
            }
            // The list is frozen before it is returned.
            return listeVariablesReelles.Liste.Freeze();
        }

        /// <summary>
        /// Permet de récupérer une association GroupeVariable via son groupe
        /// </summary>
        /// <param name="idGroupe"></param>
        /// <returns></returns>
        public IAssociationGroupeVariable GetAssociationGroupeVariableByGroupe(Guid idGroupe)
        {
            return this.Variable.GetFromAssociationsGroupeVariable(idGroupe);
        }

        /// <summary>
        /// Recopie la valeur dans la variable en cours a partir de la variable fournie en parametre
        /// </summary>
        /// <param name="idVariable">id de la variable a recopier</param>
        public void Recopie(Guid idVariable)
        {
            // Nothing is copied when no variable has this id.
            IVariable variableSource = Variable.MainManager.PlanPaieManager.GetVariableByPK(idVariable);
            if (variableSource != null)
            {
                List<string> listeAttributs = new List<string>();
                listeAttributs.Add("Code");
                listeAttributs.Add("Alias");
                listeAttributs.Add("AliasUnique");
                listeAttributs.Add("FlagSage");  // le flag Sage du calcul a recopier doit etre egal a celui du calcul source pour que celui-ci puisse être modifié.
                // Copies from variableSource into this.Variable with link copying enabled. The
                // listed attribute names are given to Duplique along with it.
                PaieHelperObject.Duplique(variableSource, this.Variable, listeAttributs, /* recopieLiens: */true);
            }
        }

        /// <summary>
        /// Met en majuscule et supprime les accents
        /// </summary>
        /// <param name="alias"></param>
        /// <returns></returns>
        public static string GetAliasUnique(string alias)
        {
            return PaieOutils.MajusculesSansAccents(alias);
        }

        public void OnAfterSetAlias()
        {
            // Keeps AliasUnique in step with Alias after each set, for example "Prime été" becomes
            // "PRIME ETE".
            this.Variable.AliasUnique = GetAliasUnique(this.Variable.Alias);
        }




        /// <summary>
        /// Donne la version en cours du plan de paie
        /// </summary>
        public IVariableVersion VersionEnCours
        {
            // Returns the variable's version for the thread's active plan update.
            get { return (IVariableVersion)GetVersionEnCours(this.Variable, Variable.MainManager); }
            // The setter does not store the version. It only makes the version's MiseAJourPlanPaie
            // the thread's active update, so a following get resolves against it. A null value
            // throws.
            set { PaieVariablesThread.SetMiseAJourPlanPaieEnCours(value.MiseAJourPlanPaie); }
        }

        #region Gestion du multiversion

        /// <summary>
        /// Méthode qui permet de récupérer la bonne valeur en prenant en compte le multiversion
        /// </summary>
        /// <param name="getterDelegate"></param>
        /// <returns></returns>
        public UbiVariant GetValeur(PaieHelperObject.UbiVariantGetterDelegate getterDelegate)
        {
            // AccedeEntite decides whether the value is read from the entity through the delegate
            // or from the current version.
            if (AccedeEntite())
            {
                return getterDelegate();
            }
            else
            {
                return this.Variable.VersionEnCours.Valeur;
            }
        }

        /// <summary>
        /// Méthode qui permet de setter la bonne valeur en prenant en compte le multiversion
        /// </summary>
        /// <param name="setterDelegate"></param>
        /// <param name="valueToSet"></param>
        public void SetValeur(PaieHelperObject.UbiVariantSetterDelegate setterDelegate, UbiVariant valueToSet)
        {
            if (AccedeEntite())
            {
                setterDelegate(valueToSet);
            }
            else
            {
                // CreateVersion is called first when the current version belongs to a different
                // plan update than the thread's active one. Otherwise the value would be written
                // into the version of another update.
                if (this.Variable.VersionEnCours.MiseAJourPlanPaie != PaieVariablesThread.GetMiseAJourPlanPaieEnCours(this.MainManager))
                {
                    this.CreateVersion();
                }
                this.Variable.VersionEnCours.Valeur = valueToSet;

                // When the version's plan update has no date, the value is also written to the
                // entity, so the two hold the same value.
                if (this.Variable.VersionEnCours.MiseAJourPlanPaie.Date == null)
                {
                    setterDelegate(valueToSet);
                }
            }
        }

        #endregion


        /// <summary>
        /// Initialiser l'état : Variables
        /// </summary>
        /// <param name="etatVariable">Collection d'états</param>
        public void InitialiseEdition(IListeVariables etatVariable)
        {
            etatVariable.Alias = this.Variable.Alias;
            etatVariable.Libelle = Variable.Libelle;
            etatVariable.Niveau = this.Variable.Niveau;
            // Builds a new variant from the stored value, keeping the domain of Valeur.
            // ValeurValueLabel and TypeVariableLabel come from that same variant.
            etatVariable.Valeur = this.Variable.Valeur.NewVariantFromValue(this.Variable.ValeurStockee);
            etatVariable.ValeurValueLabel = this.Variable.Valeur.AsEditFormat;
            etatVariable.TypeVariableLabel = this.Variable.Valeur.DomainDescriptor.Name;
            IMiseAJourPlanPaie miseAJourCourante = PaieVariablesThread.GetMiseAJourPlanPaieEnCours(this.MainManager);
            // The label comes from the thread's active plan update. A null active update would
            // throw here.
            etatVariable.PlanPaie = miseAJourCourante.Libelle;
        }



        /// <summary>
        /// Pattern shared by the Get* methods below: with FiltreVersion false, the variable's own
        /// collection is returned as it is. With true, a new collection is built holding only the
        /// items whose VersionEnCours is not null.
        /// </summary>
        public UbiList<IAssociationCumulVariable> GetAssociationsCumulVariable(bool FiltreVersion)
        {
            if (!FiltreVersion)
                return this.Variable.AssociationCumulVariable;

            UbiList<IAssociationCumulVariable> listAscCub = PaieUbiList.PlanPaie.NewAssociationCumulVariableCollection();
            foreach (IAssociationCumulVariable associationCumulVariable in this.Variable.AssociationCumulVariable)
            {
                if (associationCumulVariable.VersionEnCours != null)
                    listAscCub.Add(associationCumulVariable);
            }
            return listAscCub;
        }

        public UbiList<IAssociationProfilVariable> GetAssociationsProfilVariable(bool FiltreVersion)
        {
            if (!FiltreVersion)
                return this.Variable.AssociationsProfilVariable;

            UbiList<IAssociationProfilVariable> assoPr = PaieUbiList.PlanPaie.NewAssociationProfilVariableCollection();
            foreach (IAssociationProfilVariable associationProfilVariable in this.Variable.AssociationsProfilVariable)
            {
                if (associationProfilVariable.VersionEnCours != null)
                    assoPr.Add(associationProfilVariable);
            }
            return assoPr;
        }

        /// <summary>
        /// Rechercher explicitement la valeur d'un profil pour la variable
        /// </summary>
        /// <param name="profil"></param>
        /// <returns></returns>
        internal IElementProfilVariable GetElementProfilVariable(IProfil profil, bool filtreVersion)
        {
            // Returns the element only if it exists and either no filtering is asked or it has a
            // current version. Otherwise it returns null.
            IElementProfilVariable elementProfilVaraible = this.Variable.GetFromElementsProfilVariable(profil.InstanceId);
            if (elementProfilVaraible != null)
                if (!filtreVersion || elementProfilVaraible.VersionEnCours != null)
                    return elementProfilVaraible;

            return null;
        }

        /// <summary>
        /// Permet de récupérer l'ensemble des ElementProfilVariable ( valeurs de la variable dans les différents profils ). Ces éléments
        /// peuvent etre filtrés ( ou non ) par version récente et versions précedentes ( en cours dans le sous plan de paie en cours ). 
        /// </summary>
        /// <returns></returns>
        public UbiList<IElementProfilVariable> GetElementsProfilVariable(bool FiltreVersion)
        {
            if (!FiltreVersion)
                return this.Variable.ElementsProfilVariable;

            UbiList<IElementProfilVariable> listEpv = PaieUbiList.PlanPaie.NewElementProfilVariableCollection();
            foreach (IElementProfilVariable eltProfilVar in this.Variable.ElementsProfilVariable)
            {
                if (eltProfilVar.VersionEnCours != null)
                    listEpv.Add(eltProfilVar);
            }
            return listEpv;
        }

        /// <summary>
        /// The filtered path reads AssociationCumulVariable, not CumulVariables, and returns the
        /// CumulVariable of each association that is kept.
        /// </summary>
        public UbiList<ICumulVariable> GetCumulVariables(bool FiltreVersion)
        {
            if (!FiltreVersion)
                return this.Variable.CumulVariables;

            UbiList<ICumulVariable> cVars = PaieUbiList.PlanPaie.NewCumulVariableCollection();
            foreach (IAssociationCumulVariable assocCumulVar in this.Variable.AssociationCumulVariable)
            {
                if (assocCumulVar.VersionEnCours != null)
                    cVars.Add(assocCumulVar.CumulVariable);
            }
            return cVars;
        }

        /// <summary>
        /// The filtered profiles come from AssociationsProfilVariable, not from Profils.
        /// </summary>
        public UbiList<IProfil> GetProfils(bool FiltreVersion)
        {
            if (!FiltreVersion)
                return this.Variable.Profils;

            UbiList<IProfil> profils = PaieUbiList.PlanPaie.NewProfilCollection();
            foreach (IAssociationProfilVariable associationProfilVariable in this.Variable.AssociationsProfilVariable)
            {
                if (associationProfilVariable.VersionEnCours != null)
                    profils.Add(associationProfilVariable.Profil);
            }
            return profils;
        }

        /// <summary>
        /// Modifying profiles are the profiles of elements that have a current version, so they
        /// match the data GetElementsProfilVariable(true) returns.
        /// </summary>
        public UbiList<IProfil> GetProfilsModificateurs(bool FiltreVersion)
        {
            if (!FiltreVersion)
                return this.Variable.ProfilsModificateurs;

            UbiList<IProfil> profils = PaieUbiList.PlanPaie.NewProfilCollection();
            foreach (IElementProfilVariable elementProfilVariable in this.Variable.ElementsProfilVariable)
            {
                if (elementProfilVariable.VersionEnCours != null)
                    profils.Add(elementProfilVariable.Profil);
            }
            return profils;
        }

        public IVariable Variable
        {
            get
            {
                // Exposes Transactable as IVariable. Every other member reaches the variable
                // through this property.
                return (IVariable)this.Transactable;
            }
        }
        #endregion
    }
}
