/*
 * Builds the in-memory payroll rubric tree (RubriqueGroupePaie groups holding RubriqueDonneePaie
 * data rubrics) from cached rows, and loads or unloads extra rubrics on an already built
 * S30.G01.00 group. _lectureEmetteur and _lectureDeclaration each find their cached group, keep
 * only that group's rows, and hand them to _litGroupe; the declaration is read with the emitter
 * group as its parent. _litGroupe recurses over the technical notebook nodes: it creates the
 * group, then its data rubrics, then its subgroups, and only then calls _chargeRubriquesEnfants.
 * The shared rubriquesCached list is consumed as it goes, because each requested cached group row
 * is removed once loaded. LoadGroupeChargementPartiel and UnLoadGroupeChargementPartiel work in
 * pairs on the same group, and both do nothing in DsfMode.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
    public partial class DADSUPaie
    {

        #region Chargement partiel

        #region Liste de cached de la particule racine
        /// <summary>
        /// Returns every cached row that matches the number, parent, payroll object and key, with
        /// each comparison going through PaieOutils.CompareNullableProperty returning 0. Returns
        /// null, not an empty list, when no cached list is given.
        /// </summary>
        private List<DADSURubriqueCached> _getRubriqueSousGroupeObjetMultipleCached(ListDADSURubriquesCached rubriquesCached, string numero, Guid? idParent, Guid? idObjetPaie, string cle)
        {
            if (rubriquesCached == null)
                return null;

            return rubriquesCached.FindAll(delegate(DADSURubriqueCached item)
            {
                return item.Numero == numero
                    && PaieOutils.CompareNullableProperty(item.IdParent, idParent) == 0
                    && PaieOutils.CompareNullableProperty(item.IdObjetPaie, idObjetPaie) == 0
                    && PaieOutils.CompareNullableProperty(item.Cle, cle) == 0;
            }
                );
        }

        /// <summary>
        /// Matches on number and parent only, so rows with any key or payroll object are included.
        /// The result is a new list built from FindAll and sorted with the list's own Sort order.
        /// When the input is null it returns an empty list, so callers can iterate it without a
        /// null check.
        /// </summary>
        private ListDADSURubriquesCached _getRubriquesGroupesCached(ListDADSURubriquesCached rubriquesCached, string numero, Guid? idParent)
        {
            if (rubriquesCached == null)
                return new ListDADSURubriquesCached();

            ListDADSURubriquesCached lst = new ListDADSURubriquesCached(rubriquesCached.FindAll(delegate(DADSURubriqueCached item)
            {
                return item.Numero == numero
                    && PaieOutils.CompareNullableProperty(item.IdParent, idParent) == 0;
            }));
            // _litGroupe iterates this sorted list to create one subgroup per row, so this order
            // sets the order in which the subgroups are created.
            lst.Sort();
            return lst;
        }

        /// <summary>
        /// Finds the first row whose number and parent match and whose Cle is null, which is the
        /// root row rather than a keyed nature row. The payroll object is checked only when
        /// idObjetPaie has a value; when it is null, rows for any object qualify.
        /// </summary>
        private DADSURubriqueCached _getRubriqueGroupeRacine(ListDADSURubriquesCached rubriquesCached, string numero, Guid? idParent, Guid? idObjetPaie)
        {
            if (rubriquesCached == null)
                return null;

            return rubriquesCached.Find(delegate(DADSURubriqueCached item)
                {
                    if (item.Numero == numero)
                    {
                        if (PaieOutils.CompareNullableProperty(item.IdParent, idParent) == 0)
                        {
                            if (!idObjetPaie.HasValue || PaieOutils.CompareNullableProperty(item.IdObjetPaie, idObjetPaie) == 0)
                            {
                                return item.Cle == null;
                            }
                        }
                    }

                    return false;                    
                }
            );   
        }
        #endregion

        #region RecreeRubriques
        /// <summary>Est ce que les rubriques traitées doivent être recréée, ou uniquement chargée depuis le cached</summary>        
        private static bool RecreeRubriques(_actionLecture action, string numeroRubrique, SourceDADSU_Cahier source, MessageDADSU_Cahier message)
        {
            if (message == MessageDADSU_Cahier.DsfMode)
                return true;

            if (action == _actionLecture.Edition
                || (action == _actionLecture.AnnuleRemplace && numeroRubrique != "S20.G01.00.013.004") // Rubrique date de paiement du montant net (numrubri 0230) sur annule remplace
                || (action == default(_actionLecture) && DADSUBase.GetSourceRacine(source) == SourceDADSU_Cahier.Duplication)) // Blocage de la dsfmode sur les créations séquentielles
                return false;
            return true;
        }

        #endregion

        #region ChargementPartiel détaillé
        /// <summary>
        /// Lookup is by number alone among already attached data rubrics, so a partial load never
        /// adds a second data rubric with the same number.
        /// </summary>
        private static bool _donneeDejaChargee(RubriqueGroupePaie groupeParent, string numero)
        {
            return groupeParent.DonneesEnfantsDuplicationOuSauvegarde.Exists(delegate(RubriqueDonnee item)
            {return item.Numero == numero;});
        }

        /// <summary>
        /// Nature groups with the same number are told apart by the nature/unit codes returned by
        /// GetCodesNatureUnite, which must equal the key.
        /// </summary>
        private static RubriqueGroupePaie _getGroupeNatureDejaCharge(RubriqueGroupePaie groupeParent, string numero, string cle)
        {
            return (RubriqueGroupePaie)groupeParent.GroupesEnfantsDuplicationOuSauvegarde.Find(delegate(RubriqueGroupe item)
                {return item.Numero == numero && item.GetCodesNatureUnite() == cle;});
        }

        /// <summary>
        /// Lookup is positional: it returns the child only if it sits exactly at positionRubrique,
        /// has the given number and is a RubriqueGroupePaie. An index past the end, another number
        /// or a data rubric at that spot all give null.
        /// </summary>
        private static RubriqueGroupePaie _getNextGroupeCharge(RubriqueGroupePaie groupeParent, int positionRubrique, string numero)
        {
            if (groupeParent.EnfantsDuplicationOuSauvegarde.Count > positionRubrique)
            {
                RubriqueBase rubriqueBase = groupeParent.EnfantsDuplicationOuSauvegarde[positionRubrique];
                if (rubriqueBase.Numero == numero)
                {
                    return rubriqueBase as RubriqueGroupePaie;
                }
            }
            return null;
        }

        /// <summary>
        /// Walks the notebook children in order, keeping index equal to the position each rubric
        /// should take among the parent's children, so SetEnfantIndex inserts new rubrics where the
        /// notebook order puts them. Returns true if any data rubric was created at this level or
        /// in any recursive call.
        /// </summary>
        private bool _loadGroupeChargementPartiel(RubriqueGroupePaie groupeParent)
        {
            bool reload = false;
            int index = -1;            
            foreach (SxxBase sx in groupeParent.RubriqueCahierTechnique.Enfants)
            {
                SxxDonnee dt = sx as SxxDonnee;
                if (dt != null)
                {
                    // The index moves forward for every data node, even one already loaded, so
                    // later positions stay aligned with rubrics already in place.
                    index++;

                    if (_donneeDejaChargee(groupeParent, sx.Numero))
                    {
                        continue;
                    }

                    // No cached row is available here, so the rubric is created empty, using the
                    // parent's CleForChargementPartiel as its key.
                    RubriqueDonneePaie rd = _instancieRubriqueDonneePaie(sx, groupeParent, null, groupeParent.CleForChargementPartiel);
                    groupeParent.SetEnfantIndex(rd, index);
                    rd.Recreee = true;
                    // Nature data rubrics are left uninitialised, as in _litGroupe, because their
                    // initialisation happens later in their own Load.
                    rd.Initialisee = !(rd is RubriqueDonneeRubriqueNature);
                    rd.Load(DADSUStockee_Statut == StatutDADSU.Envoyee);
                    reload = true;
                }
                else
                {
                    SxxGroupe gr = sx as SxxGroupe;
                    List<string> lst = null;
                    // A group tied to a nature rubric gets its list of keys from
                    // RemplitElementsGroupesNature; a group with no nature rubric, or an empty key
                    // list, takes the branch further down.
                    SxxRubriqueNature rn = ListesRubriquesNature.FindRubriqueNatureByNumeroGroupe(gr.Numero);
                    if (rn != null)
                    {
                        lst = this.RemplitElementsGroupesNature(rn);
                    }

                    if (lst != null && lst.Count > 0)
                    {
                        // A multiple nature group needs one child per key, and each child takes
                        // its own position. An existing child is matched by number and key rather
                        // than by position.
                        if (gr.EstMultiple(this))
                        {
                            for (int i = 0; i < lst.Count; i++)
                            {
                                index++;
                                string key = lst[i];
                                RubriqueGroupePaie rgpe = _getGroupeNatureDejaCharge(groupeParent, sx.Numero, key);
                                if (rgpe == null)
                                {
                                    rgpe = _instancieRubriqueGroupePaie(gr, groupeParent, groupeParent.IdObjetPaie, groupeParent.DebutPeriode, groupeParent.FinPeriode, key, null, null);
                                    groupeParent.SetEnfantIndex(rgpe, index);
                                }

                                if (_loadGroupeChargementPartiel(rgpe))                                
                                    reload = true;
                            }
                        }
                        else
                        {
                            // A single nature group takes one position only. An existing child is
                            // reused by position, and a new one gets the first key, lst[0].
                            index++;
                            RubriqueGroupePaie rgpe = _getNextGroupeCharge(groupeParent, index, sx.Numero);
                            if (rgpe == null)
                            {
                                rgpe = _instancieRubriqueGroupePaie(gr, groupeParent, groupeParent.IdObjetPaie, groupeParent.DebutPeriode, groupeParent.FinPeriode, lst[0], null, null);
                                groupeParent.SetEnfantIndex(rgpe, index);
                            }

                            if (_loadGroupeChargementPartiel(rgpe))                            
                                reload = true;
                        }
                    }
                    else
                    {
                        // Takes over any run of consecutive existing children with this number,
                        // starting just after index. For example, with index 2 and matching groups
                        // at positions 3 and 4, the loop loads both, leaves index at 4, and stops
                        // at position 5.
                        RubriqueGroupePaie rgpe = _getNextGroupeCharge(groupeParent, index + 1, sx.Numero);
                        if (rgpe != null)
                            index++;

                        do
                        {
                            // A group is created only when no existing one was found at the first
                            // position; after that the loop ends as soon as rgpe is null, so at
                            // most one group is created per node.
                            if (rgpe == null && _sousGroupeACreer(gr, groupeParent))
                            {
                                index++;
                                rgpe = _instancieRubriqueGroupePaie(gr, groupeParent, groupeParent.IdObjetPaie, groupeParent.DebutPeriode, groupeParent.FinPeriode, null, null, null);
                                groupeParent.SetEnfantIndex(rgpe, index);
                            }

                            if (rgpe != null && _loadGroupeChargementPartiel(rgpe))
                                reload = true;

                            rgpe = _getNextGroupeCharge(groupeParent, index + 1, sx.Numero);
                            if (rgpe != null)
                                index++;
                        } while (rgpe != null);
                    }
                }
            }
            return reload;
        }

        /// <summary>
        /// Collects the rubrics to drop during the walk and detaches them afterwards by clearing
        /// Parent, so the children collection is not changed while it is being enumerated.
        /// </summary>
        private static void _unloadChargementPartiel(RubriqueGroupePaie groupeParent, SourceDADSU_Cahier sourceInitiale, bool garderErreurs, bool garderGroupes)
        {
            List<RubriqueBase> rubriquesASupprimer = new List<RubriqueBase>();

            foreach (RubriqueBase rb in groupeParent.EnfantsDuplicationOuSauvegarde)
            {
                RubriqueGroupePaie rgp = rb as RubriqueGroupePaie;
                if (rgp != null)
                {
                    // Only subgroups whose root source matches sourceInitiale are emptied
                    // recursively, but every subgroup is still checked for removal below.
                    if (DADSUBase.GetSourceRacine(rgp.Source) == sourceInitiale)
                        _unloadChargementPartiel(rgp, sourceInitiale,garderErreurs,garderGroupes);
                    
                    // When garderGroupes is set, groups are always kept. Otherwise a group is
                    // dropped when it has no children after the recursive unload, or when it is a
                    // nature group with AStocker false, even if it still has children.
                    if (!garderGroupes)
                    {
                        if (rgp.EnfantsDuplicationOuSauvegarde.Count == 0)   // Pas de donnees
                            rubriquesASupprimer.Add(rgp);
                        else if (rgp is RubriqueGroupeNaturePaie && !(rgp as RubriqueGroupeNaturePaie).AStocker)   // Il peut y avoir des enfants, si c'est un groupe natures vide
                            rubriquesASupprimer.Add(rgp);
                    }
                }
                else
                {
                    RubriqueDonneePaie d = rb as RubriqueDonneePaie;
                    if (d != null)
                    {
                        bool supprime = true;
                        // A data rubric is dropped only when EstRubriqueVide says it is empty and
                        // it has no InstanceId. With garderErreurs set, it must also have zero
                        // errors to be dropped.
                        if (!DADSURubriqueCached.EstRubriqueVide(d))
                            supprime = false;

                        if (supprime)
                        {
                            if (!d.InstanceId.HasValue)
                            {
                                if (!garderErreurs || d.NbErreurs == 0)
                                {
                                    rubriquesASupprimer.Add(d);
                                }
                            }
                        }
                    }
                }
            }

            // Suppression
            foreach (RubriqueBase rb in rubriquesASupprimer)
            {
                rb.Parent = null;
            }
        }

        #endregion

        /// <summary>
        /// Recherche de rubrique spécifiques du cahier, pour la liaison avec le moteur dsu
        /// </summary>
        /// <param name="groupeParent"></param>
        /// <returns></returns>
        internal bool LoadGroupeChargementPartiel(RubriqueGroupePaie groupeParent)
        {
            // Partial loading is skipped entirely in DsfMode, and the method reports that nothing
            // was reloaded.
            if (MessageInitial == MessageDADSU_Cahier.DsfMode)
            {
                return false;
            }

            try
            {
                // Validations are turned off while rubrics are inserted, and the finally block
                // turns them back on even if loading throws.
                base.DoValidations = false;

                // Only the S30.G01.00 group is handled; any other group returns false and is left
                // unchanged.
                if (groupeParent.Numero == "S30.G01.00") // Liste des Déclarations
                {
                    //S30.G01.00.012.006	CAISSE DE RATTACHEMENT DU DECLARANT	DCLDECLARANT-RAL-CTRANOMIN	Chaîne	Q	5
                    //S30.G01.00.012.007	ADHERENT DONNEUR D'ORDRE CAISSE DE CONGES PAYES	DCLDECLARANT-RAL-CTRASPECIF	Chaîne	Q	10
                    return _loadGroupeChargementPartiel(groupeParent);
                }
                return false;
            }
            finally
            {
                base.DoValidations = true;
            }
        }

        /// <summary>
        /// Unload des rubriques spécifiques du cahier chargées pour la liaison avec le moteur dsu
        /// </summary>
        /// <param name="groupeParent"></param>
        internal void UnLoadGroupeChargementPartiel(RubriqueGroupePaie groupeParent, bool garderErreurs,bool garderGroupes)
        {
            // Mirrors LoadGroupeChargementPartiel: it does nothing in DsfMode and acts only on
            // S30.G01.00.
            if (MessageInitial == MessageDADSU_Cahier.DsfMode)
            {
                return;
            }

            // Passing the group's own Source makes the recursion reach only subgroups that share
            // that root source.
            if (groupeParent.Numero == "S30.G01.00") // Liste des Déclarations
            {
                //S30.G01.00.012.006	CAISSE DE RATTACHEMENT DU DECLARANT	DCLDECLARANT-RAL-CTRANOMIN	Chaîne	Q	5
                //S30.G01.00.012.007	ADHERENT DONNEUR D'ORDRE CAISSE DE CONGES PAYES	DCLDECLARANT-RAL-CTRASPECIF	Chaîne	Q	10
                _unloadChargementPartiel(groupeParent, groupeParent.Source,garderErreurs,garderGroupes);
            }
        }
        #endregion

        /// <summary>
        /// Decides whether a missing subgroup is created. The three DSF sources always give true. A
        /// source different from the parent's gives false, S48.G55.00 gives false, and everything
        /// else gives true.
        /// </summary>
        private bool _sousGroupeACreer(SxxGroupe sousGroupe, RubriqueGroupePaie groupeParent)
        {
            // Ces 3 groupes doivent toujours exister, car ils sont au debut d'une boucle dsf (S94) ou a la racine
            if (sousGroupe.Source == SourceDADSU_Cahier.NouveaumodeDSF_524_CDD
                || sousGroupe.Source == SourceDADSU_Cahier.NouveaumodeDSF_525_CDD_Indeter
                || sousGroupe.Source == SourceDADSU_Cahier.NouveaumodeDSF_526_CDD_Pluriactivie)
                return true;

            if (sousGroupe.Source != groupeParent.Source)
                return false;

            // Cas du groupe d'actualisation de la pension, la rubrique corporelle est renseignée dans la lecture normale, 
            // mais la colonne InfosComplementaire n'est pas systématiquement renseignée (seulement pour les sociétés de portagerche)
            if (sousGroupe.Numero == "S48.G55.00")
                return false;

            return true;
        }

        /// <summary>
        /// Adjusts the period bounds before delegating to the main overload, and passes
        /// BeneficieFillonCiceEnum.NonRenseigne.
        /// </summary>
        private RubriqueGroupePaie _litGroupe(_actionLecture action, DADSUGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud, RubriqueGroupePaie parent,
            ListDADSURubriquesCached rubriquesCached, string cle, string codeRubriquePaie, DADSURubriqueCached rubriqueGroupeCachedDemande, Guid? idObjetPaieParent = null, DateTime? debutPeriodeParent = null, DateTime? finPeriodeParent = null, bool dernierePeriodeActivite = false)
        {
            DateTime? debutPeriode = debutPeriodeParent;
            DateTime? finPeriode = finPeriodeParent;

            SxxGroupe noeudPeriodeLigneActivite = (SxxGroupe)this.ListeRubriquesCahierTechnique.FindGroupeByNumero("S40.G01.00");
            // The S40.G40.00 group takes the fiscal start and end dates of the parent's activity
            // period when S40.G01.00 is its ancestor. Both dates must be present; otherwise the
            // parent's bounds are kept.
            if (noeudPeriodeLigneActivite != null && noeudPeriodeLigneActivite.EstParent(noeud.Numero))
            {
                // Correction des bornes pour les groupes des lignes d'activité et de ses enfants
                if (noeud.Numero == "S40.G40.00")
                {
                    // Casting parent.IdObjetPaie to Guid needs a non-null parent with a value, or
                    // the cast throws.
                    IDADSUSalariePeriodeActivite pa = PaieQueriesHelper.GetDADSUSalariePeriodeActivite((Guid)parent.IdObjetPaie, this.MainManager);
                    if (pa != null && pa.DateDebutFiscal != null && pa.DateFinFiscal!=null)
                    {
                        debutPeriode = pa.DateDebutFiscal.ToDateTime();
                        finPeriode = pa.DateFinFiscal.ToDateTime();
                    }
                }
            }

            return _litGroupe(action, groupeCached, sourceInitiale, noeud, parent, rubriquesCached, cle, codeRubriquePaie, rubriqueGroupeCachedDemande,
                idObjetPaieParent, debutPeriode, finPeriode, RubriqueGroupePaie.BeneficieFillonCiceEnum.NonRenseigne, dernierePeriodeActivite);
        }
        
        /// <summary>
        /// Returns null without building anything when no cached group is requested and
        /// RecreeRubriques refuses the node. Otherwise it builds the group, creates its data
        /// rubrics and subgroups, and then loads the children.
        /// </summary>
        private RubriqueGroupePaie _litGroupe(_actionLecture action, DADSUGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud, RubriqueGroupePaie parent, 
            ListDADSURubriquesCached rubriquesCached, string cle, string codeRubriquePaie, DADSURubriqueCached rubriqueGroupeCachedDemande, Guid? idObjetPaieParent, DateTime? debutPeriodeParent, DateTime? finPeriodeParent,
            RubriqueGroupePaie.BeneficieFillonCiceEnum beneficieFillonCiceEnum, bool dernierePeriodeActivite)
        {
            RubriqueGroupePaie grp = null;

            // Vérifie si on doit recréer la rubrique
            if (rubriqueGroupeCachedDemande == null && !RecreeRubriques(action, noeud.Numero, noeud.Source, this.MessageInitial))
                return null;

            // A group is built from the cache only when there are cached rows and a specific row
            // was requested.
            if (grp == null && rubriquesCached != null && rubriquesCached.Count > 0)
            {
                DADSURubriqueCached rubriqueGroupeCached = rubriqueGroupeCachedDemande;
                if (rubriqueGroupeCached != null)
                {
                    // In Actuel mode the payroll object and period come from the parent arguments,
                    // and only the key and payroll code come from the row. Other modes take the
                    // object, dates and complementary info from the row itself.
                    if (this.Mode == DADSUMode.Actuel)
                    {
                        grp = _instancieRubriqueGroupePaie(noeud, parent, idObjetPaieParent, debutPeriodeParent, finPeriodeParent, rubriqueGroupeCached.Cle, rubriqueGroupeCached.CodeRubriquePaie, null);
                        grp.BeneficieFillonCice = beneficieFillonCiceEnum;
                    }
                    else
                    {
                        grp = _instancieRubriqueGroupePaie(noeud, parent, rubriqueGroupeCached.IdObjetPaie, rubriqueGroupeCached.DebutPeriodeAsDateTime, rubriqueGroupeCached.FinPeriodeAsDateTime, rubriqueGroupeCached.Cle, rubriqueGroupeCached.CodeRubriquePaie, rubriqueGroupeCached.InfosComplementaires);
                    }
                    grp.Load(rubriqueGroupeCached);
                    // Removing the loaded row stops later lookups in the same shared list from
                    // matching it again.
                    rubriquesCached.Remove(rubriqueGroupeCachedDemande);
                }
            }

            if (grp == null)
            {
                // Without a cached row, the group is created from the given key and payroll code
                // with no complementary info.
                grp = _instancieRubriqueGroupePaie(noeud, parent, idObjetPaieParent, debutPeriodeParent, finPeriodeParent, cle, codeRubriquePaie, null);
                grp.BeneficieFillonCice = beneficieFillonCiceEnum;
            }

            if (parent == null)
            {
                // Only parentless groups, such as the emitter, are added to the root list of the
                // generated tree.
                this.ListeRubriquesGenerees_Arbre.Add(grp);
            }
            
            // rgnp is non-null only for nature groups; it both blocks the data Load below and
            // changes the flag passed to _chargeRubriquesEnfants.
            RubriqueGroupeNaturePaie rgnp = grp as RubriqueGroupeNaturePaie;

            // On crée toujours les rubriques de données, mais on les charge plus tard pour les groupes d'emettteur nature
            foreach (SxxBase sx in noeud.Enfants)
            {
                SxxDonnee dt = sx as SxxDonnee;
                if (dt != null)
                {
                    // Creation de la donnee, Recherche si la clé est gérée dans le groupe
                    DADSURubriqueCached rubriqueDonneeCached = _getRubriqueDonneeCached(rubriquesCached, sx.Numero, grp);
                    
                    RubriqueDonneePaie rdp = null;
                    if (rubriqueDonneeCached != null)
                    {
                        rdp = _instancieRubriqueDonneePaie(dt, grp, rubriqueDonneeCached, rubriqueDonneeCached.Cle);
                        rdp.Initialisee = !(rdp is RubriqueDonneeRubriqueNature); // Dans le cas des rubriques nature, l'initialisation est réalisée ultérieurement dans le Load
                    }
                    else
                    {
                        // Without a cached row, a data rubric exists only if RecreeRubriques
                        // allows it. Under Actualisation it is created but not flagged Recreee or
                        // Initialisee.
                        if (RecreeRubriques(action, sx.Numero, noeud.Source, this.MessageInitial))
                        {
                            rdp = _instancieRubriqueDonneePaie(dt, grp, null, grp.CleForChargementPartiel);

                            if (action != _actionLecture.Actualisation)
                            {
                                rdp.Recreee = true;
                                rdp.Initialisee = !(rdp is RubriqueDonneeRubriqueNature);
                            }
                        }
                    }

                    if (rdp != null && rgnp == null)
                    {
                        // On ne charge pas les rubriques de donnees d'un groupes d'émetteurs nature, car les rubriques natures ne sont pas encore créees
                        rdp.Load(this.DADSUStockee_Statut == StatutDADSU.Envoyee);
                    }
                }
                else
                {
                    SxxGroupe gr = sx as SxxGroupe;

                    // Subgroups are forced into existence in AnnuleRemplace mode or for the Envoi,
                    // Affichage and Edition actions, so the tree keeps its full shape.
                    if (this.Mode == DADSUMode.AnnuleRemplace || action == _actionLecture.Envoi || action == _actionLecture.Affichage || action == _actionLecture.Edition)
                    {
                        // Un groupe multiple a toujours creer ces rubriques
                        // Sauf groupe natures, on force l'existence de la rubrique enfant par rapport au cached (si on possède le cached)
                        List<string> lst = null;
                        if (gr.EstMultiple(this))
                        {
                            SxxRubriqueNature rn = ListesRubriquesNature.FindRubriqueNatureByNumeroGroupe(gr.Numero);
                            if (rn != null)
                            {
                                lst = this.RemplitElementsGroupesNature(rn);
                            }
                        }
                        bool lu = false;
                        
                        // The key list is filled only for multiple groups, so each key yields one
                        // subgroup: it uses the key's cached row when there is one and null
                        // otherwise.
                        if (lst != null && lst.Count > 0)
                        {
                            foreach (string s in lst)
                            {
                                DADSURubriqueCached rubriqueGroupeDonneeCached = _getRubriqueGroupeNatureCached(rubriquesCached, gr.Numero, grp.InstanceId, s);
                                if (gr.EstMultiple(this) || rubriqueGroupeDonneeCached != null)
                                {
                                    _litGroupe(action, groupeCached, sourceInitiale, gr, grp, rubriquesCached, s, codeRubriquePaie, rubriqueGroupeDonneeCached, grp.IdObjetPaie, grp.DebutPeriode, grp.FinPeriode, false);
                                    lu = true;
                                }
                            }
                        }
                        else
                        {
                            // Otherwise one subgroup is read for each cached row of this number
                            // under the current group, in sorted order. The loop runs over a
                            // separate list, while the recursive calls remove rows from
                            // rubriquesCached.
                            foreach (DADSURubriqueCached rubriqueGroupeDonneeCached in _getRubriquesGroupesCached(rubriquesCached, gr.Numero, grp.InstanceId))
                            {
                                _litGroupe(action, groupeCached, sourceInitiale, gr, grp, rubriquesCached, null, codeRubriquePaie, rubriqueGroupeDonneeCached, grp.IdObjetPaie, grp.DebutPeriode, grp.FinPeriode, false);
                                lu = true;
                            }
                        }

                        // Un groupe simple est recréé même si il n'est pas présent dans le cached, poiur respecter la forme initiale
                        if (!lu)
                        {
                            if (this._sousGroupeACreer(gr, grp))
                            {
                                _litGroupe(action, groupeCached, sourceInitiale, gr, grp, rubriquesCached, null, codeRubriquePaie, null, grp.IdObjetPaie, grp.DebutPeriode, grp.FinPeriode, false);
                            }
                        }
                    }
                    else if (this.Mode == DADSUMode.Actuel)
                    {
                        // On ne recreee rien, uniquement si la rubriques est dans le cached
                        _chercheSousGroupeNoeud(groupeCached, sourceInitiale, gr, grp, grp.IdObjetPaie, grp.DebutPeriode, grp.FinPeriode, dernierePeriodeActivite,rubriquesCached);
                    }
                }
            }

            // Chargement des rubriques enfants de ce groupe, car les rubriques ont enfin toutes été recréées !
            // L'ordre est important par rapport à la création précédente !!!!
            bool okChargementPartiel;
            // This call runs after every child exists. Data is loaded only for non-nature groups,
            // and the last flag is false in AnnuleRemplace mode. okChargementPartiel is not used
            // afterwards.
            _chargeRubriquesEnfants(grp, this.DADSUStockee_Statut, this, rubriquesCached, rgnp == null, this.Mode != DADSUMode.AnnuleRemplace, out okChargementPartiel);

            return grp;
        }

        /// <summary>
        /// Lecture et Creation de la particule emetteur - S30.G00.00 - et sous particules
        /// </summary>
        /// <param name="groupesCached"></param>
        /// <param name="rubriquesCached"></param>
        /// <param name="action"></param>
        /// <param name="methodeCallback">Méthode a appeler une fois le groupe paie créé</param>
        /// <returns></returns>
        private RubriqueGroupePaie _lectureEmetteur<T>(ListDADSUGroupesCached groupesCached, ListDADSURubriquesCached rubriquesCached, _actionLecture action, LectureCallback<T> methodeCallback, UbiErrorContainer errorContainer, ref T args)
            where T : LectureCallBackArgs
        {
            // Returns null when there is no cached emitter group or when none of the rows belong
            // to it.
            DADSUGroupeCached groupeCachedEmetteur = DADSUPaieHelper.GetDADSUGroupeCachedEmetteur(groupesCached, false);
            if (groupeCachedEmetteur == null)
                return null;

            ListDADSURubriquesCached rubCachedEmetteur = rubriquesCached.FindAllByGroupe(groupeCachedEmetteur);
            if (rubCachedEmetteur.Count == 0)
                return null;

            // Lecture depuis le cached emetteurs
            SxxGroupe noeudEmetteur = this._getNoeudEmetteur();
            // The emitter is read with the Technique source and no parent, so _litGroupe adds it
            // to the root list. The requested row comes from
            // _getRubriqueGroupeEmetteurPourLecture.
            RubriqueGroupePaie grpEmetteur = _litGroupe(action, null, SourceDADSU_Cahier.Technique, noeudEmetteur, null, rubCachedEmetteur, null, null, _getRubriqueGroupeEmetteurPourLecture(rubCachedEmetteur), default(Guid?), default(DateTime?), default(DateTime?), false);                   
            

            // The callback runs only when a group was built, and gets both the cached group and
            // the built group.
            if (grpEmetteur != null && methodeCallback != null)
                methodeCallback(groupeCachedEmetteur, grpEmetteur, errorContainer, ref args);

            return grpEmetteur;
        }

        /// <summary>
        /// Pour les declarations, il faut collecter toutes les lignes (même les enfants) dans le cached avec l'emetteur comme parent
        /// </summary>
        /// <param name="groupeEmetteur"></param>
        /// <param name="groupesCached"></param>
        /// <param name="rubriquesCached"></param>
        /// <param name="action"></param>
        /// <param name="methodeCallback"></param>
        /// <returns></returns>
        private RubriqueGroupePaie _lectureDeclaration<T>(RubriqueGroupePaie groupeEmetteur, ListDADSUGroupesCached groupesCached, ListDADSURubriquesCached rubriquesCached,
            out DADSUGroupeCached groupeCachedDeclaration, _actionLecture action, LectureCallback<T> methodeCallback, UbiErrorContainer errorContainer, ref T args)
            where T : LectureCallBackArgs
        {
            // The out parameter is set before any early return, so callers receive the cached
            // declaration group even when the method returns null.
            groupeCachedDeclaration = DADSUPaieHelper.GetDADSUGroupeCachedDeclaration(groupesCached, false);
            if (groupeCachedDeclaration == null)
                return null;

            ListDADSURubriquesCached rubriqueFiltreDeclaration = rubriquesCached.FindAllByGroupe(groupeCachedDeclaration);
            if (rubriqueFiltreDeclaration.Count == 0)
            {
                return null;
            }

            SxxGroupe noeudDeclaration = this._getNoeudDeclaration();
            // The declaration is read with the Reel source under the emitter, using a row picked
            // with the emitter's InstanceId, so groupeEmetteur must not be null.
            RubriqueGroupePaie grpDeclarationNoeudCahierReel = _litGroupe(action, null, SourceDADSU_Cahier.Reel, noeudDeclaration, groupeEmetteur, rubriqueFiltreDeclaration, null, null, _getRubriqueGroupeDeclarationPourLecture(rubriqueFiltreDeclaration, groupeEmetteur.InstanceId), default(Guid?), default(DateTime?), default(DateTime?), false);

            // _litGroupe can return null when recreation is refused, so the callback runs only
            // after a successful build.
            if (grpDeclarationNoeudCahierReel != null && methodeCallback != null)
                methodeCallback(groupeCachedDeclaration, grpDeclarationNoeudCahierReel, errorContainer, ref args);

            return grpDeclarationNoeudCahierReel;
        }
    }
}
