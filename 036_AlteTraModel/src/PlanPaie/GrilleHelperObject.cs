/*
 * Exposes a two-dimensional lookup grid and its current version: the grid's value, the horizontal
 * and vertical tested values and operators, and a full copy from another grid. Once any version
 * exists, value reads and writes go to the current version; before that they go to the grid's own
 * field through the caller's delegates. The horizontal and vertical properties are shortcuts into
 * the current version's GrilleTranches, where index 0 is horizontal and index 1 is vertical, so
 * they need a current version holding both tranches. Recopie copies the grid, its two tranches,
 * their lines and the current version's results, and remaps the copied results onto the copied
 * lines.
 */
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Objet métier... Contient exclusivement les mappages relatifs aux propriétés calculées plus complexes.
    /// </summary>
    public sealed class GrilleHelperObject : PaieHelperObject
    {
        public GrilleHelperObject(IGrille grille)
            : base(grille)
        {
        }

        #region propriétés

        #region versions
        public IGrilleVersion VersionEnCours
        {
            get
            {
                // Unlike the link helpers that use the period-based lookup, this one resolves the
                // version with GetVersionEnCours.
                return (IGrilleVersion)GetVersionEnCours(Grille, Grille.MainManager);
            }
            set
            {
                // Assigning a version only moves the thread-wide plan update context to that
                // version's MiseAJourPlanPaie; nothing is stored on the grid.
                PaieVariablesThread.SetMiseAJourPlanPaieEnCours(value.MiseAJourPlanPaie);
            }
        }


        public UbiVariant GetValeur(UbiVariantGetterDelegate getterDelegate)
        {
            // Si pas encore de version on est en ajout on retourne la valeur vide saisie
            if (Grille.Versions.Count == 0)
                return getterDelegate();

            // Once versions exist, the grid's own field is no longer read and the value comes from
            // the current version.
            return Grille.VersionEnCours.Valeur;
        }

        public void SetValeur(UbiVariantSetterDelegate setterDelegate, UbiVariant valueToSet)
        {
            // Si pas encore de version on est en ajout on enregistre la valeur saisie
            if (Grille.Versions.Count == 0)
            {
                setterDelegate(valueToSet);
                return;
            }

            // The current version always receives the value. The grid's own field is also written
            // only when the current version's plan update has no date, as checked below.
            Grille.VersionEnCours.Valeur = valueToSet;

            // Si on est en date d'effet on pose la valeur du calcul 
            if (Grille.VersionEnCours.MiseAJourPlanPaie.Date == null)
            {
                setterDelegate(valueToSet);
            }
        }
        #endregion

        #region Phase Horizontale 1

        /// <summary>
        /// Index 0 of GrilleTranches is the horizontal tranche throughout this helper, and every
        /// horizontal accessor reads or writes it directly on the current version.
        /// </summary>
        public long? ValeurTesteeHorizontaleDomaine
        {
            get
            {
                return Grille.VersionEnCours.GrilleTranches[0].ValeurTesteeDomaine;
            }
            set
            {
                Grille.VersionEnCours.GrilleTranches[0].ValeurTesteeDomaine = value;
            }
        }


        public object ValeurTesteeHorizontaleStockee
        {
            get
            {
                return Grille.VersionEnCours.GrilleTranches[0].ValeurTesteeStockee;
            }
            set
            {
                Grille.VersionEnCours.GrilleTranches[0].ValeurTesteeStockee = value;
            }
        }

        public TypeOperateurEnum OperateurHorizontal
        {
            get
            {
                return Grille.VersionEnCours.GrilleTranches[0].Operateur;
            }
            set
            {
                Grille.VersionEnCours.GrilleTranches[0].Operateur = value;
            }
        }

        #endregion

        #region Phase Verticale 2

        /// <summary>
        /// Index 1 is the vertical tranche, so these accessors need the current version to hold at
        /// least two tranches.
        /// </summary>
        public TypeOperateurEnum OperateurVertical
        {
            get
            {
                return Grille.VersionEnCours.GrilleTranches[1].Operateur;
            }
            set
            {
                Grille.VersionEnCours.GrilleTranches[1].Operateur = value;
            }
        }

        public long? ValeurTesteeVerticaleDomaine
        {
            get
            {
                return Grille.VersionEnCours.GrilleTranches[1].ValeurTesteeDomaine;
            }
            set
            {
                Grille.VersionEnCours.GrilleTranches[1].ValeurTesteeDomaine = value;
            }
        }

        public object ValeurTesteeVerticaleStockee
        {
            get
            {
                return Grille.VersionEnCours.GrilleTranches[1].ValeurTesteeStockee;
            }
            set
            {
                Grille.VersionEnCours.GrilleTranches[1].ValeurTesteeStockee = value;
            }
        }
        /// <summary>
        /// The delegate is not used, because the tested value lives on the vertical tranche rather
        /// than on the grid.
        /// </summary>
        public UbiVariant GetValeurTesteeVerticale(UbiVariantGetterDelegate getterDelegate)
        {
            return Grille.VersionEnCours.GrilleTranches[1].ValeurTestee;
        }

        public void SetValeurTesteeVerticale(UbiVariantSetterDelegate setterDelegate, UbiVariant valueToSet)
        {
            Grille.VersionEnCours.GrilleTranches[1].ValeurTestee = valueToSet;
        }

        #endregion

        /// <summary>
        /// As with the vertical pair, the grid's own field is bypassed and tranche 0 holds the
        /// value.
        /// </summary>
        public UbiVariant GetValeurTesteeHorizontale(UbiVariantGetterDelegate getterDelegate)
        {
            return Grille.VersionEnCours.GrilleTranches[0].ValeurTestee;
        }

        public void SetValeurTesteeHorizontale(UbiVariantSetterDelegate setterDelegate, UbiVariant valueToSet)
        {
            Grille.VersionEnCours.GrilleTranches[0].ValeurTestee = valueToSet;
        }

        public IGrilleTranche GrilleTrancheHorizontale
        {
            get
            {
                return Grille.VersionEnCours.GrilleTranches[0];
            }
        }

        public IGrilleTranche GrilleTrancheVerticale
        {
            get
            {
                return Grille.VersionEnCours.GrilleTranches[1];
            }
        }
        #endregion

        /// <summary>
        /// Copies the grid found by idGrille into this one and does nothing when no grid has that
        /// id. Code and FlagSage are left out of the property copy, so this grid keeps its own
        /// values for them.
        /// </summary>
        public void Recopie(System.Guid idGrille)
        {
            IGrille grille = Grille.MainManager.PlanPaieManager.GetGrilleByPK(idGrille);
            if (grille != null)
            {
                System.Collections.Generic.List<string> listOfPropertyNamesToIgnore =
                new System.Collections.Generic.List<string>();
                listOfPropertyNamesToIgnore.Add("Code");
                listOfPropertyNamesToIgnore.Add("FlagSage");
                PaieHelperObject.Duplique(grille, Grille, listOfPropertyNamesToIgnore, true);
                // Recopie des tranches horizontale et verticales
                Grille.GrilleTrancheHorizontale.Recopie(grille.GrilleTrancheHorizontale.InstanceId);
                Grille.GrilleTrancheVerticale.Recopie(grille.GrilleTrancheVerticale.InstanceId);

                // Clonage des GrilleTrancheLigne de la version en cours
                IGrilleTrancheLigne grilleTrancheLigne;
                // Each line of the source's two tranches is cloned and re-parented to this grid's
                // matching tranche. This must run before the results are copied, because result
                // remapping looks up the new lines by tranche and number.
                foreach (IGrilleTrancheLigne origin in grille.GrilleTrancheHorizontale.GrilleTrancheLignes)
                {
                    grilleTrancheLigne = grille.MainManager.PlanPaieManager.CreateGrilleTrancheLigne();
                    grilleTrancheLigne.Recopie(origin.InstanceId);
                    grilleTrancheLigne.IdGrilleTranche = Grille.GrilleTrancheHorizontale.InstanceId;
                }
                foreach (IGrilleTrancheLigne origin in grille.GrilleTrancheVerticale.GrilleTrancheLignes)
                {
                    grilleTrancheLigne = grille.MainManager.PlanPaieManager.CreateGrilleTrancheLigne();
                    grilleTrancheLigne.Recopie(origin.InstanceId);
                    grilleTrancheLigne.IdGrilleTranche = Grille.GrilleTrancheVerticale.InstanceId;
                }

                // Clonage GrilleResultat
                // Pour rapporter les résultats sur les lignes Grille Trache clones
                bool flagOrigineLigneNonAChercher;
                int numeroLigneHorizontale;
                int numeroLigneVerticale;
                IGrilleResultat grilleResultat;
                // Only results of the source's current version are copied, and each copy is
                // attached to this grid's current version.
                foreach (IGrilleResultat originGrilleResultat in grille.VersionEnCours.GrilleResultats)
                {
                    flagOrigineLigneNonAChercher = false;
                    // A number of 0 means the result references no horizontal line. Otherwise it
                    // holds the source line's Numero, which is used below to find the cloned line.
                    numeroLigneHorizontale = 0;
                    if (originGrilleResultat.IdGrilleTrancheLigneHorizontale != null)
                    {
                        grilleTrancheLigne = grille.MainManager.PlanPaieManager.GetGrilleTrancheLigneByPK(originGrilleResultat.IdGrilleTrancheLigneHorizontale.Value);
                        if (grilleTrancheLigne != null)
                        {
                            numeroLigneHorizontale = grilleTrancheLigne.Numero;
                        }
                        else // Si pas trouvé c'est anormal on n'en tient pas compte
                        {
                            // A referenced line that cannot be found marks the result to be
                            // skipped entirely, so no copy is created for it.
                            flagOrigineLigneNonAChercher = true;
                        }
                    }

                    numeroLigneVerticale = 0;
                    if (originGrilleResultat.IdGrilleTrancheLigneVerticale != null)
                    {
                        grilleTrancheLigne = grille.MainManager.PlanPaieManager.GetGrilleTrancheLigneByPK(originGrilleResultat.IdGrilleTrancheLigneVerticale.Value);
                        if (grilleTrancheLigne != null)
                        {
                            numeroLigneVerticale = grilleTrancheLigne.Numero;
                        }
                        else // Si pas trouvé c'est anormal on n'en tient pas compte
                        {
                            flagOrigineLigneNonAChercher = true;
                        }
                    }
                    if (!flagOrigineLigneNonAChercher)
                    {
                        grilleResultat = grille.MainManager.PlanPaieManager.CreateGrilleResultat();
                        grilleResultat.Recopie(originGrilleResultat.InstanceId);
                        grilleResultat.IdGrilleVersion = Grille.VersionEnCours.InstanceId;
                        // A source result pointing at horizontal line number 3 is re-pointed to
                        // this grid's horizontal line numbered 3. The lookup result is
                        // dereferenced directly, so it relies on that line having been cloned
                        // above. With 0, the value set by Recopie is left unchanged.
                        if (numeroLigneHorizontale != 0)
                            grilleResultat.IdGrilleTrancheLigneHorizontale = grille.MainManager.PlanPaieManager.GetGrilleTrancheLigneBySK(Grille.GrilleTrancheHorizontale.InstanceId, numeroLigneHorizontale).InstanceId;
                        if (numeroLigneVerticale != 0)
                            grilleResultat.IdGrilleTrancheLigneVerticale = grille.MainManager.PlanPaieManager.GetGrilleTrancheLigneBySK(Grille.GrilleTrancheVerticale.InstanceId, numeroLigneVerticale).InstanceId;
                    }
                }

            }

        }

        public IGrille Grille
        {
            get
            {
                return (IGrille)Transactable;
            }
        }
    }
}
