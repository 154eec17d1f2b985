/*
 * Helpers on the partial static class MSAPaieHelper that read and write the numbered
 * calculation-element slots of MSA declaration lines, build an establishment line, and classify
 * situation-change motifs for a declaration period. Almost every value written to a line is paired
 * with an "Initial" twin, which is set to the same value when the line is built or reset. The slot
 * accessors take a 1-based index: 1 to 7 on establishment lines and 1 to 5 on remuneration lines.
 * The suspension and resumption predicates feed RepriseDansDeclaration, which checks whether a
 * resumption falls inside the declaration dates. The profile-variable helpers detect NIVEAU and
 * COEFFICIENT versions that end inside the period and write the combined value into the
 * contract-elements line returned by GetEltsContrat.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Dossier;
using AlteTra.CalculsDADSU;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDADSU;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.DeclarationMSA
{
    /// <summary>
    /// outils MSA
    /// </summary>
    public static partial class MSAPaieHelper
	{
        /// <summary>
        /// Reads slot indice of an establishment line into its current and initial type, label and
        /// value. The guard checks only the upper bound. Indice 8 returns false with the defaults.
        /// Indice 0 or a negative number passes the guard, matches no case, and still returns true
        /// with the defaults, so a true result does not prove that a slot was read.
        /// </summary>
        static private bool GetAllValeurElementPE41(ILigneMSAEtablissement ligne, 
                                             int indice,
                                            out string typeElement,
                                            out string libelleElement,
                                            out decimal? valeurElement,
                                            out string typeElementInitial,
                                            out string libelleElementInitial,
                                            out decimal? valeurElementInitiale)
        {
            // Stays false unless the line is non-null and the index passes the upper-bound check.
            bool Return = false;

            // C# requires every out parameter to be assigned on every path, so defaults are set
            // first. These empty strings and zeros are what the caller gets when false is returned
            // or no case matches.
            typeElement = string.Empty;
            libelleElement = string.Empty;
            // Assigning the non-nullable zero makes the default value 0 rather than null. A caller
            // reading an unknown slot therefore sees 0, not a missing value.
            decimal valElt = 0;
            valeurElement = valElt;
            typeElementInitial = string.Empty;
            valeurElementInitiale = valElt;
            libelleElementInitial = string.Empty;

            // Only the upper bound of the index is tested here, so values of 1 and below all reach
            // the switch.
            if (ligne != null && indice <= 7)
            {
                switch (indice)
                {
                    case 1:
                        typeElement = ligne.TypeElementCalcul1;
                        valeurElement = ligne.ValeurElementCalcul1;
                        libelleElement = ligne.LibelleElementCalcul1;
                        typeElementInitial = ligne.TypeElementCalcul1Initial;
                        valeurElementInitiale = ligne.ValeurElementCalcul1Initiale;
                        libelleElementInitial = ligne.LibelleElementCalcul1Initial;
                        break;
                    case 2:
                        typeElement = ligne.TypeElementCalcul2;
                        valeurElement = ligne.ValeurElementCalcul2;
                        libelleElement = ligne.LibelleElementCalcul2;
                        typeElementInitial = ligne.TypeElementCalcul2Initial;
                        valeurElementInitiale = ligne.ValeurElementCalcul2Initiale;
                        libelleElementInitial = ligne.LibelleElementCalcul2Initial;
                        break;
                    case 3:
                        typeElement = ligne.TypeElementCalcul3;
                        valeurElement = ligne.ValeurElementCalcul3;
                        libelleElement = ligne.LibelleElementCalcul3;
                        typeElementInitial = ligne.TypeElementCalcul3Initial;
                        valeurElementInitiale = ligne.ValeurElementCalcul3Initiale;
                        libelleElementInitial = ligne.LibelleElementCalcul3Initial;
                        break;
                    case 4:
                        typeElement = ligne.TypeElementCalcul4;
                        valeurElement = ligne.ValeurElementCalcul4;
                        libelleElement = ligne.LibelleElementCalcul4;
                        typeElementInitial = ligne.TypeElementCalcul4Initial;
                        valeurElementInitiale = ligne.ValeurElementCalcul4Initiale;
                        libelleElementInitial = ligne.LibelleElementCalcul4Initial;
                        break;
                    case 5:
                        typeElement = ligne.TypeElementCalcul5;
                        valeurElement = ligne.ValeurElementCalcul5;
                        libelleElement = ligne.LibelleElementCalcul5;
                        typeElementInitial = ligne.TypeElementCalcul5Initial;
                        valeurElementInitiale = ligne.ValeurElementCalcul5Initiale;
                        libelleElementInitial = ligne.LibelleElementCalcul5Initial;
                        break;
                    case 6:
                        typeElement = ligne.TypeElementCalcul6;
                        valeurElement = ligne.ValeurElementCalcul6;
                        libelleElement = ligne.LibelleElementCalcul6;
                        typeElementInitial = ligne.TypeElementCalcul6Initial;
                        valeurElementInitiale = ligne.ValeurElementCalcul6Initiale;
                        libelleElementInitial = ligne.LibelleElementCalcul6Initial;
                        break;
                    case 7:
                        typeElement = ligne.TypeElementCalcul7;
                        valeurElement = ligne.ValeurElementCalcul7;
                        libelleElement = ligne.LibelleElementCalcul7;
                        typeElementInitial = ligne.TypeElementCalcul7Initial;
                        valeurElementInitiale = ligne.ValeurElementCalcul7Initiale;
                        libelleElementInitial = ligne.LibelleElementCalcul7Initial;
                        break;
                }
                // Set after the switch whatever the index matched, so any index up to 7 counts as
                // success.
                Return = true;
            }

            return Return;
        }

        /// <summary>
        /// Creates a new establishment line through DeclarationMSAManager and fills it from the
        /// declaration, the enterprise line and the MSA establishment. Each field is copied into
        /// its Initial twin right after it is set. The line is appended to listeLignesEtablissement
        /// before it is returned, so a caller must not add it to that list a second time.
        /// </summary>
        static private ILigneMSAEtablissement CreerLigneEtablissement(IMSA msa, 
                                                                      ILigneMSAEntreprise msaEntreprise, 
                                                                      IMSAEtablissement msaEtablissement,
                                                                      List<ILigneMSAEtablissement> listeLignesEtablissement,
                                                                      string uniteGestionMSAEmetteur,
                                                                      IPaieMainManager mainManager,
                                                                      byte asyncProgress)
        {
            ILigneMSAEtablissement ligneEtablissement = mainManager.DeclarationMSAManager.CreateLigneMSAEtablissement();
            
            // Every line built here gets order number 1. No counter is kept across calls.
            int numeroOrdre = 1;

            ligneEtablissement.IdMSA = msa.InstanceId;
            ligneEtablissement.IdMSAEntite = msaEtablissement.InstanceId;
            ligneEtablissement.NumeroOrdre = numeroOrdre;
            ligneEtablissement.Code = msaEtablissement.Code;

            ligneEtablissement.RaisonSociale = msaEtablissement.RaisonSociale;
            // The Initial copy reads back from the line rather than from the source, so it mirrors
            // exactly what the setter stored.
            ligneEtablissement.RaisonSocialeInitiale = ligneEtablissement.RaisonSociale;
            
            ligneEtablissement.IdentifiantEntreprise = msaEntreprise.IdentifiantEntreprise;
            // The enterprise identifier comes from the enterprise line, not from the
            // establishment.
            ligneEtablissement.IdentifiantEntrepriseInitial = ligneEtablissement.IdentifiantEntreprise;    // attention pas la RS -> rupture interface

            ligneEtablissement.IdentifiantEtablissement = msaEtablissement.IdentifiantMSA;
            ligneEtablissement.IdentifiantEtablissementInitial = ligneEtablissement.IdentifiantEtablissement;

            // The establishment is looked up by primary key. If it is null, or has no
            // EtablissementDeclarations, the activity code and its Initial twin keep the values
            // the line was created with.
            IEtablissement etablissement = mainManager.DossierManager.GetEtablissementByPK(msaEtablissement.IdEtablissement);
            if (etablissement != null)
            {
                if (etablissement.EtablissementDeclarations != null)
                {
                    // An empty code leaves the line's default activity code in place, but the
                    // Initial twin is still copied from it on the next step.
                    if (! string.IsNullOrEmpty(etablissement.EtablissementDeclarations.MSACodeActiviteProfessionnelle))
                    {
                        ligneEtablissement.CodeActiviteProfessionnelle = etablissement.EtablissementDeclarations.MSACodeActiviteProfessionnelle;
                    }
                    ligneEtablissement.CodeActiviteProfessionnelleInitial = ligneEtablissement.CodeActiviteProfessionnelle;
                }
            }

            // regle bloquante: unite gestion msa alimn collect v5, obligatoire
            if (!msa.LUCEA)
            {
                // In the non-LUCEA path, the management unit comes from the establishment's
                // declaration settings, with "99" as the fallback when that setting is empty. If
                // the establishment or its declarations are missing, neither assignment runs and
                // the unit keeps its created value.
                if (etablissement != null)
                {
                    if (etablissement.EtablissementDeclarations != null)
                    {
                        if (!string.IsNullOrEmpty(etablissement.EtablissementDeclarations.MSAUniteGestion))
                        {
                            ligneEtablissement.UniteGestionMSA = etablissement.EtablissementDeclarations.MSAUniteGestion;
                        }
                        else
                        {
                            ligneEtablissement.UniteGestionMSA = "99";
                        }
                    }
                }
            }
            else // LUCEA
            {
                // In the LUCEA path, the unit comes from the emitter value passed in by the
                // caller, again with "99" as the fallback when it is null or empty. The
                // establishment record is not consulted here.
                if (!string.IsNullOrEmpty(uniteGestionMSAEmetteur))
                {
                    ligneEtablissement.UniteGestionMSA = uniteGestionMSAEmetteur;
                }
                else
                {
                    ligneEtablissement.UniteGestionMSA = "99";
                }
            }
            // Copied after both branches, so the Initial twin holds whichever unit was finally
            // chosen, or the untouched default.
            ligneEtablissement.UniteGestionMSAInitiale = ligneEtablissement.UniteGestionMSA;

            // The period dates are taken directly from the declaration, so every establishment
            // line built for one declaration shares the same dates.
            ligneEtablissement.DateDebutPeriode = msa.DateDebut;
            ligneEtablissement.DateDebutPeriodeInitiale = ligneEtablissement.DateDebutPeriode;
            ligneEtablissement.DateFinPeriode = msa.DateFin;
            ligneEtablissement.DateFinPeriodeInitiale = ligneEtablissement.DateFinPeriode;
            // The CICE headcount always starts at zero here, and its Initial twin is set to match.
            ligneEtablissement.EffectifCICE = 0;
            ligneEtablissement.EffectifCICEInitial = ligneEtablissement.EffectifCICE;
            // The list is owned by the caller. This call appends to it, so building twice for the
            // same establishment yields two entries.
            listeLignesEtablissement.Add(ligneEtablissement);

            return ligneEtablissement;
        }

        /// <summary>
        /// Resets remuneration slots 1 to 5 to an empty type, an empty label and a value of 0.
        /// Because true is passed for avecValeurInitiale, the Initial twins are reset to the same
        /// values.
        /// </summary>
        static private void CleanValeursElementPE31(ILigneMSARemunerationSalaires1 ligne)
        {
            for (int i = 1; i <= 5; i++)
            {
                SetValeurElementPE31(ligne,
                             i,
                             string.Empty,
                             string.Empty,
                             0,
                             true);
            }
        }

        /// <summary>
        /// Writes all six fields of one remuneration slot from separate arguments, so the current
        /// and initial values may differ. Used with GetAllValeurElementPE31, it can copy a slot
        /// whole, including a differing initial value. Index handling matches the getter: above 5
        /// returns false and writes nothing, while 0 or below returns true and writes nothing.
        /// </summary>
        static private bool SetAllValeurElementPE31(ILigneMSARemunerationSalaires1 ligne,
                                             int indice,
                                             string typeElement,
                                             string libelleElement,
                                             decimal? valeurElement,
                                             string typeElementInitial,
                                             string libelleElementInitial,
                                             decimal? valeurElementInitiale)
        {
            bool Return = false;

            // Only the upper bound is checked. An index of 0 or below skips every case yet still
            // reports success.
            if (ligne != null && indice <= 5)
            {
                switch (indice)
                {
                    case 1:
                        ligne.TypeElementCalcul1 = typeElement;
                        ligne.ValeurElementCalcul1 = valeurElement;
                        ligne.LibelleElementCalcul1 = libelleElement;
                        ligne.TypeElementCalcul1Initial = typeElementInitial;
                        ligne.ValeurElementCalcul1Initiale = valeurElementInitiale;
                        ligne.LibelleElementCalcul1Initial = libelleElementInitial;
                        break;
                    case 2:
                        ligne.TypeElementCalcul2 = typeElement;
                        ligne.ValeurElementCalcul2 = valeurElement;
                        ligne.LibelleElementCalcul2 = libelleElement;
                        ligne.TypeElementCalcul2Initial = typeElementInitial;
                        ligne.ValeurElementCalcul2Initiale = valeurElementInitiale;
                        ligne.LibelleElementCalcul2Initial = libelleElementInitial;
                        break;
                    case 3:
                        ligne.TypeElementCalcul3 = typeElement;
                        ligne.ValeurElementCalcul3 = valeurElement;
                        ligne.LibelleElementCalcul3 = libelleElement;
                        ligne.TypeElementCalcul3Initial = typeElementInitial;
                        ligne.ValeurElementCalcul3Initiale = valeurElementInitiale;
                        ligne.LibelleElementCalcul3Initial = libelleElementInitial;
                        break;
                    case 4:
                        ligne.TypeElementCalcul4 = typeElement;
                        ligne.ValeurElementCalcul4 = valeurElement;
                        ligne.LibelleElementCalcul4 = libelleElement;
                        ligne.TypeElementCalcul4Initial = typeElementInitial;
                        ligne.ValeurElementCalcul4Initiale = valeurElementInitiale;
                        ligne.LibelleElementCalcul4Initial = libelleElementInitial;
                        break;
                    case 5:
                        ligne.TypeElementCalcul5 = typeElement;
                        ligne.ValeurElementCalcul5 = valeurElement;
                        ligne.LibelleElementCalcul5 = libelleElement;
                        ligne.TypeElementCalcul5Initial = typeElementInitial;
                        ligne.ValeurElementCalcul5Initiale = valeurElementInitiale;
                        ligne.LibelleElementCalcul5Initial = libelleElementInitial;
                        break;
                }
                // Success is set after the switch, whether or not a case matched.
                Return = true;
            }

            return Return;
        }

        /// <summary>
        /// Writes the current type, label and value of one remuneration slot. With
        /// avecValeurInitiale true, the same three values overwrite the Initial twins. With false,
        /// existing initial values are kept and only nulls are replaced by an empty string or 0.
        /// For example, if the initial value is 12.5 and the call passes 20 with false, the current
        /// value becomes 20 and the initial stays 12.5. If the initial value is null instead, it
        /// becomes 0.
        /// </summary>
        static private bool SetValeurElementPE31(ILigneMSARemunerationSalaires1 ligne,
                                            int indice,
                                            string typeElement,
                                            string libelleElement,
                                            decimal? valeurElement,
                                            bool avecValeurInitiale)
        {
            bool Return = false;
            
            if (ligne != null && indice <= 5)
            {
                switch (indice)
                {
                    case 1:
                        ligne.TypeElementCalcul1 = typeElement;
                        ligne.ValeurElementCalcul1 = valeurElement;
                        ligne.LibelleElementCalcul1 = libelleElement;
                        // This branch decides whether the call also sets the baseline or only
                        // changes the current value.
                        if (avecValeurInitiale)
                        {
                            ligne.TypeElementCalcul1Initial = typeElement;
                            ligne.ValeurElementCalcul1Initiale = valeurElement;
                            ligne.LibelleElementCalcul1Initial = libelleElement;
                        }
                        else
                        {
                            // Filling nulls here means that, after any set, a slot's initial
                            // fields are never null, even when the caller chose not to overwrite
                            // them.
                            if (ligne.TypeElementCalcul1Initial == null)
                            {
                                ligne.TypeElementCalcul1Initial = String.Empty;
                            }
                            if (!ligne.ValeurElementCalcul1Initiale.HasValue)
                            {
                                ligne.ValeurElementCalcul1Initiale = 0;
                            }
                            if (ligne.LibelleElementCalcul1Initial == null)
                            {
                                ligne.LibelleElementCalcul1Initial = String.Empty;
                            }
                       }
                        break;
                    // Slots 2 to 5 repeat slot 1's logic on their own numbered fields. A change to
                    // one case has to be repeated in each of the others.
                    case 2:
                        ligne.TypeElementCalcul2 = typeElement;
                        ligne.ValeurElementCalcul2 = valeurElement;
                        ligne.LibelleElementCalcul2 = libelleElement;
                        if (avecValeurInitiale)
                        {
                            ligne.TypeElementCalcul2Initial = typeElement;
                            ligne.ValeurElementCalcul2Initiale = valeurElement;
                            ligne.LibelleElementCalcul2Initial = libelleElement;
                        }
                        else
                        {
                            if (ligne.TypeElementCalcul2Initial == null)
                            {
                                ligne.TypeElementCalcul2Initial = String.Empty;
                            }
                            if (!ligne.ValeurElementCalcul2Initiale.HasValue)
                            {
                                ligne.ValeurElementCalcul2Initiale = 0;
                            }
                            if (ligne.LibelleElementCalcul2Initial == null)
                            {
                                ligne.LibelleElementCalcul2Initial = String.Empty;
                            }
                        }
                        break;
                    case 3:
                        ligne.TypeElementCalcul3 = typeElement;
                        ligne.ValeurElementCalcul3 = valeurElement;
                        ligne.LibelleElementCalcul3 = libelleElement;
                        if (avecValeurInitiale)
                        {
                            ligne.TypeElementCalcul3Initial = typeElement;
                            ligne.ValeurElementCalcul3Initiale = valeurElement;
                            ligne.LibelleElementCalcul3Initial = libelleElement;
                        }
                        else
                        {
                            if (ligne.TypeElementCalcul3Initial == null)
                            {
                                ligne.TypeElementCalcul3Initial = String.Empty;
                            }
                            if (!ligne.ValeurElementCalcul3Initiale.HasValue)
                            {
                                ligne.ValeurElementCalcul3Initiale = 0;
                            }
                            if (ligne.LibelleElementCalcul3Initial == null)
                            {
                                ligne.LibelleElementCalcul3Initial = String.Empty;
                            }
                        }
                        break;
                    case 4:
                        ligne.TypeElementCalcul4 = typeElement;
                        ligne.ValeurElementCalcul4 = valeurElement;
                        ligne.LibelleElementCalcul4 = libelleElement;
                        if (avecValeurInitiale)
                        {
                            ligne.TypeElementCalcul4Initial = typeElement;
                            ligne.ValeurElementCalcul4Initiale = valeurElement;
                            ligne.LibelleElementCalcul4Initial = libelleElement;
                        }
                        else
                        {
                            if (ligne.TypeElementCalcul4Initial == null)
                            {
                                ligne.TypeElementCalcul4Initial = String.Empty;
                            }
                            if (!ligne.ValeurElementCalcul4Initiale.HasValue)
                            {
                                ligne.ValeurElementCalcul4Initiale = 0;
                            }
                            if (ligne.LibelleElementCalcul4Initial == null)
                            {
                                ligne.LibelleElementCalcul4Initial = String.Empty;
                            }
                        }
                        break;
                    case 5:
                        ligne.TypeElementCalcul5 = typeElement;
                        ligne.ValeurElementCalcul5 = valeurElement;
                        ligne.LibelleElementCalcul5 = libelleElement;
                        if (avecValeurInitiale)
                        {
                            ligne.TypeElementCalcul5Initial = typeElement;
                            ligne.ValeurElementCalcul5Initiale = valeurElement;
                            ligne.LibelleElementCalcul5Initial = libelleElement;
                        }
                        else
                        {
                            if (ligne.TypeElementCalcul5Initial == null)
                            {
                                ligne.TypeElementCalcul5Initial = String.Empty;
                            }
                            if (!ligne.ValeurElementCalcul5Initiale.HasValue)
                            {
                                ligne.ValeurElementCalcul5Initiale = 0;
                            }
                            if (ligne.LibelleElementCalcul5Initial == null)
                            {
                                ligne.LibelleElementCalcul5Initial = String.Empty;
                            }
                        }
                        break;
                }
                // Success is reported for any index up to 5, including one that matched no case.
                Return = true;
            }

            return Return;
        }

        /// <summary>
        /// The out values for the initial copy are filled from the Initial fields of the line, so
        /// callers receive the current and the initial value of each element.
        /// </summary>
        static private bool GetAllValeurElementPE31(ILigneMSARemunerationSalaires1 ligne,
                                                   int indice,
                                                   out string typeElement,
                                                   out string libelleElement,
                                                   out decimal? valeurElement,
                                                   out string typeElementInitial,
                                                   out string libelleElementInitial,
                                                   out decimal? valeurElementInitiale)
            {
                // Stays false when the line is null or the index is above 5.
                bool Return = false;

                // Out parameters need a value on every path. These defaults, with 0 rather than
                // null for the values, are what a caller gets when nothing is read.
                typeElement = string.Empty;
                libelleElement = string.Empty;
                decimal valElt = 0;
                valeurElement = valElt;
                typeElementInitial = string.Empty;
                libelleElementInitial = string.Empty;
                valeurElementInitiale = valElt;

                // Same upper-bound-only guard as the setters. An index of 0 or below returns true
                // with the defaults.
                if (ligne != null && indice <= 5)
                {
                    switch (indice)
                    {
                        case 1:
                            typeElement = ligne.TypeElementCalcul1;
                            valeurElement = ligne.ValeurElementCalcul1;
                            libelleElement = ligne.LibelleElementCalcul1;
                            typeElementInitial = ligne.TypeElementCalcul1Initial;
                            valeurElementInitiale = ligne.ValeurElementCalcul1Initiale;
                            libelleElementInitial = ligne.LibelleElementCalcul1Initial;
                            break;
                        case 2:
                            typeElement = ligne.TypeElementCalcul2;
                            valeurElement = ligne.ValeurElementCalcul2;
                            libelleElement = ligne.LibelleElementCalcul2;
                            typeElementInitial = ligne.TypeElementCalcul2Initial;
                            valeurElementInitiale = ligne.ValeurElementCalcul2Initiale;
                            libelleElementInitial = ligne.LibelleElementCalcul2Initial;
                            break;
                        case 3:
                            typeElement = ligne.TypeElementCalcul3;
                            valeurElement = ligne.ValeurElementCalcul3;
                            libelleElement = ligne.LibelleElementCalcul3;
                            typeElementInitial = ligne.TypeElementCalcul3Initial;
                            valeurElementInitiale = ligne.ValeurElementCalcul3Initiale;
                            libelleElementInitial = ligne.LibelleElementCalcul3Initial;
                            break;
                        case 4:
                            typeElement = ligne.TypeElementCalcul4;
                            valeurElement = ligne.ValeurElementCalcul4;
                            libelleElement = ligne.LibelleElementCalcul4;
                            typeElementInitial = ligne.TypeElementCalcul4Initial;
                            valeurElementInitiale = ligne.ValeurElementCalcul4Initiale;
                            libelleElementInitial = ligne.LibelleElementCalcul4Initial;
                            break;
                        case 5:
                            typeElement = ligne.TypeElementCalcul5;
                            valeurElement = ligne.ValeurElementCalcul5;
                            libelleElement = ligne.LibelleElementCalcul5;
                            typeElementInitial = ligne.TypeElementCalcul5Initial;
                            valeurElementInitiale = ligne.ValeurElementCalcul5Initiale;
                            libelleElementInitial = ligne.LibelleElementCalcul5Initial;
                            break;
                    }
                    // Reached for any index up to 5, whether or not a case matched.
                    Return = true;
                }

                return Return;
            }

            /// <summary>
            /// Reads only the current type, label and value of one remuneration slot and ignores
            /// the Initial twins. It is the read counterpart of SetValeurElementPE31.
            /// </summary>
            static private bool GetValeurElementPE31(ILigneMSARemunerationSalaires1 ligne,
                                                    int indice,
                                                    out string typeElement,
                                                    out string libelleElement,
                                                    out decimal? valeurElement)
            {
                // Returned false only when the line is null or the index exceeds 5.
                bool Return = false;

                typeElement = string.Empty;
                libelleElement = string.Empty;
                decimal valElt = 0;
                // The default value is 0, not null, so a failed read cannot be told apart from a
                // stored 0 by its value alone.
                valeurElement = valElt;

                if (ligne != null && indice <= 5)
                {
                    switch (indice)
                    {
                        case 1:
                            typeElement = ligne.TypeElementCalcul1;
                            valeurElement = ligne.ValeurElementCalcul1;
                            libelleElement = ligne.LibelleElementCalcul1;
                            break;
                        case 2:
                            typeElement = ligne.TypeElementCalcul2;
                            valeurElement = ligne.ValeurElementCalcul2;
                            libelleElement = ligne.LibelleElementCalcul2;
                            break;
                        case 3:
                            typeElement = ligne.TypeElementCalcul3;
                            valeurElement = ligne.ValeurElementCalcul3;
                            libelleElement = ligne.LibelleElementCalcul3;
                            break;
                        case 4:
                            typeElement = ligne.TypeElementCalcul4;
                            valeurElement = ligne.ValeurElementCalcul4;
                            libelleElement = ligne.LibelleElementCalcul4;
                            break;
                        case 5:
                            typeElement = ligne.TypeElementCalcul5;
                            valeurElement = ligne.ValeurElementCalcul5;
                            libelleElement = ligne.LibelleElementCalcul5;
                            break;
                    }
                    Return = true;
                }

                return Return;
            }

            /// <summary>
            /// Fills the identity part of a situation-dates line. Enterprise, establishment and
            /// activity code come from the establishment line, and the employee fields come from
            /// the salarie, each with its Initial twin. The activity dates themselves are not set
            /// here, so the caller must fill them separately.
            /// </summary>
            static private void InitchgtSituDates(ILigneMSASituationDatesActivite newDate, IMSA msa, ISalarie salarie, ILigneMSAEtablissement ligneEtablissement)
            {
                newDate.IdentifiantEntreprise = ligneEtablissement.IdentifiantEntreprise;
                newDate.IdentifiantEntrepriseInitial = newDate.IdentifiantEntreprise;
                newDate.IdentifiantEtablissement = ligneEtablissement.IdentifiantEtablissement;
                newDate.IdentifiantEtablissementInitial = newDate.IdentifiantEtablissement;
                newDate.CodeActiviteProfessionnelle = ligneEtablissement.CodeActiviteProfessionnelle;
                newDate.CodeActiviteProfessionnelleInitial = newDate.CodeActiviteProfessionnelle;
                // The employee identifier is the salarie's NoSSNumero.
                newDate.IdentifiantSalarie = salarie.NoSSNumero;
                newDate.IdentifiantSalarieInitial = newDate.IdentifiantSalarie;
                newDate.DateNaissance = salarie.DateNaissance;
                newDate.DateNaissanceInitiale = newDate.DateNaissance;
                newDate.NomSalarie = salarie.Nom;
                newDate.NomSalarieInitial = newDate.NomSalarie;
                newDate.PrenomSalarie = salarie.Prenom;
                newDate.PrenomSalarieInitial = newDate.PrenomSalarie;
            }

            /// <summary>
            /// True when the motif equals "99" or one of the listed three-digit codes. The
            /// comparison is exact, ordinal string equality, so a null or empty motif gives false,
            /// and "97" does not match "097".
            /// </summary>
            static private bool RepriseActivite(string motif)
            {
                // The listed codes are compared as text exactly as written. Padding or trimming by
                // the caller changes the result.
                return
                    motif == "99" ||
                    (motif == "097"
                    || motif == "003"
                    || motif == "057"
                    || motif == "069"
                    || motif == "097"
                    || motif == "121"
                   );
            }

            /// <summary>
            /// True when the change's MotifMSA is one of the listed two-digit codes, from "01" to
            /// "10" except "06". Only MotifMSA is examined, so a change with a null MotifMSA gives
            /// false.
            /// </summary>
            static private bool DebutSuspensionContrat(ISalarieChangementSituationDADSU chgtSitu)
            {
                return
                    (
                    chgtSitu.MotifMSA == "01"
                    || chgtSitu.MotifMSA == "02"
                    || chgtSitu.MotifMSA == "03"
                    || chgtSitu.MotifMSA == "04"
                    || chgtSitu.MotifMSA == "05"
                    || chgtSitu.MotifMSA == "07"
                    || chgtSitu.MotifMSA == "08"
                    || chgtSitu.MotifMSA == "09"
                    || chgtSitu.MotifMSA == "10"
                     );
            }

            /// <summary>
            /// True for a suspension start, or for a resumption. For the resumption test, MotifMSA
            /// is used when it is set, and Motif otherwise. For example, an empty MotifMSA with a
            /// Motif of "003" gives true through RepriseActivite. A MotifMSA of "06" is neither a
            /// start code nor a resumption code, so the result is false.
            /// </summary>
            static private bool SuspensionContrat(ISalarieChangementSituationDADSU chgtSitu)
            {
                if (DebutSuspensionContrat(chgtSitu))
                    return true;
                // The fallback to Motif applies only to the resumption test.
                // DebutSuspensionContrat above never looks at Motif.
                return RepriseActivite(string.IsNullOrEmpty(chgtSitu.MotifMSA) ? chgtSitu.Motif : chgtSitu.MotifMSA);
            }

            /// <summary>
            /// Returns true if any change classed as a resumption is dated strictly after the
            /// suspension start and inside the declaration window. The loop stops at the first
            /// match, so the sort order changes only how many items are visited, not the result.
            /// </summary>
            static private bool RepriseDansDeclaration(UbiList<ISalarieChangementSituationDADSU> listeChangementsSituation,
                                                       UbiDate dateDebutSuspension, IMSA msa)
            {
                bool Return = false;
                // The changes are walked in the order SortedBy returns for the date key prefixed
                // with "-".
                foreach (ISalarieChangementSituationDADSU chgtSitu in listeChangementsSituation.SortedBy("-" + CstSalarieChangementSituationDADSU.DateChangement))
                {
                    // The motif is chosen the same way as in SuspensionContrat: MotifMSA if set,
                    // otherwise Motif.
                    if (RepriseActivite(string.IsNullOrEmpty(chgtSitu.MotifMSA) ? chgtSitu.Motif : chgtSitu.MotifMSA))
                    {
                        // A resumption dated on the suspension start day itself does not count,
                        // because the comparison is strict.
                        if (PaieOutils.CompareNullableProperty(chgtSitu.DateChangement, dateDebutSuspension) > 0)
                        {
                            // The window runs from the day before the declaration start through
                            // the declaration end, both inclusive. For a 1 to 31 March
                            // declaration, a resumption on 28 February qualifies if it follows the
                            // suspension start, while one on 1 April does not.
                            if (PaieOutils.CompareNullableProperty(chgtSitu.DateChangement, msa.DateDebut.SubtractDays(1)) >= 0 && PaieOutils.CompareNullableProperty(chgtSitu.DateChangement, msa.DateFin) <= 0) // on a une reprise d'acti dans la déclaration
                            {
                                Return = true;
                                break;
                            }
                        }
                    }
                }

                return Return;
            }

            /// <summary>
            /// Resolves the establishment an employee's position pointed to at dateEffet. It reads
            /// the historical IdEtablissement through GetValeurAtDate and falls back to the
            /// position's current establishment when no Guid is found. The lookup by primary key
            /// may still return null.
            /// </summary>
            static private IEtablissement GetEtablissementAtDate(UbiDate dateEffet, ISalariePoste salariePoste, UbiList<ISalariePosteHistorique> historiques, IPaieMainManager mainManager)
            {
                // The "as Guid?" cast gives null both when no value exists and when the value is
                // not a Guid, and both cases take the fallback.
                Guid? valeur = salariePoste.GetValeurAtDate(CstSalariePoste.IdEtablissement, dateEffet, historiques) as Guid?;
                if (!valeur.HasValue)
                {
                    return salariePoste.Etablissement;
                }
                return mainManager.DossierManager.GetEtablissementByPK(valeur.Value);
            }

            /// <summary>
            /// For one profile variable, it looks for dated versions whose end falls just before a
            /// day inside the declaration period. It reads the variable's value on that following
            /// day, finds the employee's establishment line for that date, and writes the
            /// coefficient followed by the level into NiveauCoefHierarchique and its Initial twin.
            /// For example, a version ending 14 March in a March declaration gives a change date of
            /// 15 March. With COEFFICIENT "150" and NIVEAU "2", the result is "1502".
            /// </summary>
            static private void GetValeurElementProfilVariableSiExiste(string aliasUnique, ISalariePosteProfil salariePosteProfil, ISalarie salarie, IMSA msa, IMSASalarie msaSalarie, List<ILigneMSAAncetre> lignesSalaries, List<ILigneMSAEtablissement> lignesEtablissement, Dictionary<UbiDate, ILigneMSASituationEltsContrat> lignesElements, IPaieMainManager mainManager)
            {
                string paramValeur = null;
                // The alias is normalised through GetAliasUnique before the lookup. An unknown
                // variable, or a profile without that element, ends the method without writing
                // anything.
                IVariable variable = mainManager.PlanPaieManager.GetVariableByAliasUnique(PaieHelperObject.GetAliasUnique(aliasUnique));
                if (variable != null)
                {
                    IElementProfilVariable profilEltVariable = salariePosteProfil.GetElementProfilVariableByVariable(variable.InstanceId);
                    if (profilEltVariable != null)
                    {
                        IElementProfilVariableVersion versionToUse = null;
                        foreach (IElementProfilVariableVersion version in profilEltVariable.Versions)
                        {
                            // An undated version is remembered only if it is the first one met. It
                            // takes no part in the change-date logic below.
                            if (version.DateFin == null && version.DateDebut == null)
                            {
                                if (versionToUse == null)
                                {
                                    versionToUse = version;
                                }
                            }
                            else
                            {
                                // A version with a start date but no end date produces no change
                                // date, so it is skipped by the period check.
                                UbiDate dateChangement = null;
                                if (version.DateFin != null)
                                {
                                    dateChangement = version.DateFin.AddDays(1);
                                }

                                // Both bounds are inclusive, so a version ending on the last day
                                // before the declaration starts still counts, since its following
                                // day is the first day of the period.
                                if (dateChangement != null && PaieOutils.CompareNullableProperty(dateChangement, msa.DateDebut) >= 0 && PaieOutils.CompareNullableProperty(dateChangement, msa.DateFin) <= 0)
                                {
                                    // The value is read on the day after the old version ends, so
                                    // it is the value that takes effect from the change date.
                                    paramValeur = DeclarationsHelper.GetValeurVariableAtDate(aliasUnique, version.DateFin.AddDays(1), salariePosteProfil, mainManager);
                                    if (!string.IsNullOrEmpty(paramValeur))
                                    {

                                        ILigneMSASituationEltsContrat eltsContrat = null;

                                        // The establishment at the change date comes from the
                                        // employee's position, so a transfer during the period
                                        // directs the update to the matching establishment line.
                                        IEtablissement etablissement = salarie.SalariePoste.GetEtablissementAtDate(dateChangement);

                                        // Establishment lines are matched by Code. If no line has
                                        // that code, nothing is written for this version.
                                        ILigneMSAEtablissement ligneEtablissement = lignesEtablissement.Find(item => item.Code == etablissement.Code);
                                        if (ligneEtablissement != null)
                                        {
                                            // The alias is compared exactly as received against
                                            // these literals. Any other alias reads its value but
                                            // writes nothing.
                                            if (aliasUnique == "COEFFICIENT")
                                            {
                                                // The partner variable is read at the same change
                                                // date, so both halves of the combined value come
                                                // from the same day.
                                                string param2Valeur = DeclarationsHelper.GetValeurVariableAtDate("NIVEAU", dateChangement, salariePosteProfil, mainManager);
                                                // GetEltsContrat receives the date-keyed dictionary
                                                // of contract-element lines and may return null. In
                                                // that case the combined value is dropped.
                                                eltsContrat = GetEltsContrat(dateChangement, msa, msaSalarie, salarie, ligneEtablissement, lignesElements, lignesSalaries, mainManager);
                                                if (eltsContrat != null)
                                                {
                                                    // The coefficient always comes first and the level
                                                    // second, whichever of the two variables triggered
                                                    // the change.
                                                    eltsContrat.NiveauCoefHierarchique = paramValeur + param2Valeur;
                                                    eltsContrat.NiveauCoefHierarchiqueInitial = eltsContrat.NiveauCoefHierarchique;
                                                }
                                            }
                                            else if (aliasUnique == "NIVEAU")
                                            {
                                                string param1Valeur = DeclarationsHelper.GetValeurVariableAtDate("COEFFICIENT", dateChangement, salariePosteProfil, mainManager);
                                                eltsContrat = GetEltsContrat(dateChangement, msa, msaSalarie, salarie, ligneEtablissement, lignesElements, lignesSalaries, mainManager);
                                                if (eltsContrat != null)
                                                {
                                                    // Same concatenation order as the COEFFICIENT
                                                    // branch, so both branches build an identical string
                                                    // for a given date.
                                                    eltsContrat.NiveauCoefHierarchique = param1Valeur + paramValeur;
                                                    eltsContrat.NiveauCoefHierarchiqueInitial = eltsContrat.NiveauCoefHierarchique;
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Runs the change detection for NIVEAU and then for COEFFICIENT. Each call rewrites
            /// NiveauCoefHierarchique from both variables read at the change date. The caller's
            /// lists are passed in the order the callee declares them: lignesSalaries first, then
            /// the establishment lines.
            /// </summary>
            static private void GereChangementsVariableProfilSalarie(ISalariePosteProfil salariePosteProfil, ISalarie salarie, IMSA msa, IMSASalarie msaSalarie, List<ILigneMSAEtablissement> ligneEtablissements, List<ILigneMSAAncetre> lignesSalaries, Dictionary<UbiDate, ILigneMSASituationEltsContrat> lignesElements, IPaieMainManager mainManager)
            {
                GetValeurElementProfilVariableSiExiste(PaieHelperObject.GetAliasUnique("NIVEAU"), salariePosteProfil, salarie, msa, msaSalarie, lignesSalaries, ligneEtablissements, lignesElements, mainManager);
                GetValeurElementProfilVariableSiExiste(PaieHelperObject.GetAliasUnique("COEFFICIENT"), salariePosteProfil, salarie, msa, msaSalarie, lignesSalaries, ligneEtablissements, lignesElements, mainManager);
            }
    }
}
