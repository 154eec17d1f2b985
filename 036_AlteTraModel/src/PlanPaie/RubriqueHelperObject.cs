/*
 * Computes, copies and versions a pay rubrique on behalf of the rubrique given to the constructor,
 * which is reached through Rubrique. Resolution starts in GetRubriqueReelle: CreeRubriqueReelle
 * builds a DTO with some flags already set, _getRubriqueReelle fills it from the requesting
 * profile and then from its linked profiles, and RemplitRubriqueReelleAvecElement writes each
 * field only while its ElementsTrouves flag is clear, so the first source to supply a value wins.
 * ChercheRubriquesReellesLiees repeats this resolution for every profile of a type, switching the
 * thread's current plan update around each profile. The Get/Set pairs and VersionEnCours send
 * property access either to the entity or to its current version, based on AccedeEntite and the
 * plan update held in PaieVariablesThread. Recopie overwrites this rubrique and its dependent
 * records from another rubrique.
 */
using System;
using System.Collections.Generic;

using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>Classe Helper de Rubriques</summary>
    public sealed class RubriqueHelperObject : PaieHelperObject
  {
        #region Méthodes privées statiques
      /// <summary>
      /// Tells whether resolution is complete. It is true only when every bit that makes up Tout is
      /// set in the flags, so a partly filled DTO returns false and the search goes on.
      /// </summary>
      private static bool _contexteTrouve(RubriqueReelleDtoElementEnum elementsTrouves)
      {
          // A bitwise AND followed by an equality test is needed here, because a flags value that
          // merely overlaps Tout must still count as incomplete.
          return ((elementsTrouves & RubriqueReelleDtoElementEnum.Tout) ==
                RubriqueReelleDtoElementEnum.Tout);
      }
      /// <summary>
      /// Tells whether parameter settings still have to be read. It returns true as soon as either
      /// FrontActivee or FrontFavori is missing from the found flags.
      /// </summary>
      private static bool _needParametrage(RubriqueReelleDtoElementEnum elementsTrouves)
      {
          // Each flag is tested on its own. Once both front flags are set, for example when
          // avecParametrage was false, the parameter lookup in _getRubriqueReelle is skipped.
          return ((elementsTrouves &
                   RubriqueReelleDtoElementEnum.FrontActivee) == 0) ||
                 ((elementsTrouves &
                 RubriqueReelleDtoElementEnum.FrontFavori) == 0);
      }
      #endregion
        /// <summary>
      /// constructeur revetu au contexte de la rubrique parent
      /// </summary>
      /// <param name="rubrique"></param>
      public RubriqueHelperObject(IRubrique rubrique)
        : base(rubrique)
        {
        }

        #region Méthodes Internal liées au BDP
        /// <summary>
        /// Builds an empty resolved-rubrique DTO for the given requesting profile. Its flags are
        /// seeded so that later filling leaves some fields alone, and its origin is recorded from
        /// the theme and group associations, either of which may be null.
        /// </summary>
        public IRubriqueReelleDto CreeRubriqueReelle(IProfil profil,IAssociationThemeGroupe associationThemeGroupe, IAssociationGroupeRubrique associationGroupeRubrique, bool avecParametrage)
        {
            // The DTO is created through the model factory with this rubrique as parent and shares
            // the rubrique's main manager.
            IRubriqueReelleDto RubriqueReelle = (IRubriqueReelleDto)PaieModel.Instance.PlanPaieModel.RubriqueReelleDtoModel.CreateObject(Rubrique, Rubrique.MainManager);
            RubriqueReelle.ProfilDemandeur = profil;
            // A Cotisation rubrique starts with no flags, so every field can be filled. Any other
            // type starts with the employer rate, employer amount and regularisation date marked
            // as found, so those fields are never copied from a profile.
            if (Rubrique.TypeRubrique == TypeRubriqueEnum.Cotisation)
                RubriqueReelle.ElementsTrouves =                    0;
            else
                RubriqueReelle.ElementsTrouves = RubriqueReelleDtoElementEnum.TauxPatronal |
                                                 RubriqueReelleDtoElementEnum.MontantPatronal |
                                                 RubriqueReelleDtoElementEnum.DateRegularisation;
            // When no parameter settings are wanted, both front flags are marked as found.
            // _needParametrage then returns false and the front values stay at their defaults.
            if (!avecParametrage)
                RubriqueReelle.ElementsTrouves |= RubriqueReelleDtoElementEnum.FrontActivee | RubriqueReelleDtoElementEnum.FrontFavori;
            //infos liées a l'origine de la rubrique
            if (associationGroupeRubrique != null)
            {
                // Order and group are taken from the group-rubrique association when one is given.
                RubriqueReelle.GroupeOrigine = associationGroupeRubrique.Groupe;
                RubriqueReelle.OrdreGroupe = associationGroupeRubrique.Ordre;
            }
            // The theme association is applied after the group one, so when both are given its
            // Groupe replaces the GroupeOrigine set just above.
            if (associationThemeGroupe != null)
            {
                RubriqueReelle.ThemeOrigine = associationThemeGroupe.Theme;
                RubriqueReelle.GroupeOrigine = associationThemeGroupe.Groupe;
                RubriqueReelle.PrioriteGroupeOrigine = associationThemeGroupe.Priorite;
            }
            return RubriqueReelle;
        }
        /// <summary>
        /// Fills the DTO from one source, either a profile element or a parameter setting,
        /// recording the profile as the origin of each value it supplies. A field is written only
        /// if its flag is still clear and the source value is non-empty, and the flag is then set.
        /// Calls made in priority order therefore keep the first value found: if the requesting
        /// profile supplies Base, a linked profile's Base is ignored. Null arguments and an already
        /// complete DTO make the call do nothing.
        /// </summary>
        public static void RemplitRubriqueReelleAvecElement(IRubriqueReelleDto rubriqueReelle, IProfil profil, IElementProfilRub element, IParametrageProfilRubrique parametrage, string param, string key) 
        {
            // The element block runs only for a non-null element and DTO, and only while
            // resolution is incomplete.
            if ((element != null)&&(rubriqueReelle != null) && !_contexteTrouve(rubriqueReelle.ElementsTrouves))
            {
                // An empty or null label counts as absent, which leaves the slot open for a later
                // profile.
                if (((rubriqueReelle.ElementsTrouves & RubriqueReelleDtoElementEnum.Libelle) == 0) &&
                    !string.IsNullOrEmpty(element.Libelle))
                {
                    rubriqueReelle.Libelle = element.Libelle;
                    rubriqueReelle.LibelleOrigine = profil;
                    rubriqueReelle.ElementsTrouves |= RubriqueReelleDtoElementEnum.Libelle;
                }
                if (((rubriqueReelle.ElementsTrouves & RubriqueReelleDtoElementEnum.Base) == 0) &&
                    !string.IsNullOrEmpty(element.Base))
                {
                    // Base is copied exactly as stored, with no script filtering, unlike the two
                    // rates.
                    rubriqueReelle.Base = element.Base;
                    rubriqueReelle.BaseOrigine = profil;
                    rubriqueReelle.ElementsTrouves |= RubriqueReelleDtoElementEnum.Base;
                }
                if (((rubriqueReelle.ElementsTrouves & RubriqueReelleDtoElementEnum.TauxSalarial) == 0) &&
                    !string.IsNullOrEmpty(element.TauxSalarial))
                {
                    // The employee rate passes through PaieScriptHelper.FiltreScript with the
                    // requesting profile, param and key. If the filtered result is empty the flag
                    // stays clear, so a later profile can still supply the rate.
                    string Mem = PaieScriptHelper.FiltreScript(element.TauxSalarial, rubriqueReelle.ProfilDemandeur, param, key);
                    if (!string.IsNullOrEmpty(Mem))
                    {
                        rubriqueReelle.TauxSalarial = Mem;
                        rubriqueReelle.TauxSalarialOrigine = profil;
                        rubriqueReelle.ElementsTrouves |= RubriqueReelleDtoElementEnum.TauxSalarial;
                    }
                }
                if (((rubriqueReelle.ElementsTrouves & RubriqueReelleDtoElementEnum.MontantSalarial) == 0) &&
                    !string.IsNullOrEmpty(element.MontantSalarial))
                {
                    // Amounts are copied as stored, with no filtering, and the origin profile is
                    // recorded next to each one.
                    rubriqueReelle.MontantSalarial = element.MontantSalarial;
                    rubriqueReelle.MontantSalarialOrigine = profil;
                    rubriqueReelle.ElementsTrouves |= RubriqueReelleDtoElementEnum.MontantSalarial;
                }
                if (((rubriqueReelle.ElementsTrouves & RubriqueReelleDtoElementEnum.TauxPatronal) == 0) &&
                    !string.IsNullOrEmpty(element.TauxPatronal))
                {
                    // The employer rate gets the same filtering as the employee rate. For a
                    // non-Cotisation rubrique this block never runs, because CreeRubriqueReelle
                    // has already set its flag.
                    string Mem = PaieScriptHelper.FiltreScript(element.TauxPatronal, rubriqueReelle.ProfilDemandeur, param, key);
                    if (!string.IsNullOrEmpty(Mem))
                    {
                        rubriqueReelle.TauxPatronal = Mem;
                        rubriqueReelle.TauxPatronalOrigine = profil;
                        rubriqueReelle.ElementsTrouves |= RubriqueReelleDtoElementEnum.TauxPatronal;
                    }
                }
                if (((rubriqueReelle.ElementsTrouves & RubriqueReelleDtoElementEnum.MontantPatronal) == 0) &&
                    !string.IsNullOrEmpty(element.MontantPatronal))
                {
                    rubriqueReelle.MontantPatronal = element.MontantPatronal;
                    rubriqueReelle.MontantPatronalOrigine = profil;
                    rubriqueReelle.ElementsTrouves |= RubriqueReelleDtoElementEnum.MontantPatronal;
                }
                // The regularisation date is tested against null, not for an empty string, because
                // it is not a text field.
                if (((rubriqueReelle.ElementsTrouves & RubriqueReelleDtoElementEnum.DateRegularisation) == 0) &&
                    (element.DateRegularisation != null))
                {
                    rubriqueReelle.DateRegularisation = element.DateRegularisation;
                    rubriqueReelle.DateRegularisationOrigine = profil;
                    rubriqueReelle.ElementsTrouves |= RubriqueReelleDtoElementEnum.DateRegularisation;
                }                
            }
            // The parameter block runs on its own, after the element block. A single call may
            // therefore fill from both sources, although _getRubriqueReelle passes only one of
            // them at a time.
            if ((parametrage != null) && rubriqueReelle !=null && !_contexteTrouve(rubriqueReelle.ElementsTrouves))
            {
                if ((rubriqueReelle.ElementsTrouves & RubriqueReelleDtoElementEnum.FrontActivee) == 0)
                {
                    // Only a nullable setting that has a value counts. A null FrontActivee leaves
                    // the flag clear for the next profile.
                    if (parametrage.FrontActivee.HasValue)
                    {
                        rubriqueReelle.FrontActivee = parametrage.FrontActivee.Value;
                        rubriqueReelle.FrontActiveeOrigine = profil;
                        rubriqueReelle.ElementsTrouves |= RubriqueReelleDtoElementEnum.FrontActivee;
                    }
                }
                if ((rubriqueReelle.ElementsTrouves & RubriqueReelleDtoElementEnum.FrontFavori) == 0)
                {
                    // FrontFavori follows the same rule: when it has no value, the search keeps
                    // going through the linked profiles.
                    if (parametrage.FrontFavori.HasValue)
                    {
                        rubriqueReelle.FrontFavori = parametrage.FrontFavori.Value;
                        rubriqueReelle.FrontFavoriOrigine = profil;
                        rubriqueReelle.ElementsTrouves |= RubriqueReelleDtoElementEnum.FrontFavori;
                    }
                }
            }
        }
        
        /// <summary>
        /// Renseigne les propriétés d'une RubriqueReelle à partir du profil.
        /// c'est le programme de calcul du BDP
        /// </summary>
        public IRubriqueReelleDto GetRubriqueReelle(IProfil profil, ref UbiList<IProfil> listeProfilsLies, IAssociationThemeGroupe associationThemeGroupe, IAssociationGroupeRubrique associationGroupeRubrique, bool avecParametrage)
        {
            // This overload uses no script parameter and no key, which are passed as null to
            // FiltreScript during rate filtering.
            return GetRubriqueReelle(profil, ref listeProfilsLies, associationThemeGroupe, associationGroupeRubrique, avecParametrage, null, null);
        }
        /// <summary>
        /// Entry point for resolving this rubrique for one profile. It creates the seeded DTO, then
        /// fills it from the profile and its linked profiles.
        /// </summary>
        public IRubriqueReelleDto GetRubriqueReelle(IProfil profil, ref UbiList<IProfil> listeProfilsLies, IAssociationThemeGroupe associationThemeGroupe, IAssociationGroupeRubrique associationGroupeRubrique, bool avecParametrage, string param, string key)
        {
            // The DTO is created before the linked profiles are looked up, so its seeded flags are
            // in place before any filling starts.
            IRubriqueReelleDto NewRubriqueReelle = CreeRubriqueReelle(profil, associationThemeGroupe, associationGroupeRubrique, avecParametrage);            
            //cherche les profils liés s'il ne l'ont pas déja été
            if (listeProfilsLies == null) listeProfilsLies = profil.Helper.ChercheProfilsLies();
            //vas chercher les informatino demandée
            return _getRubriqueReelle(profil, ref listeProfilsLies, NewRubriqueReelle, true, param, key);
        }
        /// <summary>
        /// Fills the DTO from one profile: first from its element for this rubrique, then from its
        /// parameter setting if the front flags are still needed. Only the first call (premierAppel
        /// true) goes on through listeProfilsLies. The nested calls it makes pass false, so
        /// recursion stops at one level and the list's order sets the priority among linked
        /// profiles.
        /// </summary>
        private IRubriqueReelleDto _getRubriqueReelle(IProfil profil, ref UbiList<IProfil> listeProfilsLies, IRubriqueReelleDto rubriqueReelle, bool premierAppel, string param, string key)
        {
            //remplit à partir du profil demandeur
            IElementProfilRub EPR = profil.GetElementProfilRubriqueByRubrique(Rubrique.InstanceId);
            // A profile without an element for this rubrique adds nothing from elements, but its
            // parameter setting may still be read below.
            if (EPR != null)
            {
                RemplitRubriqueReelleAvecElement(rubriqueReelle, profil, EPR, null, param, key);
            }
            // The parameter lookup is skipped when both front flags are already set. This is
            // always the case when avecParametrage was false.
            if (_needParametrage(rubriqueReelle.ElementsTrouves))
            {
                IParametrageProfilRubrique pParam = profil.GetFromParametragesProfilRubrique(Rubrique.InstanceId);
                if (pParam != null)
                {
                    RemplitRubriqueReelleAvecElement(rubriqueReelle, profil, null, pParam, param, key);
                }
            }
            // Linked profiles are visited only while something is still missing. A DTO completed
            // by the requesting profile alone returns at once.
            if (!_contexteTrouve(rubriqueReelle.ElementsTrouves))
            {
                if (premierAppel)
                {
                    //remplit tout les autres Profils
                    foreach (IProfil pro in listeProfilsLies)
                    {
                        // The loop stops as soon as the DTO is complete, so the remaining linked
                        // profiles are not read.
                        if (_contexteTrouve(rubriqueReelle.ElementsTrouves))
                            break;
                        // The same DTO is passed in, so each linked profile can only fill slots
                        // that are still empty.
                        _getRubriqueReelle(pro, ref listeProfilsLies, rubriqueReelle, false, param, key);
                    }
                }

            }
            // The DTO is filled in place. The return value is the same object that was passed in.
            return rubriqueReelle;
        }
        /// <summary>
        /// Builds the list of resolved rubriques, one per profile of the given type that the
        /// selected mode accepts. The list is sorted by requesting-profile code and returned
        /// frozen.
        /// </summary>
        public UbiList<IRubriqueReelleDto> ChercheRubriquesReellesLiees(TypeProfilEnum typeProfil, ProfilHelperObject.TousProfilsEnum typeListe)
        {
            //crée une liste de rubrique réelles
            IListeRubriquesReellesDto ret = (IListeRubriquesReellesDto)PaieModel.Instance.PlanPaieModel.ListeRubriquesReellesDtoModel.CreateObject(null, Rubrique.MainManager);
            //autosort sur le code
            ret.Liste.SetSortCriteria(CstRubriqueReelleDto.CodeProfilDemandeur);
            //construction d'une liste de profils offrant la possibilité de retrouver les profils liées
            //null = initialisation
            UbiList<IProfil> listeProfilsLies = null;
            // profilEmetteurUtilise and listeProfilsLies are declared outside the loop and passed
            // by ref, so the checks and calls below may fill them in.
            IProfil profilEmetteurUtilise = null;
            //cherche les valeurs dans les différents profils
            foreach (IProfil pro in Rubrique.MainManager.PlanPaieManager.GetAllProfils().SuchThat(CstProfil.ScriptEgalTypeProfil(typeProfil)))
            {
                //prend la date d'elabo en date d'effet
                IMiseAJourPlanPaie MAJ = PaieVariablesThread.GetMiseAJourPlanPaieEnCours(MainManager);
                // A profile that is not a plan-paie profile gets the plan positioned at its own
                // effective date. This changes the thread's current plan update, which is why the
                // update is captured just above and put back at the end of the iteration.
                if (!pro.Helper.EstProfilPlanPaie())
                {
                    UbiDate DateEffet = pro.Helper.RecupereDateEffet(false);
                    pro.Helper.PositionnePlanPaiePourPeriode(DateEffet);
                }
                // C# gives && a higher precedence than ||, so three modes are accepted.
                // ProfilsAffectes needs the rubrique in the profile or its linked profiles,
                // PrevisionAffectee needs an element that has a current version, and Tous accepts
                // every profile.
                if ((typeListe
                     == ProfilHelperObject.TousProfilsEnum.ProfilsAffectes && pro.Helper.IsRubriqueInProfilOrProfilsLies(Rubrique, ref listeProfilsLies, ref profilEmetteurUtilise)
                     || (typeListe == ProfilHelperObject.TousProfilsEnum.PrevisionAffectee && GetElementProfilRub(pro, true) != null)
                     || typeListe == ProfilHelperObject.TousProfilsEnum.Tous))
                {
                    //creation de la rubrique réelle
                    IRubriqueReelleDto nrr = Rubrique.Helper.GetRubriqueReelle(pro, ref listeProfilsLies, null, null, false); 
                    // The emitting profile found by IsRubriqueInProfilOrProfilsLies is recorded as
                    // the origin of this entry.
                    nrr.ProfilOrigine = profilEmetteurUtilise;
                    // The list was given a sort criterion when created, so entries are ordered by
                    // requesting-profile code.
                    ret.Liste.Add(nrr);
                }
                //rétablit la MAJ PP courante
                if (!pro.Helper.EstProfilPlanPaie())
                {
                    // Restores the plan update captured before positioning, so the next profile
                    // and the caller see the original current update. Plan-paie profiles never
                    // changed it, so it is not reset for them.
                    PaieVariablesThread.SetMiseAJourPlanPaieEnCours(MAJ);
                }

            }
            // The list is frozen before it is returned.
            return ret.Liste.Freeze();
        }
        #endregion

        /// <summary>
        /// Retourne le Code de la Tranche de la Rubrique.
        /// </summary>
        /// <returns>Le Code de la Tranche.</returns>
        public string CodeTranche 
        { 
            get 
            { 
                // With no tranche id, null is returned and the Tranche navigation is never
                // touched.
                if (Rubrique.IdTranche == null) 
                    return null; 

                return Rubrique.Tranche.Code; 
            } 
        }

        /// <summary>
        /// Retourne le Code de l'Assiette de la Rubrique.
        /// </summary>
        /// <returns>Le Code de l'Assiette.</returns>
        public string CodeAssiette 
        { 
            get 
            { 
                // With no assiette id, null is returned. When an id exists, the assiette's Code is
                // returned here, whereas InitialiseEdition uses its Alias.
                if (Rubrique.IdAssiette == null) 
                    return null; 

                return Rubrique.Assiette.Code; 
            } 
        }
        #region Méthodes PBE
        /// <summary>
        /// duplique une rubrique
        /// </summary>
        public void Recopie(Guid idRubrique, bool totale)
        {
            //recherche la rubrique
            IRubrique rubEntree = Rubrique.MainManager.PlanPaieManager.GetRubriqueByPK(idRubrique);
            // An unknown id leaves this rubrique unchanged.
            if (rubEntree != null)
            {
                // Overwrites this rubrique with the data of another one, then rebuilds its
                // versions, cumul, group and profile associations and, when totale is true, its
                // profile elements, all linked to this rubrique's InstanceId.
                bool MemTotale = totale;
                //fabrication des exclues
                List<string> exclues = new List<string>();
                // Code, order, DUCS suffix links and FlagSage are excluded, so this rubrique keeps
                // its own identity and position while everything else is replaced.
                exclues.Add(CstRubrique.Code);
                exclues.Add(CstRubrique.Ordre);
                exclues.Add(CstRubrique.IdSuffixeDUCS);
                exclues.Add(CstRubrique.SuffixeRubriqueDUCS);
                // Duplique is given true as its last argument in every call in this method.
                exclues.Add(CstRubrique.FlagSage);
                //remplace sur place les proprietes de la rubrique
                Duplique(rubEntree, Rubrique, exclues, true);

                //gere le suffixe de la rubrique
                if (rubEntree.SuffixeRubriqueDUCS != null)
                { 
                    //cree le suffixe
                    ISuffixeRubriqueDUCS suffRubDUCS = MainManager.DeclarationDUCSManager.CreateSuffixeRubriqueDUCS();
                    //exclues
                    List<string> exclues2 = new List<string>();
                    exclues2.Add(CstSuffixeRubriqueDUCS.IdRubrique);
                    exclues2.Add(CstSuffixeRubriqueDUCS.FlagSage);
                    // The copied suffix keeps every property of the source except its rubrique id
                    // and FlagSage. The rubrique id is then pointed at this rubrique.
                    Duplique(rubEntree.SuffixeRubriqueDUCS, suffRubDUCS, exclues2, true);
                    suffRubDUCS.IdRubrique = Rubrique.InstanceId;
                }

                //sauve l'etat courant
                TypeTraitementEnum TTMem = TypeTraitementEnum.Normal;
                // TypeTraitement is captured inside the try and restored in finally, so the
                // transfer mode does not outlast this method even if a copy throws.
                try
                {
                    TTMem = PaieVariablesThread.TypeTraitement;
                    //passe en mode transfert
                    PaieVariablesThread.TypeTraitement = TypeTraitementEnum.EnTransfert;
                    //force la MAJ et la date d'effet à null
                    PaieVariablesThread.SetMiseAJourPlanPaieEnCours(null);
                    // With no current plan update and no effective date on the thread, the
                    // deletion and the copies below are not done under any particular update.
                    PaieVariablesThread.SetDateEffetEnCours(null);
                    //supprime la version courante
                    Rubrique.DeleteAllVersions();
                    foreach (IRubriqueVersion Ver in rubEntree.Versions)
                    {
                        IRubriqueVersion Versto = MainManager.PlanPaieManager.CreateRubriqueVersion();
                        //exclues
                        List<string> exclues2 = new List<string>();
                        exclues2.Add(CstRubriqueVersion.IdRubrique);
                        exclues2.Add(CstRubriqueVersion.FlagSage);
                        // Each child excludes its parent-id column and FlagSage from the copy. The
                        // parent id is then set to the new owner, so nothing stays linked to the
                        // source rubrique.
                        Duplique(Ver, Versto, exclues2, true);
                        Versto.IdRubrique = Rubrique.InstanceId;
                    }
                    foreach (IAssociationCumulRub AssoEntree in rubEntree.AssociationsCumulRub)
                    {
                        IAssociationCumulRub Assosto = MainManager.PlanPaieManager.CreateAssociationCumulRub();
                        //exclues
                        List<string> exclues2 = new List<string>();
                        exclues2.Add(CstAssociationCumulRub.IdRubrique);
                        exclues2.Add(CstAssociationCumulRub.FlagSage);
                        Duplique(AssoEntree, Assosto, exclues2, true);
                        Assosto.IdRubrique = Rubrique.InstanceId;
                        //copie ses versions
                        foreach (IAssociationCumulRubVersion VerEntree in AssoEntree.Versions)
                        {
                            IAssociationCumulRubVersion VerSto = MainManager.PlanPaieManager.CreateAssociationCumulRubVersion();
                            //traite les versions
                            List<string> exclues3 = new List<string>();
                            exclues3.Add(CstAssociationCumulRubVersion.IdAssociationCumulRub);
                            exclues3.Add(CstAssociationCumulRubVersion.FlagSage);
                            Duplique(VerEntree, VerSto, exclues3, true);
                            // Cumul association versions are linked to the newly created
                            // association, not to the source one.
                            VerSto.IdAssociationCumulRub = Assosto.InstanceId;
                        }

                    }
                    foreach (IAssociationGroupeRubrique AssoGrEntree in rubEntree.AssociationsGroupeRubrique)
                    {
                        IAssociationGroupeRubrique AssoGrSto = MainManager.PlanPaieManager.CreateAssociationGroupeRubrique();
                        //exclues
                        List<string> exclues3 = new List<string>();
                        exclues3.Add(CstAssociationGroupeRubrique.IdRubrique);
                        exclues3.Add(CstAssociationGroupeRubrique.Ordre);
                        exclues3.Add(CstAssociationGroupeRubrique.FlagSage);
                        Duplique(AssoGrEntree, AssoGrSto, exclues3, true);
                        AssoGrSto.IdRubrique = Rubrique.InstanceId;
                        // The group order is not copied. It is set from the group's rubrique count
                        // as it stands at this point.
                        AssoGrSto.Ordre = AssoGrSto.Groupe.Rubriques.Count;
                    }
                    foreach (IAssociationProfilRub AssoProfEntree in rubEntree.AssociationsProfilRub)
                    {
                        IAssociationProfilRub AssoProfSto = MainManager.PlanPaieManager.CreateAssociationProfilRub();
                        //exclues
                        List<string> exclues4 = new List<string>();
                        exclues4.Add(CstAssociationProfilRub.IdRubrique);
                        exclues4.Add(CstAssociationProfilRub.FlagSage);
                        Duplique(AssoProfEntree, AssoProfSto, exclues4, true);
                        AssoProfSto.IdRubrique = Rubrique.InstanceId;
                        //copie ses versions
                        foreach (IAssociationProfilRubVersion VerEntree in AssoProfEntree.Versions)
                        {
                            IAssociationProfilRubVersion VerSto = MainManager.PlanPaieManager.CreateAssociationProfilRubVersion();
                            //traite les versions
                            List<string> exclues5 = new List<string>();
                            exclues5.Add(CstAssociationProfilRubVersion.IdAssociationProfilRub);
                            exclues5.Add(CstAssociationProfilRubVersion.FlagSage);
                            Duplique(VerEntree, VerSto, exclues5, true);
                            VerSto.IdAssociationProfilRub = AssoProfSto.InstanceId;
                        }
                    }
                    // Profile elements and their versions are copied only for a full copy. A
                    // partial copy leaves this rubrique with none, because they are not copied
                    // while the rest of the rubrique's data is replaced.
                    if (MemTotale)
                    {
                        foreach (IElementProfilRub EleEntree in rubEntree.ElementsProfilRub)
                        {
                            //copie son elementprofilrubrique
                            IElementProfilRub EleSto = MainManager.PlanPaieManager.CreateElementProfilRub();
                            //exclues
                            List<string> exclues6 = new List<string>();
                            exclues6.Add(CstElementProfilRub.IdRubrique);
                            exclues6.Add(CstElementProfilRub.FlagSage);
                            Duplique(EleEntree, EleSto, exclues6, true);
                            EleSto.IdRubrique = Rubrique.InstanceId;
                            //copie ses versions
                            foreach (IElementProfilRubVersion VerEntree in EleEntree.Versions)
                            {
                                IElementProfilRubVersion VerSto = MainManager.PlanPaieManager.CreateElementProfilRubVersion();
                                //traite les versions
                                List<string> exclues7 = new List<string>();
                                exclues7.Add(CstElementProfilRubVersion.IdElementProfilRub);
                                exclues7.Add(CstElementProfilRubVersion.FlagSage);
                                Duplique(VerEntree, VerSto, exclues7, true);
                                // Each element version is linked to its new element by that
                                // element's InstanceId.
                                VerSto.IdElementProfilRub = EleSto.InstanceId;
                            }
                        }
                    }
                }
                finally
                {
                    // Only the processing type is restored here. The plan update and effective
                    // date set above are not reset by this block.
                    PaieVariablesThread.TypeTraitement = TTMem;
                }
            }
        }

        #region Helpers On afters
        /// <summary>
        /// Clears the fields that the chosen calculation mode does not use. Any mode not listed is
        /// left untouched.
        /// </summary>
        public void OnAfterSetModeCalcul()
        {
            switch (Rubrique.ModeCalcul)
            {
                case ModeCalculEnum.BaseFoisTaux:
                // All three base-and-rate modes drop only the two amounts. Base, rates, assiette
                // and tranche are kept.
                case ModeCalculEnum.BaseFoisPourcentage:
                case ModeCalculEnum.BaseDivTaux:
                    Rubrique.MontantPatronal = null;
                    Rubrique.MontantSalarial = null;
                    break;
                case ModeCalculEnum.Montant:
                    // Montant keeps only the amounts. Base, both rates, assiette and tranche are
                    // cleared.
                    Rubrique.Base = null; Rubrique.TauxPatronal = null; Rubrique.TauxSalarial = null; Rubrique.IdAssiette = null;
                    Rubrique.IdTranche = null;
                    break;
                case ModeCalculEnum.BaseEtMontant:
                    // BaseEtMontant keeps base and amounts, and clears the rates, assiette and
                    // tranche.
                    Rubrique.TauxPatronal = null; Rubrique.TauxSalarial = null; Rubrique.IdAssiette = null; Rubrique.IdTranche = null;
                    break;
            }
        }
        /// <summary>
        /// Clears employer-side data when the rubrique type does not carry contributions.
        /// </summary>
        public void OnAfterSetTypeRubrique()
        {
            switch (Rubrique.TypeRubrique)
            {
                case TypeRubriqueEnum.Brut:
                case TypeRubriqueEnum.NonSoumise:
                    Rubrique.TauxPatronal = null; Rubrique.MontantPatronal = null; Rubrique.IdAssiette = null; 
                    Rubrique.IdTranche = null;
                    // Brut and NonSoumise also reset the regularisation month to Aucun. Cotisation
                    // keeps all its values.
                    Rubrique.MoisRegularisation = MoisEnum.Aucun;                    
                    break;
                case TypeRubriqueEnum.Cotisation:
                    //rien à faire
                    break;
            }
        }
        #endregion
        #region Self helpers pour Base
        /// <summary>
        /// When AccedeEntite is true, the getter delegate reads the entity's own value. Otherwise
        /// Base comes from the current version.
        /// </summary>
        public string GetBase(StringGetterDelegate getterDelegate)
        {
            if (AccedeEntite())
            {
                return getterDelegate();
            }
            else
            {
                return Rubrique.VersionEnCours.Base;
            }
        }

        /// <summary>
        /// On the version path, a new version is created first if the current version belongs to a
        /// different plan update than the thread's current one. The value then goes into the
        /// current version. When that version's update has a null Date, the value is also written
        /// to the entity through the delegate.
        /// </summary>
        public void SetBase(StringSetterDelegate setterDelegate, string valueToSet)
        {
            if (AccedeEntite())
            {
                setterDelegate(valueToSet);
            }
            else
            {
                // The update is compared by reference against the current update on the thread, so
                // after switching updates the first write opens a new version instead of changing
                // an older one.
                if (Rubrique.VersionEnCours.MiseAJourPlanPaie != PaieVariablesThread.GetMiseAJourPlanPaieEnCours(MainManager))
                {
                    this.CreateVersion();
                }
                Rubrique.VersionEnCours.Base = valueToSet;
                // The Date is read after the version may have been replaced, so it applies to the
                // version that has just been written.
                if (Rubrique.VersionEnCours.MiseAJourPlanPaie.Date == null)
                {
                    setterDelegate(valueToSet);
                }
            }
        }
        #endregion

        #region Self helpers pour TauxSalarial
        /// <summary>
        /// Reads the employee rate in the same way as GetBase: from the entity when AccedeEntite is
        /// true, otherwise from the current version.
        /// </summary>
        public string GetTauxSalarial(StringGetterDelegate getterDelegate)
        {
            if (AccedeEntite())
            {
                return getterDelegate();
            }
            else
            {
                return Rubrique.VersionEnCours.TauxSalarial;
            }
        }

        /// <summary>
        /// Writes the employee rate in the same way as SetBase: a version is created for a new plan
        /// update, and the value is also written to the entity when the update has no date.
        /// </summary>
        public void SetTauxSalarial(StringSetterDelegate setterDelegate, string valueToSet)
        {
            if (AccedeEntite())
            {
                setterDelegate(valueToSet);
            }
            else
            {
                if (Rubrique.VersionEnCours.MiseAJourPlanPaie != PaieVariablesThread.GetMiseAJourPlanPaieEnCours(MainManager))
                {
                    CreateVersion();
                }
                Rubrique.VersionEnCours.TauxSalarial = valueToSet;
                if (Rubrique.VersionEnCours.MiseAJourPlanPaie.Date == null)
                {
                    setterDelegate(valueToSet);
                }
            }
        }
        #endregion

        #region Self helpers pour MontantSalarial
        /// <summary>
        /// Reads the employee amount from the entity or the current version, as for the other
        /// fields.
        /// </summary>
        public string GetMontantSalarial(StringGetterDelegate getterDelegate)
        {
            if (AccedeEntite())
            {
                return getterDelegate();
            }
            else
            {
                return Rubrique.VersionEnCours.MontantSalarial;
            }
        }

        /// <summary>
        /// Writes the employee amount with the same version rules as SetBase.
        /// </summary>
        public void SetMontantSalarial(StringSetterDelegate setterDelegate, string valueToSet)
        {
            if (AccedeEntite())
            {
                setterDelegate(valueToSet);
            }
            else
            {
                if (Rubrique.VersionEnCours.MiseAJourPlanPaie != PaieVariablesThread.GetMiseAJourPlanPaieEnCours(MainManager))
                {
                    CreateVersion();
                }
                Rubrique.VersionEnCours.MontantSalarial = valueToSet;
                if (Rubrique.VersionEnCours.MiseAJourPlanPaie.Date == null)
                {
                    setterDelegate(valueToSet);
                }
            }
        }
        #endregion

        #region Self helpers pour TauxPatronal
        /// <summary>
        /// Reads the employer rate from the entity or the current version.
        /// </summary>
        public string GetTauxPatronal(StringGetterDelegate getterDelegate)
        {
            if (AccedeEntite())
            {
                return getterDelegate();
            }
            else
            {
                return Rubrique.VersionEnCours.TauxPatronal;
            }
        }

        /// <summary>
        /// Writes the employer rate. CreateVersion runs first whenever the current version's update
        /// differs from the thread's current update.
        /// </summary>
        public void SetTauxPatronal(StringSetterDelegate setterDelegate, string valueToSet)
        {
            if (AccedeEntite())
            {
                setterDelegate(valueToSet);
            }
            else
            {
                if (Rubrique.VersionEnCours.MiseAJourPlanPaie != PaieVariablesThread.GetMiseAJourPlanPaieEnCours(MainManager))
                {
                    CreateVersion();
                }
                Rubrique.VersionEnCours.TauxPatronal = valueToSet;
                if (Rubrique.VersionEnCours.MiseAJourPlanPaie.Date == null)
                {
                    setterDelegate(valueToSet);
                }
            }
        }
        #endregion

        #region Self helpers pour MontantPatronal
        /// <summary>
        /// Reads the employer amount from the entity or the current version.
        /// </summary>
        public string GetMontantPatronal(StringGetterDelegate getterDelegate)
        {
            if (AccedeEntite())
            {
                return getterDelegate();
            }
            else
            {
                return Rubrique.VersionEnCours.MontantPatronal;
            }
        }

        /// <summary>
        /// Writes the employer amount with the same version-then-entity rule as the other setters.
        /// </summary>
        public void SetMontantPatronal(StringSetterDelegate setterDelegate, string valueToSet)
        {
            if (AccedeEntite())
            {
                setterDelegate(valueToSet);
            }
            else
            {
                if (Rubrique.VersionEnCours.MiseAJourPlanPaie != PaieVariablesThread.GetMiseAJourPlanPaieEnCours(MainManager))
                {
                    CreateVersion();
                }
                Rubrique.VersionEnCours.MontantPatronal = valueToSet;
                if (Rubrique.VersionEnCours.MiseAJourPlanPaie.Date == null)
                {
                    setterDelegate(valueToSet);
                }
            }
        }
        #endregion

        /// <summary>
        /// Permet de récupérer et de définir la Version en cours.
        /// </summary>
        /// <returns>La Version en cours.</returns>
        public IRubriqueVersion VersionEnCours
        {
            get
            {
                // The current version is resolved by the base class from this rubrique and its
                // main manager.
                return (IRubriqueVersion)GetVersionEnCours(Rubrique, Rubrique.MainManager);
            }
            set
            {
                // Assigning a version does not store it. It sets the thread's current plan update
                // to that version's update, and value must not be null because its update is read.
                PaieVariablesThread.SetMiseAJourPlanPaieEnCours(value.MiseAJourPlanPaie);
            }
        }
        #region Méthodes de récupération des liens avec les autres entités
        /// <summary>
        /// Retourne une AssociationGroupeRubrique en fonction d'un groupe
        /// </summary>
        public IAssociationGroupeRubrique GetAssociationGroupeRubriqueByGroupe(Guid idGroupe)
        {
            // Looks up the group association by group id through the rubrique's association
            // collection.
            return Rubrique.GetFromAssociationsGroupeRubrique(idGroupe);
        }
        #endregion
        #region Méthodes pour les éditions
        /// <summary>
        /// Copies the rubrique's display fields into a report row.
        /// </summary>
        public void InitialiseEdition(Editions.IListeRubriques etatRubriques)
        {
            etatRubriques.Base = Rubrique.Base;
            etatRubriques.Code = Rubrique.Code;
            etatRubriques.Libelle = Rubrique.Libelle;
            etatRubriques.ModeCalcul = Rubrique.ModeCalcul;
            etatRubriques.MontantPatronal = Rubrique.MontantPatronal;
            etatRubriques.MontantSalarial = Rubrique.MontantSalarial;
            etatRubriques.Ordre = Rubrique.Ordre;
            etatRubriques.Sens = Rubrique.Sens;
            etatRubriques.TauxPatronal = Rubrique.TauxPatronal;
            etatRubriques.TauxSalarial = Rubrique.TauxSalarial;
            etatRubriques.TypeRubrique = Rubrique.TypeRubrique;
            if (Rubrique.Assiette != null)
            {
                // The assiette's Alias is used here, not its Code, and the field is left unset
                // when there is no assiette.
                etatRubriques.CodeAssiette = Rubrique.Assiette.Alias;
            }
            etatRubriques.CodeTranche = Rubrique.CodeTranche;
            //nouvelles propriétés liés au PP en cours
            IMiseAJourPlanPaie mah = PaieVariablesThread.GetMiseAJourPlanPaieEnCours(MainManager);
            // The current plan update on the thread is dereferenced, so one must be set before
            // this is called.
            etatRubriques.PlanPaie = mah.Libelle;
        }
        #endregion

        #region méthodes de retour de collection

        /// <summary>
        /// Retourne la Collection des associations cumul/Rubriques
        /// </summary>
        /// <picture>Rubrique_Cumul.png</picture>
        public UbiList<IAssociationCumulRub> GetAssociationsCumulRub(bool FiltreVersion)
        {
            // Without filtering, the rubrique's own collection is returned as it is. With
            // filtering, a new list holds only the associations that have a current version.
            if (!FiltreVersion)
            {
                return Rubrique.AssociationsCumulRub;
            }
            else
            {
                UbiList<IAssociationCumulRub> Retour = PaieUbiList.PlanPaie.NewAssociationCumulRubCollection();
                foreach (IAssociationCumulRub Assoc in Rubrique.AssociationsCumulRub)
                {
                    if (Assoc.VersionEnCours != null)
                    {
                        Retour.Add(Assoc);
                    }
                }
                return Retour;
            }
        }
        /// <summary>
        /// Retourne la collection des Associations aux profils
        /// </summary>
        /// <picture>Rubrique_AssociationProfil.png</picture>
        public UbiList<IAssociationProfilRub> GetAssociationsProfilRub(bool FiltreVersion)
        {
            if (!FiltreVersion)
            {
                return Rubrique.AssociationsProfilRub;
            }
            else
            {
                UbiList<IAssociationProfilRub> Retour = PaieUbiList.PlanPaie.NewAssociationProfilRubCollection();
                foreach (IAssociationProfilRub Assoc in Rubrique.AssociationsProfilRub)
                {
                    if (Assoc.VersionEnCours != null)
                    {
                        Retour.Add(Assoc);
                    }
                }
                return Retour;
            }
        }
        /// <summary>
        /// retourne l'element de Profil lié à la rubrique pour un profil
        /// </summary>
        internal IElementProfilRub GetElementProfilRub(IProfil profil, bool filtreVersion)
        {
            // The element is found by the profile's InstanceId. With filtreVersion true, an
            // element that has no current version is treated as missing.
            IElementProfilRub epr = Rubrique.GetFromElementsProfilRub(profil.InstanceId);
            if (epr != null)
            {
                if (!filtreVersion || epr.VersionEnCours != null)
                    return epr;
            }
            return null;
        }

        /// <summary>
        /// retourne la collection des differents elements de profil 
        /// Si taceversions = Vrai, ne retourne que les ElementsProfilRub qui ont une version pour la version en cours
        /// </summary>
        /// <picture>Rubrique_ElementProfilRub.png</picture>
        public UbiList<IElementProfilRub> GetElementsProfilRub(bool FiltreVersion)
        {
            // With filtering, only the elements that have a current version are copied into a new
            // collection.
            if (!FiltreVersion)
            {
                return Rubrique.ElementsProfilRub;
            }
            else
            {
                UbiList<IElementProfilRub> Retour = PaieUbiList.PlanPaie.NewElementProfilRubCollection();
                foreach (IElementProfilRub Elem in Rubrique.ElementsProfilRub)
                {
                    if (Elem.VersionEnCours != null)
                    {
                        Retour.Add(Elem);
                    }
                }
                return Retour;
            }
        }

        /// <summary>
        /// retourne la collection de cumuls cumulth=1 et taceversions=1
        /// </summary>
        /// <picture>Rubrique_cumul3.png</picture>
        public UbiList<ICumul> GetCumuls(bool FiltreVersion)
        {
            // The filtered cumuls come from the associations with a current version, not from
            // Rubrique.Cumuls, so which cumuls are kept depends on each link's version.
            if (!FiltreVersion)
            {
                return Rubrique.Cumuls;
            }
            else
            {
                UbiList<ICumul> Retour = PaieUbiList.PlanPaie.NewCumulCollection();
                foreach (IAssociationCumulRub Assoc in Rubrique.AssociationsCumulRub)
                {
                    if (Assoc.VersionEnCours != null)
                    {
                        Retour.Add(Assoc.Cumul);
                    }
                }
                return Retour;
            }
        }
       
        /// <summary>
        /// retourne la collection des profils qui concernent cette rubrique
        /// sous entends qu'elle sont utilisée.
        /// Si FiltreVersion = vrai ne retourne que les profils qui ont un lien avec la rubrique compatible 
        /// avec la version en cours dans la collection d'associations
        /// </summary>
        /// <picture>Rubrique_Profil3.png</picture>
        public UbiList<IProfil> GetProfils(bool FiltreVersion)
        {
            // The filtered profiles come from the profile associations that have a current
            // version.
            if (!FiltreVersion)
            {
                return Rubrique.Profils;
            }
            else
            {
                UbiList<IProfil> Retour = PaieUbiList.PlanPaie.NewProfilCollection();
                foreach (IAssociationProfilRub Assoc in Rubrique.AssociationsProfilRub)
                {
                    if (Assoc.VersionEnCours != null)
                    {
                        Retour.Add(Assoc.Profil);
                    }
                }
                return Retour;
            }
        }

        /// <summary>
        /// retourne la collection des profils qui concernent cette rubrique sous la forme d'un profil et 
        /// élément de profil associé
        /// sous entends qu'elle sont utilisée.
        /// Si FiltreVersion = vrai ne retourne que les profils qui ont un lien avec la rubrique compatible 
        /// avec la version en cours dans la collection d'associations
        /// </summary>
        /// <picture>Rubrique_Profil3.png</picture>
        public UbiList<IProfil> GetProfilsModificateurs(bool FiltreVersion)
        {
            // The filtered modifying profiles come from the profile elements, not from the
            // associations, and keep those whose element has a current version.
            if (!FiltreVersion)
            {
                return Rubrique.ProfilsModificateurs;
            }
            else
            {
                UbiList<IProfil> Retour = PaieUbiList.PlanPaie.NewProfilCollection();
                foreach (IElementProfilRub Assoc in Rubrique.ElementsProfilRub)
                {
                    if (Assoc.VersionEnCours != null)
                    {
                        Retour.Add(Assoc.Profil);
                    }
                }
                return Retour;
            }
        }
        #endregion

        /// <summary>
        /// Retourne la rubrique de cet helper.
        /// </summary>
        public IRubrique Rubrique
        {
            // The rubrique is the transactable object held by the base class, cast to IRubrique.
            // The constructor receives it.
            get { return (IRubrique)Transactable; }
        }
        #endregion
  }
}
