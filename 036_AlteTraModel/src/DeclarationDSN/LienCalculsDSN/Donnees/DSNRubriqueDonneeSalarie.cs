#region Usings

using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.Declarations;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Dossier;

#endregion

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees
{
    [Serializable]
    public class DSNRubriqueDonneeSalarie : DSNRubriqueDonneePaie
    {
        #region Public: Members
        /// <summary>
        /// Built once, lazily, under _valueLock, and then shared by every instance. Fields listed
        /// here take their value from a fixed DADSU variable name instead of the DADSU rubrique
        /// with the same number. The constructor reads this map, so it must be complete before any
        /// instance is built.
        /// </summary>
        public static Dictionary<string, string> AssociationsRubriqueVariable
        {
            get
            {
                // The null check and the fill both happen inside the lock, so two threads can
                // never both fill the dictionary. A second fill would throw on the duplicate Add
                // keys.
                lock (_valueLock.SyncRoot)
                {
                    if (_associationsRubriqueVariable == null)
                    {
                        _associationsRubriqueVariable = new Dictionary<string, string>();
                        // Rubriques dont l'association diffère de [champ DSN] -> [rubrique DADSU de même numero]
                        // note : valeurs d'association fixes
                        _associationsRubriqueVariable.Add(Champ_DateNaissanceInconnue, "DATE_NAISSANCE_INCONNUE");
                        _associationsRubriqueVariable.Add(Champ_LienParenteChefEntreprise, "LIEN_PARENTE");
                        _associationsRubriqueVariable.Add(Champ_DateLienParenteChefEntreprise, "DATE_LIEN_PARENTE");
                        _associationsRubriqueVariable.Add(Champ_PseudoSiret, "PSEUDO_SIRET");
                        _associationsRubriqueVariable.Add(Champ_NumeroTechniqueTemporaire, "NUMERO_TECHNIQUE_TEMPORAIRE");
                        _associationsRubriqueVariable.Add(Champ_TravailFrontalierFiscal, "TRAVAIL_FRONTALIER_FISCAL_DSN");
                        _associationsRubriqueVariable.Add(Champ_CumulEmploiRetraite, "CUMUL_EMPLOI_RETRAITE");
                        _associationsRubriqueVariable.Add(Champ_PASTypeTaux, "PAS_TYPETAUX");
                        _associationsRubriqueVariable.Add(Champ_PASIDTaux, "PAS_IDTAUX");
                        _associationsRubriqueVariable.Add(Champ_PASTaux, "PAS_TAUX");                   
                        _associationsRubriqueVariable.Add(Champ_PASTypeTauxSalarieExclu, "PAS_TYPETAUX_EXCLU");
                        _associationsRubriqueVariable.Add(Champ_NiveauFormationIndividu, "NIVEAUFORMATION");
                        _associationsRubriqueVariable.Add(Champ_NiveauDiplome, "NIVEAUDIPLOME");
                    }
                    // Every caller gets the same instance. A key added here changes how every
                    // later-built rubrique for that field resolves its fallback value.
                    return _associationsRubriqueVariable;
                }
            }
        }

        #endregion

        #region Protected: Methods
        protected override string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
        {
            // With no payroll field name, none of the branches below can match, so the generic
            // base handling is used.
            if (_nomDonneePaie == null)
                return base.GetFromPaie(objetPaie, out valeurFinale);

            // Every value built here is provisional (valeurFinale false), including the final
            // fallback on the DADSU association.
            valeurFinale = false;

            // Examen des donnees dont les champs DSN different des champs DADSU

            #region SAL
            // -------------------------------------------
            // > Salarié
            // -------------------------------------------    

            // Code de la donnée = NoSS
            if (_nomDonneePaie == Champ_NoSS)
                return _getNoSS();

            // Code de la donnée = Nom
            if (_nomDonneePaie == Champ_NomFamille)
                return _getNomFamille();

            // Code de la donnée = Prenom
            if (_nomDonneePaie == Champ_Prenom)
                return _getPrenom();

            // Code de la donnée = NomUsage
            if (_nomDonneePaie == Champ_NomUsage)
                return _getNomUsage();

            // Code de la donnée = Sexe
            if (_nomDonneePaie == Champ_Sexe)
                return _getSexe();
            #endregion

            #region ADR
            // ----------------------
            // > Adresse du salarié
            // ----------------------
            if (_nomDonneePaie == Champ_NumeroNatureVoie)
                return _getNumeroNatureVoie();

            if (_nomDonneePaie == Champ_CodePostal)
                return _getCodePostal();

            if (_nomDonneePaie == Champ_Localite)
                return _getLocalite();

            if (_nomDonneePaie == Champ_CodeDistributionEtranger)
                return _getCodeDistributionEtranger();

            if (_nomDonneePaie == Champ_DateNaissance)
                return _getDateNaissance();
            #endregion

            #region LAN
            // ---------------------
            // > Lien -/- lieu
            // ---------------------
            if (_nomDonneePaie == Champ_CommuneNaissance)
                return _getCommuneNaissance();

            if (_nomDonneePaie == Champ_DepartementNaissance)
                return _getDepartementNaissance();

            if (_nomDonneePaie == Champ_PaysNaissance)
                return _getPaysNaissance();

            if (_nomDonneePaie == Champ_LibellePaysNaissance)
                return _getLibellePaysNaissance();

            if (_nomDonneePaie == Champ_PaysNationalite)
                return _getPaysNationalite();
            #endregion

            #region PAC
            // ------------------------------
            // > Pays de l'adresse
            // ------------------------------
            if (_nomDonneePaie == Champ_Code)
                return _getCode();

            if (_nomDonneePaie == Champ_Pays)
                return _getPays();

            if (_nomDonneePaie == Champ_CodeUE)
                return _getCodeUE();
            #endregion

            #region COM
            // ---------------------------------------
            // > Moyen de communication
            // ---------------------------------------
            if (_nomDonneePaie == Champ_ComplementLocalisation)
                return _getComplementLocalisation();

            if (_nomDonneePaie == Champ_ServiceDistribution)
                return _getServiceDistribution();

            if (_nomDonneePaie == Champ_Email)
                return _getEmail();
            #endregion
            
            #region BOE
            // ------------------------------
            // > Bénéficiaire Embauche
            // ------------------------------
            if (_nomDonneePaie == Champ_NiveauFormationIndividu)
                return _getNiveauFormationIndividu();

            if (_nomDonneePaie == Champ_NiveauDiplome)
                return _getNiveauDiplome();
            #endregion

            #region CHG
            // -------------------------------------
            // > Changement merge
            // -------------------------------------
            if (_nomDonneePaie == Champ_NumeroTechniqueTemporaire)
                return _getNumeroTechniqueTemporaire();

            if (_nomDonneePaie == Champ_DateChangement)
                return _getDateChangement();

            if (_nomDonneePaie == Champ_ChangementAutresEvenements)
                return _getChangementAutresEvenements();

            if (_nomDonneePaie == Champ_ChangementNoSS)
                return _getChangementNoSS();

            if (_nomDonneePaie == Champ_ChangementNomFamille)
                return _getChangementNomFamille();

            if (_nomDonneePaie == Champ_ChangementPrenom)
                return _getChangementPrenom();

            if (_nomDonneePaie == Champ_ChangementDateNaissance)
                return _getChangementDateNaissance();

            if (_nomDonneePaie == Champ_ChangementDepartementNaissance)
                return _getChangementDepartementNaissance();

            if (_nomDonneePaie == Champ_ChangementPaysNaissance)
                return _getChangementPaysNaissance();
            #endregion

            #region PAS

            // The PAS fields are always evaluated at period end.
            if (_nomDonneePaie == Champ_PASTaux)
                return GetTauxPAS(FinPeriode);

            if (_nomDonneePaie == Champ_PASTypeTaux)
                return GetTypeTauxPAS(FinPeriode);

            if (_nomDonneePaie == Champ_PASIDTaux)
                return GetIDTauxPAS(FinPeriode);

            // The month in error depends only on the regularisation attachment date, not on the
            // period.
            if (_nomDonneePaie == Champ_SalarieRegularisationPASMoisErreur)
                return GetRegularisationPASMoisErreur();

            #endregion

            #region PAI

            if (_nomDonneePaie == Champ_Paiement_ClasseDeRevenu)
                return GetPaiementClasseDeRevenu();

            if (_nomDonneePaie == Champ_Paiement_CotisContribSociablesDeductibles)
                return GetPaiementCotisContribSociablesDeductibles();

            if (_nomDonneePaie == Champ_Paiement_CotSocNonDeductibles)
                return GetPaiementCotSocNonDeductibles();

            if (_nomDonneePaie == Champ_Paiement_CotSalarialesComplementaires)
                return GetPaiementCotSalarialesComplementaires();

            if (_nomDonneePaie == Champ_Paiement_ContribEmployeurFraisDeSante)
                return GetPaiementContribEmployeurFraisDeSante();

            #endregion
            //Attention 
            //Une rubrique qui a le même Numero qu'une variable de l'association (voir P3DADSU_Data_Variable.csv )
            //doit avoir le champ DSNRubriquesDonnees:IsRubriqueDecimalNonPeriodeAvecUneNouvelleValeurParPeriode à false
            //sinon on ne prend la valeur de l'association qu'à la fin de période. On perd ainsi la valeur de l'association
            //qui aurait été à une date antérieure (en cas de modification de l'association en cours de période)
            return GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, _nomDonneeDADSUFixe, this);
        }

        #endregion

        #region Private: Methods

        // Donnee variable (texte):
        // 22, NoSS (13 ou 15), R, &1200,SAL,NumeroSSMDAt:NumeroSSMDP:NumeroSSmin:NumeroSS
        private string _getNoSS()
        {
            // The NIR is declared as it stands at the end of the period.
            return GetNoSSAtDate(DsnPaie, FinPeriode);
        }

        internal static string GetNoSSAtDate(DSNPaie dsnPaie, UbiDate dateReference)
        {
            var salarie = dsnPaie.GetSalarie();
            if ( salarie != null )
            {
                // Reads the NIR as of dateReference through the change history. salarie.NoSSNumero
                // is the value used when no history line applies.
                string noSS = (string)GetFromPaieAtDate_AvecHistoriques(salarie, dsnPaie.HistoriquesSalarieEnCours
                                                                                   , CstSalarie.NoSS
                                                                                   , dateReference
                                                                                   , salarie.NoSSNumero);
                if (!String.IsNullOrEmpty(noSS))
                {
                    // Only the first 13 characters are declared, so the key is dropped. For
                    // example, a 15-character value becomes its first 13 characters.
                    if (noSS.Length > 13)
                    {
                        // On ne prend que les 13 premiers caractere. La clé est exclue (15 caracteres max)
                        noSS = noSS.Substring(0, 13);
                    }

                    // The check runs after truncation, so a placeholder NIR stored with a key
                    // still matches. From P3V1 on, a placeholder is sent as no NIR at all, and the
                    // temporary technical number takes its place.
                    if (dsnPaie.VersionDSN >= AlteTra.CalculsDADSU.Main.DSN.VersionDSN_Cahier.P03V01
                        && (noSS == NirInvalide1 || noSS == NirInvalide2))
                    {
                        return null;
                    }
                }
                return noSS;
            }
            return null;
        }

        /// <summary>
        /// Lit dans les historiques l'ancien numero SS modifie ou supprime dans la periode sans date de prise en compte.
        /// </summary>
        /// <param name="listeHistoriqueSalarie"></param>
        /// <returns></returns>
        private string _getPrevNumeroSSDansPeriode(UbiList<ISalarieHistorique> listeHistoriqueSalarie)
        {
            string prevNumeroSS = null;
            // 1 recupere l'historique ou le numero SS a ete modifie sur la periode ( il existe une ligne d'historique)
            foreach (ISalarieHistorique historiqueNumeroSS in listeHistoriqueSalarie)
            {
                // History lines are found by property name. _nomProprieteNoSS must match the name
                // under which the history stores the NIR.
                if (historiqueNumeroSS.NomPropriete == _nomProprieteNoSS)
                {
                    // il s'agit du numero SS on le compare avec la periode en cours 
                    // ce numero SS a ete cree avant la date de la fin de la periode 
                    //et le numero SS a fin de validite sauvgardessss dans la periode contenant SS en cours
                    // la date de prise en compte sur 12/2021 ayant pour date d'application = 01/12/2021
                    if (historiqueNumeroSS.DateFinValidite.AddDays(1) >= DebutPeriode && historiqueNumeroSS.DateFinValidite.AddDays(1) <= FinPeriode)
                    {
                        // c'est l'historique recherche
                        // ne pas réutiliser la constante ReferenceHistoriqueNoSS qui n'existe pas dans d'autres applications Sage 
                        prevNumeroSS = historiqueNumeroSS.ValeurStockee as string;
                        // The first history line whose end of validity falls in the period wins.
                        // Later matches in the list are ignored.
                        break;
                    }
                }
            }
            // Null when the NIR did not change during the period, or when the stored value is not
            // a string.
            return prevNumeroSS;
        }


        // Donnee variable (texte):
        // 22, Numéro technique temporaire (15), R, &1200,SAL,NumeroTechniqueTemporaire
        private string _getNumeroTechniqueTemporaire()
        {
            string numeroTechniqueTemporaire = null;
            ISalarie salarie = DsnPaie.GetSalarie();
            if (salarie != null)
            {
                string prevNumeroSS = _getPrevNumeroSSDansPeriode(DsnPaie.HistoriquesSalarieEnCours);
                // Unlike GetNoSSAtDate, the default here is salarie.NoSS. Both values are truncated
                // to 13 characters, so a placeholder stored with its key still matches.
                string noSS = (string)GetFromPaieAtDate_AvecHistoriques(salarie, DsnPaie.HistoriquesSalarieEnCours
                                                                        , CstSalarie.NoSS
                                                                        , FinPeriode
                                                                        , salarie.NoSS);
                if (noSS != null && noSS.Length > 13)
                {
                    noSS = noSS.Substring(0, 13);
                }
                if (prevNumeroSS != null && prevNumeroSS.Length > 13)
                {
                    prevNumeroSS = prevNumeroSS.Substring(0, 13);
                }
                // A temporary technical number is sent only when the NIR at period end, or the NIR
                // replaced during the period, is one of the two placeholders. In every other case
                // the result stays null.
                if (noSS == NirInvalide1 || noSS == NirInvalide2 || prevNumeroSS == NirInvalide1 || prevNumeroSS == NirInvalide2)
                {
                    //Si le NIR est non affecté on envoi un numéro technique temporaire (numéro séquentiel)
                    var numeroTechniqueTemporaireSequentielString = string.Empty;

                    string nameAssociationRubriqueVariable_NumeroTechniqueTemporaire=string.Empty;
                    DSNRubriqueDonneeSalarie.AssociationsRubriqueVariable.TryGetValue(DSNRubriqueDonneeSalarie.Champ_NumeroTechniqueTemporaire, out nameAssociationRubriqueVariable_NumeroTechniqueTemporaire);
                    // The sequential number comes from the fixed NUMERO_TECHNIQUE_TEMPORAIRE
                    // variable. Without that association, no number is sent even for a placeholder
                    // NIR.
                    if (!string.IsNullOrEmpty(nameAssociationRubriqueVariable_NumeroTechniqueTemporaire))
                    {
                       numeroTechniqueTemporaireSequentielString = GetValeurDonneeDADSU(DsnPaie, salarie, nameAssociationRubriqueVariable_NumeroTechniqueTemporaire,
                                                                                       true, FinPeriode, this);
                    }

                    // An empty result is turned into null, so an empty string never reaches the
                    // declaration.
                    if (!string.IsNullOrEmpty(numeroTechniqueTemporaireSequentielString))
                    {
                        numeroTechniqueTemporaire = numeroTechniqueTemporaireSequentielString;
                    }
                }
            }

            return numeroTechniqueTemporaire;
        }

        // Donnee variable (texte):
        // 38, Nom de famille (24), R, &1200,SAL,NomNaissance:Nom
        private string _getNomFamille()
        {
            return GetNomFamilleAtDate(DsnPaie, FinPeriode);
        }

        internal static string GetNomFamilleAtDate(DSNPaie dsnPaie, UbiDate dateReference)
        {
            var salarie = dsnPaie.GetSalarie();
            if (salarie != null)
            {
                string nomFamille = (string)GetFromPaieAtDate_AvecHistoriques(salarie, dsnPaie.HistoriquesSalarieEnCours
                                                                              , CstSalarie.NomNaissance
                                                                              , dateReference
                                                                              , salarie.NomNaissance);
                // The birth name takes priority. The current name is the fallback only when the
                // birth name is null or empty at the reference date.
                if (!string.IsNullOrEmpty(nomFamille))
                    return nomFamille;

                // Nom d'origine, sinon = nom du salarie
                return (string)GetFromPaieAtDate_AvecHistoriques(salarie, dsnPaie.HistoriquesSalarieEnCours
                                                                 , CstSalarie.Nom
                                                                 , dateReference
                                                                 , salarie.Nom);
            }
            return null;
        }

        // Donnee variable (texte):
        // 24, Nom d'usage (24), R, &1200,SAL,NomUsage:Nom
        private string _getNomUsage()
        {
            ISalarie salarie = DsnPaie.GetSalarie();
            if (salarie != null)
            {
                CiviliteEnum civilite = (CiviliteEnum)GetFromPaieAtDate_AvecHistoriques(salarie, DsnPaie.HistoriquesSalarieEnCours
                                                                          , CstSalarie.Civilite
                                                                          , FinPeriode
                                                                          , salarie.Civilite);

                // For Mme, the usage name is always the current Nom at period end and NomUsage is
                // never read. This keeps the usage name aligned with a name changed in the
                // history.
                if (civilite == CiviliteEnum.Mme)
                {
                    // Pour une femme si celle ci a changé de nom le nom d'usage doit être à rattacher sur le nouveau nom de famille.
                    // le nom d'usage n'est pas valorisé en fonction de l'historique.
                    return (string)GetFromPaieAtDate_AvecHistoriques(salarie, DsnPaie.HistoriquesSalarieEnCours
                                                                      , CstSalarie.Nom
                                                                      , FinPeriode
                                                                      , salarie.Nom);
                }

                string nomUsage = (string)GetFromPaieAtDate_AvecHistoriques(salarie, DsnPaie.HistoriquesSalarieEnCours
                                                                            , CstSalarie.NomUsage
                                                                            , FinPeriode
                                                                            , salarie.NomUsage);
                // For anyone other than Mme, an empty usage name falls back to the current Nom, so
                // the field is filled whenever Nom is.
                if (string.IsNullOrEmpty(nomUsage))
                {
                    nomUsage = (string)GetFromPaieAtDate_AvecHistoriques(salarie, DsnPaie.HistoriquesSalarieEnCours
                                                                          , CstSalarie.Nom
                                                                          , FinPeriode
                                                                          , salarie.Nom);
                }
                return nomUsage;
            }
            return null;
        }

        // Donnee variable (texte):
        // 22, Prénoms/ordre d'apparition (80), R, &1200,SAL,Prenom
        private string _getPrenom()
        {
            return GetPrenomAtDate(DsnPaie, FinPeriode);
        }

        internal static string GetPrenomAtDate(DSNPaie dsnPaie, UbiDate dateReference)
        {
            var salarie = dsnPaie.GetSalarie();
            if (salarie != null)
            {
                return (string)GetFromPaieAtDate_AvecHistoriques(salarie, dsnPaie.HistoriquesSalarieEnCours
                                                                 , CstSalarie.Prenom
                                                                 , dateReference
                                                                 , salarie.Prenom);
            }
            return null;
        }

        // Donnee variable (texte):
        // 02, Sexe (1), R, &1200,SAL,Sexe
        private string _getSexe()
        {
            ISalarie salarie = DsnPaie.GetSalarie();
            if (salarie != null)
            {
                // Sex is read directly from the employee record, not through the history. Any
                // value other than Masculin or Feminin gives null.
                SexeEnum sexe = salarie.Sexe;
                if (sexe == SexeEnum.Masculin)
                    return "01";
                if (sexe == SexeEnum.Feminin)
                    return "02";
            }
            return null;
        }

        // Donnee date:
        // 30, Date de naissance (8), R, &1200,BOE,DateEmbauche
        private string _getDateNaissance()
        {
            // Passes this, so the fallback association is read in this rubrique's context.
            return _getDateNaissanceAtDate(DsnPaie, FinPeriode, this);
        }

        internal static string GetDateNaissanceAtDate(DSNPaie dsnPaie, UbiDate dateReference)
        {
            return _getDateNaissanceAtDate(dsnPaie, dateReference, null);
        }

        /// <summary>
        /// rubrique is null when called through GetDateNaissanceAtDate, so the fallback association
        /// is then read with no rubrique context.
        /// </summary>
        private static string _getDateNaissanceAtDate(DSNPaie dsnPaie, UbiDate dateReference, DSNRubriqueDonneeSalarie rubrique)
        {
            var salarie = dsnPaie.GetSalarie();
            if (salarie == null)
                return null;

            UbiDate dateNaissance = (UbiDate)GetFromPaieAtDate_AvecHistoriques(salarie, dsnPaie.HistoriquesSalarieEnCours
                                                                              , CstSalarie.DateNaissance
                                                                              , dateReference
                                                                              , salarie.DateNaissance);
            // An unset birth date converts to an empty string, which triggers the fallback below.
            string valeur = DADSUPaieDateHelper.UbiDateToString(dateNaissance);
            if (String.IsNullOrEmpty(valeur))
            {
                string nomAssociationDonneeVariableDADSU;
                // When the date is unknown, the value comes from the DATE_NAISSANCE_INCONNUE
                // association, read as of the reference date.
                AssociationsRubriqueVariable.TryGetValue(Champ_DateNaissanceInconnue, out nomAssociationDonneeVariableDADSU);
                if (!String.IsNullOrEmpty(nomAssociationDonneeVariableDADSU))
                {
                    valeur = GetValeurDonneeDADSU(dsnPaie, salarie, nomAssociationDonneeVariableDADSU, true, dateReference, rubrique);
                }
            }
            return valeur;
        }

        // Donnée alpha-numérique alignée à gauche
        // 02, Commune de naissance Code Officiel Géographique et libellé (30), R, "1200,S21.G00.30,NomCommune,DebutChaine"
        private string _getCommuneNaissance()
        {
            var salarie = DsnPaie.GetSalarie();
            if (salarie != null)
            {
                string communeNaissance = (string)GetFromPaieAtDate_AvecHistoriques(salarie, DsnPaie.HistoriquesSalarieEnCours
                                                                                  , CstSalarie.CommuneNaissance
                                                                                  , FinPeriode
                                                                                  , salarie.CommuneNaissance);
                return communeNaissance;
            }
            return null;
        }


        // Donnée alpha-numérique alignée à gauche
        // 03, Département de naissance (60), R, "1200,S21.G00.30.008,Departement,DebutChaine"                
        internal static string GetDepartementNaissanceAtDate(DSNPaie dsnPaie, UbiDate dateReference)
        {
            ISalarie salarie = dsnPaie.GetSalarie();
            if (salarie != null)
            {
                string departementNaissance = (string)GetFromPaieAtDate_AvecHistoriques(salarie, dsnPaie.HistoriquesSalarieEnCours
                                                                                        , CstSalarie.DepartementNaissance
                                                                                        , dateReference
                                                                                        , salarie.DepartementNaissance);
                return departementNaissance;
            }
            return null;
        }

        // Donnée alpha-numérique alignée à gauche
        // 03, Département de naissance (60), R, "1200,S21.G00.30.008,Departement,DebutChaine"                
        private string _getDepartementNaissance()
        {
            return GetDepartementNaissanceAtDate(DsnPaie, FinPeriode);
        }

        // Donnée alpha-numérique alignée à gauche
        // 05, Pays de naissance code officiel Géographique (5), R, "1200,S21.G00.30.009,CodePaysNaissance,DebutChaine"
        internal static string GetPaysNaissanceAtDate(DSNPaie dsnPaie, UbiDate dateReference)
        {
            ISalarie salarie = dsnPaie.GetSalarie();
            if (salarie != null)
            {
                Guid? idPaysNaissance = (Guid?)GetFromPaieAtDate_AvecHistoriques(salarie, dsnPaie.HistoriquesSalarieEnCours
                                                                                 , CstSalarie.IdPaysNaissance
                                                                                 , dateReference
                                                                                 , salarie.IdPaysNaissance);
                // No birth country in the history or on the record gives null. Otherwise the
                // country is reported as its ISO2 code.
                if (idPaysNaissance.HasValue)
                {
                    // The country is loaded from its identifier through the main manager to get
                    // its code.
                    IPays paysNaissance = PaieQueriesHelper.GetAdressePays(idPaysNaissance.Value, dsnPaie.MainManager);
                    return RubriqueDonneePaieHelper.GetPaysCodeISO2(paysNaissance);
                }
            }
            return null;
        }

        // Donnée alpha-numérique alignée à gauche
        // 05, Pays de naissance code officiel Géographique (5), R, "1200,S21.G00.30.009,CodePaysNaissance,DebutChaine"
        private string _getPaysNaissance()
        {
            return GetPaysNaissanceAtDate(DsnPaie, FinPeriode);
        }


        // Donnée alpha-numérique alignée à gauche
        // 03, Pays de naissance (30), R, "1200,S21.G00.30.009,NomPaysNaissance,DebutChaine"        
        private string _getLibellePaysNaissance()
        {
            string libellePaysNaissance = null;

            // Hack: Recherche de table de correspondance, utilisee par DSNRubriqueDonneePaie.GetValeurTable,
            //       qui correspond a la de la rubrique: S21.G00.30.015 - Pays de naissance (libellé)
            SxxDonnee donneePaysNaissance = DsnPaie.ListeRubriquesCahierTechnique.FindDonneeByNumero("S21.G00.30.015") as SxxDonnee;
            // The label comes from the lookup table attached to rubrique S21.G00.30.015. It is
            // keyed by the ISO2 birth country code from _getPaysNaissance. If the rubrique or its
            // table is absent, the label is null.
            if (donneePaysNaissance?.TableAssociee != null)
            {
                // La valeur est a rechercher dans la table designe
                libellePaysNaissance = donneePaysNaissance.TableAssociee.LibelleFromCode(_getPaysNaissance());
            }
            return libellePaysNaissance;
        }

        // Donnée alpha-numérique alignée à gauche
        // 08, Code Pays nationalite (2), R, "1200,S21.G00.30.014,Nationalite,DebutChaine"        
        private string _getPaysNationalite()
        {
            ISalarie salarie = DsnPaie.GetSalarie();
            if (salarie != null)
            {
                Guid? idPaysNationalite = (Guid?)GetFromPaieAtDate_AvecHistoriques(salarie, DsnPaie.HistoriquesSalarieEnCours
                                                                                  , CstSalarie.IdPaysNationalite
                                                                                  , FinPeriode
                                                                                  , salarie.IdPaysNationalite);
                // Same rule as the birth country: no nationality gives null, and _getCodeUE then
                // treats that as French.
                if (idPaysNationalite.HasValue)
                {
                    IPays paysNationalite = PaieQueriesHelper.GetAdressePays(idPaysNationalite.Value, DsnPaie.MainManager);
                    return RubriqueDonneePaieHelper.GetPaysCodeISO2(paysNationalite);
                }
            }
            return null;
        }

        private string _getCode()
        {
            ISalarie salarieObj = DsnPaie.GetSalarie();
            if (salarieObj != null)
            {
                return salarieObj.Code;
            }
            return null;
        }

        // 14, Numéro d'enregistrement (6), R, "1200,S21.G00.40.001,NumeroVoie"                
        private string _getNumeroNatureVoie()
        {
            return DSNRubriqueDonneeAdresse.NumeroNatureVoieAtDate(DsnPaie.GetSalarieAdresse()
                                                                , DsnPaie.GetSalarieAdressesHistoriques()
                                                                , FinPeriode);
        }

        // Donnée alpha-numérique alignée à gauche
        // 52, Code postal (5), R, "1200,S21.G00.40.003,CodePostal", "DebutChaine"
        private string _getCodePostal()
        {
            // le code postal n'est envoyé que si la ville n'est pas é l'étranger
            if (String.IsNullOrWhiteSpace(_getCodeDistributionEtranger()))
            {
                // A postal code is sent only when the address has no foreign distribution code.
                // Otherwise the result is an empty string, not null.
                return DSNRubriqueDonneeAdresse.CodePostalAtDate(DsnPaie.GetSalarieAdresse(),
                                                             DsnPaie.GetSalarieAdressesHistoriques(),
                                                             FinPeriode);
            }
            // Empty rather than null, which tells this case apart from a missing address.
            return string.Empty;
        }

        // Donnée alpha-numérique alignée à gauche
        // 32, Localité (50), R, "1200,S21.G00.40.007,Localite,DebutChaine"        
        private string _getLocalite()
        {
            return DSNRubriqueDonneeAdresse.LocaliteAtDate(DsnPaie.GetSalarieAdresse()
                                                        , DsnPaie.GetSalarieAdressesHistoriques()
                                                        , FinPeriode);
        }

        // Donnée alpha-numérique alignée à gauche
        // 58, Code de distribution - pays étranger :Adresse d’acheminement postal à l’étranger code indice postal et libellé (26), &1200,S21.G00.40.008,CodePostalEtranger,DebutChaine
        private string _getCodeDistributionEtranger()
        {
            return DSNRubriqueDonneeAdresse.CodeDistributionEtrangerAtDate(DsnPaie.GetSalarieAdresse()
                                                                        , DsnPaie.GetSalarieAdressesHistoriques()
                                                                        , FinPeriode);
        }

        // Donnée alpha-numérique alignée à gauche (Code ISO2 du pays de l'adresse du salarie (2)), R, "1200,S21.G00.40.009,CodePays,DebutChaine"
        internal static string GetPaysAtDate(DSNPaie dsnPaie, UbiDate dateReference)
        {
            return DSNRubriqueDonneeAdresse.CodeIso2PaysAtDate(dsnPaie.GetSalarieAdresse(),
                                                                dsnPaie.GetSalarieAdressesHistoriques(),
                                                                dateReference);
        }

        private string _getPays()
        {
            return GetPaysAtDate(DsnPaie, FinPeriode);
        }

        // Donnée alpha-numérique alignée à gauche
        // 02, Code codification UE, R, &1200,PAC,CodeUE
        private string _getCodeUE()
        {
            string codePaysNationalite = _getPaysNationalite();
            // A missing nationality counts as French and gives "01".
            if (codePaysNationalite == null || codePaysNationalite == "FR")
                return "01";
            
            //03=Ressortissant HORS UE OU EEE, 04 = Ressortissant ni UE. ni EEE, ni Suisse - Uniquement en V01.00.02
            if (DADSUAdresseHelper.EstCodePaysUnionEuropeenne(codePaysNationalite))
                return "02";
            // "03" for EEA nationals exists only from P3V1 on.
            if (DsnPaie.VersionDSN >= AlteTra.CalculsDADSU.Main.DSN.VersionDSN_Cahier.P03V01 && DADSUAdresseHelper.EstCodePaysRessortissantEEE(codePaysNationalite))
                return "03";
            // From P3V2 on, every remaining nationality is "04".
            if (DsnPaie.VersionDSN >= AlteTra.CalculsDADSU.Main.DSN.VersionDSN_Cahier.P03V01)
                return "04";

            // Before P3V2, any nationality that is neither EU nor, from P3V1, EEA gives "99". For
            // example, an EEA non-EU nationality before P3V1 gives "99".
            return "99";
        }

        // Donnée alpha-numérique alignée à gauche
        // 32, Complément de localisation (32), &1200,COM,ComplementLocalisation
        private string _getComplementLocalisation()
        {
            return DSNRubriqueDonneeAdresse.ComplementLocalisationAtDate(DsnPaie.GetSalarieAdresse()
                                                                        , DsnPaie.GetSalarieAdressesHistoriques()
                                                                        , FinPeriode);
        }

        // Donnée alpha-numérique alignée à gauche
        // 38, Service de distribution (38), &1200,COM,ServiceDistribution        
        private string _getServiceDistribution()
        {
            return DSNRubriqueDonneeAdresse.ServiceDistributionAtDate(DsnPaie.GetSalarieAdresse()
                                                       , DsnPaie.GetSalarieAdressesHistoriques()
                                                       , FinPeriode);
        }

        // Donnée alpha-numérique alignée à gauche
        // 38, email (38), &1200,COM,eMail        
        private string _getEmail()
        {
            return DSNRubriqueDonneeAdresse.EmailAtDate(DsnPaie.GetSalarieAdresse()
                                                       , DsnPaie.GetSalarieAdressesHistoriques()
                                                       , FinPeriode);
        }

        #region Contrôles éligibilité P3V10
        /// <summary>
        /// N00005 : Contrôle du niveau de formation Individu - DSN normale eligible
        /// </summary>
        /// <returns></returns>
        private string _getNiveauFormationIndividu()
        {
            string niveau = null;

            // Eligibilié mode normal:
            // - NOUV_NO_CONTRAT_INSERT_PROF = 71 
            string typeContrat = DSNRubriqueDonneeContratTravail.GetIntituleContratAtDate(DsnPaie, FinPeriode);
            // The training level is sent only for contract type "71" or when a public BOETH scheme
            // is set at period end. Otherwise the result is null.
            if (typeContrat == "71" || (DSNRubriqueDonneeContratTravail.GetDispositifPublic_Boeth(DsnPaie, FinPeriode) != null) )
            {
                // Recupere la valeur NIVEAUFORMATION de l'association
                niveau = GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, "NIVEAUFORMATION", this);
            }
            return niveau;
        }

        /// <summary>
        /// N00005 : Contrôle du niveau de diplôme - DSN normale eligible
        /// </summary>
        /// <returns></returns>
        private string _getNiveauDiplome()
        {
            string niveau = null;

            // Eligibilié mode normal:
            // - NOUV_NO_CONTRAT_INSERT_PROF = 64, 65 
            // - Ou NOUV_NO_CONTRAT_INSERT_PROF = 61, 81 (à partir de P3V8)
            string typeContrat = DSNRubriqueDonneeContratTravail.GetIntituleContratAtDate(DsnPaie, FinPeriode);
            // Contract types "64" and "65" qualify in every version.
            bool eligibilite = (typeContrat == "64" || typeContrat == "65");
            // From P3V8 on, types "61" and "81" also qualify. Before P3V8 they give null.
            if (!eligibilite && DsnPaie.VersionDSN >= AlteTra.CalculsDADSU.Main.DSN.VersionDSN_Cahier.P03V01)
            {
                eligibilite = (typeContrat == "61" || typeContrat == "81");
            }

            if (eligibilite)
            {
                // Recupere la valeur NIVEAUDIPLOME de l'association
                niveau = GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, "NIVEAUDIPLOME", this);
            }
            return niveau;
        }
        #endregion


        #region PAS
        /// <summary>
        /// Returns the PAS exclusion type, or null or empty when the employee is not excluded. The
        /// finPeriode parameter is not used: the association is read at FinPeriode.
        /// </summary>
        private string GetTypeTauxExcluPAS(UbiDate finPeriode)
        {
            // Il existe exceptionnellement des variables d'association à ne pas renseigner si l'année N n'est pas concernée par un impôt sur les revenus N.
            // => implémenter un contrôle en tenant compte de DSNPaieHelper.GetStatutPASDSN 
            // (remplace, pour cette fonctionnalité, DADSUPaiePeriodeHelper.GetTypeTauxPASCollecteEstVerse) 
            // dans le cas d'une régul (8<mois>20n à 7<mois+1>20n+1) avec le statut PAS au 20/X, 
            // ce qui permet de calculer si le salarié était gérée avant le 20/X de la régul.
            // Exemple chef d'entrepise ou clôture avant la dateImpôt => 1
            //         YYmm	PAS début	   PAS fin
            // Janv	    202006	15/06/2021	22/06/2021       
            // Fev	    202007	15/06/2021	22/06/2021	
            // Mars	    202008	15/06/2021	22/06/2021	
            // Avril	202009	15/06/2021	22/06/2021	
            // Mai	    202010	15/06/2021	22/06/2021	
            // Juin	    202011	15/06/2021	22/06/2021	
            // Juill	202012	1				01/09/2021  => 1 car période comptable clôturée
            // Août	    202101	1				01/09/2021  => 1 car période comptable clôturée
            // Sept	    202102	1				01/09/2021  => 1 car période comptable clôturée
            // Oct	    202103	1				01/09/2021  => 1 car période comptable clôturée
            // Nov	    202104	1				01/09/2021  => 1 car période comptable clôturée
            // Déc	    202105	1				01/09/2021  => 1 car période comptable clôturée
            string typeTauxSalarieExclu = GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, "PAS_TYPETAUX_EXCLU", this);
            // The association takes priority. Code "13" is derived only when the association gives
            // nothing.
            if (string.IsNullOrEmpty(typeTauxSalarieExclu))
            {
                UbiDate date = DsnPaie.GetDatePaiement();
                // The PAS status is checked at the payment date, not at period end. With no
                // payment date, no code is derived.
                if (date != null && DSNPaieHelper.GetStatutPASDSN(DsnPaie.MainManager, date) == StatutPAS.NonActive)
                {
                    // Status No at the payment date marks the employee as excluded with type "13".
                    typeTauxSalarieExclu = "13";
                }
            }
            return typeTauxSalarieExclu;
        }

        private bool SalarieExcluPAS(UbiDate finPeriode)
        {
            string typeTauxSalarieExclu = GetTypeTauxExcluPAS(finPeriode);
            return SalarieExcluPAS(typeTauxSalarieExclu);
        }

        /// <summary>
        /// Any non-empty exclusion type except "1" counts as excluded. For example, "13" is
        /// excluded, while "1" and empty are not.
        /// </summary>
        private bool SalarieExcluPAS(string typeTauxExclusPAS)
        {
            //A partir du moment ou l'on sait que le salarié est exclu du PAS alors on le sait que son taux PAS doit être à 0,00,
            //D'ou la levée de l'exception (on passe dans le if, if (typeTauxSalarieExclu == "1") { return "0.00";})
            return !string.IsNullOrEmpty(typeTauxExclusPAS) && typeTauxExclusPAS != "1";
        }

        // 48, TAUX PAS appliqué (5) - R, PAS_TAUX
        private string GetTauxPAS(UbiDate FinPeriode)
        {
            // An excluded employee always declares a rate of "0.00", whatever the association
            // holds.
            if (SalarieExcluPAS(FinPeriode))
            {
                return "0.00";
            }
            string nomAssociationDonneeVariableDADSU = string.Empty;
            // Not excluded: the rate is read from the PAS_TAUX association at period end. Null
            // only if the map loses that key.
            if (AssociationsRubriqueVariable.TryGetValue(Champ_PASTaux, out nomAssociationDonneeVariableDADSU))
            {
                return GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, nomAssociationDonneeVariableDADSU, this);
            }
            return null;
        }

        // 50, TYPE DE TAUX (2) - R, DSN_PAS_TYPETAUX
        private string GetTypeTauxPAS(UbiDate finPeriode)
        {
            // The exclusion type is computed once here and reused, instead of being computed
            // twice.
            string typeTauxSalarieExclu = GetTypeTauxExcluPAS(finPeriode);
            if (SalarieExcluPAS(typeTauxSalarieExclu))
            {
                // When excluded, the rate type sent is the exclusion code itself. For example, the
                // derived "13" is sent as the type.
                return typeTauxSalarieExclu;
            }

            string nomAssociationDonneeVariableDADSU = string.Empty;
            if (AssociationsRubriqueVariable.TryGetValue(Champ_PASTypeTaux, out nomAssociationDonneeVariableDADSU))
            {
                return GetValeurAssociationRubriqueVariableSalarie(DsnPaie, finPeriode, nomAssociationDonneeVariableDADSU, this);
            }
            return null;
        }


        // 52, ID TAUX (10) - R, DSN_PAS_IDTAUX
        private string GetIDTauxPAS(UbiDate FinPeriode)
        {
            
            // An excluded employee sends no rate ID at all (null), unlike the rate, which is sent
            // as "0.00".
            if (SalarieExcluPAS(FinPeriode))
            {
                return null;
            }

            string nomAssociationDonneeVariableDADSU = string.Empty;
            if (AssociationsRubriqueVariable.TryGetValue(Champ_PASIDTaux, out nomAssociationDonneeVariableDADSU))
            {
                return GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, nomAssociationDonneeVariableDADSU, this);
            }
            return null;

        }


        private string GetRegularisationPASMoisErreur()
        {
            // => Mois de prélèvement/reversement ayant fait l'objet d'une erreur lors de l'envoi d'une régularisation de l'prélèvement/reversement tenant compte de taux distincts par salarié.
            //     Pour le mois de paie 102021, le prélèvement/reversement est effectué en novembre 2021 ce qui correspond à la fin de la période PAS. 
            //     Le mois d'erreur à déclarer est : novembre 2021 soit 112021.
            DSNPaieP3V2 paieP3V2 = (DSNPaieP3V2)DsnPaie;
            // Only a P3V2 declaration with a regularisation attachment date gives a value. In
            // every other case the result is null.
            if (paieP3V2 != null && paieP3V2.DateRattachementRegularisationPAS != null)
            {
                // Two-digit month followed by the four-digit year. For example, November 2021
                // gives "112021" and March 2022 gives "032022".
                string moisEtAnneeDeLaDate = paieP3V2.DateRattachementRegularisationPAS.Month.ToString().PadLeft(2, '0') + 
                                             paieP3V2.DateRattachementRegularisationPAS.Year;
                
                return moisEtAnneeDeLaDate;
            }

            return null;
        }
        #endregion

        #region PAI
        private string GetValeurCalculeeSiCalculDSNPresent(string numero)
        {
            // Outside a DSNPaie declaration, "0.00" is always returned, even for S21.G00.50.014.
            DSNPaie dsnPaie = this.Dsn as DSNPaie;
            if (dsnPaie != null)
            {
                // SafeGuard, à conserver par précaution mais il ne devrait plus y avoir d'appel à cette méthode sur un bulletin hors-paie          
                // l'evolution sur cette ca ne peut pas etre concerné pour la rubrique 1034
                if (this.Numero == "S21.G00.50.014")
                {
                    // Volume d'heures travaillées égal ou supérieur à la moitié d'un plein temps mensuel
                    return "100";
                }

                // Si c'est un calcul P3V2 existant alors pas de valeur (car ligne feuille de paie récupérée)
                if (dsnPaie.GetCalculDSN(this.Numero) != null)
                {
                    // When a DSN calculation exists for this number, no value is produced here, so
                    // the value from that calculation is used instead.
                    return null;
                }

                // With no calculation for this number, the amount is declared as "0.00".
                return "0.00";
            }
            return "0.00";
        }
        // 14, Classe de revenu , (2), R, DSN_CALCUL_AMOUNT_EMPLOYEE_TAX_D ou 0.00 pour le cahier technique P3V1 
        //   1009, Base de calcul de l'impôt - Part employeur , (2), R, DSN_CALCUL_AMOUNT_EMPLOYEE_TAX_C ou 0.00
        private string GetPaiementClasseDeRevenu()
        {
            // The five PAI fields share one rule, selected by this.Numero rather than by the
            // payroll field name.
            return GetValeurCalculeeSiCalculDSNPresent(this.Numero);
        }
        // 1010, Cotisations ou contributions sociales déductibles de CSG 
        // 62 (Cotisations Patronales/Cotisations salariales bulletin 0, si "NOT NULL" alors 100 sinon 0.00)
        private string GetPaiementCotisContribSociablesDeductibles()
        {
            return GetValeurCalculeeSiCalculDSNPresent(this.Numero);
        }
        // 1011,  CSG.CRDS non calculés sur salarié (2)
        // 48 : (Cssi part en contribution sociale non déductible sur salarié, déjà calculée par le moteur de paie (PORTION_AMOUNT), si "NOT NULL" alors 100 sinon 0.00)
        private string GetPaiementCotSocNonDeductibles()
        {
            return GetValeurCalculeeSiCalculDSNPresent(this.Numero);
        }
        // 1012, Cotisations salariales complémentaires  
        // 99 (Cotisations Patronales Version P3V2 (Cotisation salariale complémentaire + la pension militaire, il faut pour les calculs du moteur pour le bulletin en salariale (bulletin 0), si "NOT NULL" alors 100 sinon 0.00)
        private string GetPaiementCotSalarialesComplementaires()
        {
            return GetValeurCalculeeSiCalculDSNPresent(this.Numero);
        }
        // 1013, Contribution employeur sur les frais de santés 
        //   99, Cotisations Patronales (cotisations employeur pour le bulletin 10, si "NOT NULL" alors 100 sinon 0.00)
        private string GetPaiementContribEmployeurFraisDeSante()
        {
            return GetValeurCalculeeSiCalculDSNPresent(this.Numero);
        }

        #endregion
             
        #region CHG
        // Donnée date (8):
        // 15, Date du changement, D, &1200,CHG,Date
        private string _getDateChangement()
        {
            // The change date is held for the employee being processed. A null date gives whatever
            // NullableDateTimeToString returns for null.
            return DADSUDateHelper.NullableDateTimeToString(DsnPaie.DateChangementSalarieEnCours);
        }

        // 01, NATURE DU CHANGEMENT
        // 051, Autre événement [EvenementDSN]
        private string _getChangementAutresEvenements()
        {
            // Each change field is looked up by its Champ_ constant, so that constant must match
            // the key used when the changes were recorded.
            return DsnPaie.GetChangementSalarie(Champ_ChangementAutresEvenements);
        }

        // 01, NATURE DU CHANGEMENT
        // 052,NIR : rectification[NIRDSN]
        private string _getChangementNoSS()
        {
            return DsnPaie.GetChangementSalarie(Champ_ChangementNoSS);
        }

        // 01, NATURE DU CHANGEMENT
        // 053,Nom de famille : rectification[NomFamilleDSN]
        private string _getChangementNomFamille()
        {
            return DsnPaie.GetChangementSalarie(Champ_ChangementNomFamille);
        }

        // 01, NATURE DU CHANGEMENT
        // 054,Prénoms : rectification[PrenomsDSN]
        private string _getChangementPrenom()
        {
            return DsnPaie.GetChangementSalarie(Champ_ChangementPrenom);
        }

        // 01, NATURE DU CHANGEMENT
        // 055,Date de naissance : rectification[DateNaissanceDSN]
        private string _getChangementDateNaissance()
        {
            return DsnPaie.GetChangementSalarie(Champ_ChangementDateNaissance);
        }

        // 01, NATURE DU CHANGEMENT
        // 056,Code du département de naissance[DepartementNaissanceDSN]
        private string _getChangementDepartementNaissance()
        {
            return DsnPaie.GetChangementSalarie(Champ_ChangementDepartementNaissance);
        }

        // 01, NATURE DU CHANGEMENT
        // 057,Code du pays de naissance[PaysNaissanceDSN]
        private string _getChangementPaysNaissance()
        {
            return DsnPaie.GetChangementSalarie(Champ_ChangementPaysNaissance);
        }
        #endregion
        #endregion

        #region Constructeur

        public DSNRubriqueDonneeSalarie(RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DSNRubriqueCached rubriqueCached,
                                        UbiDate periodeRegularisation, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
           : base(parent, rubriqueCahierTechnique, rubriqueCached, periodeRegularisation, rubriquesPeriodesRegularisation)
        {
            // Turns the DSN rubrique number into a payroll field name. _nomDonneePaie stays null
            // when the number has no correspondence, and GetFromPaie then hands the work to the
            // base class.
            DsnPaie.CorrespondancesSalarieDSNPaie.TryGetValue(Numero, out _nomDonneePaie);
            // Runs after _nomDonneePaie is set because it uses that name as the key.
            // _nomDonneeDADSUFixe stays null for fields that have no fixed association.
            if (_nomDonneePaie != null)
                AssociationsRubriqueVariable.TryGetValue(_nomDonneePaie,out _nomDonneeDADSUFixe);
        }
        #endregion

        /// <summary>
        /// Placeholder NIRs. They are compared after truncation to 13 characters and trigger the
        /// temporary technical number.
        /// </summary>
        public const string NirInvalide1 = "1999999999999";   // Numero SS inconnu - salarie de nationalité étrangère
        public const string NirInvalide2 = "2999999999999";   // Numero SS inconnu - numero dans le repertoire en cours d'attribution
        #region Private: Members
        // Correspondance : Champ DSN -> Donnee de paie associee
        public const string Champ_NoSS = "Salarie_NoSS";
        public const string Champ_NumeroTechniqueTemporaire = "Salarie_NumeroTechniqueTemporaire";
        /// <summary>
        /// Property name under which NIR changes are stored in the employee history.
        /// </summary>
        private const string _nomProprieteNoSS = "NoSS";
        public const string Champ_NomFamille = "Salarie_NomFamille";
        public const string Champ_NomUsage = "Salarie_NomUsage";
        public const string Champ_Prenom = "Salarie_Prenom";
        public const string Champ_Sexe = "Salarie_Sexe";
        public const string Champ_DateNaissance = "Salarie_DateNaissance";
        public const string Champ_DateNaissanceInconnue = "Salarie_DateNaissanceInconnue";
        public const string Champ_CommuneNaissance = "Salarie_CommuneNaissance";
        public const string Champ_DepartementNaissance = "Salarie_DepartementNaissance";
        public const string Champ_PaysNaissance = "Salarie_PaysNaissance";
        public const string Champ_LibellePaysNaissance = "Salarie_LibellePaysNaissance";
        public const string Champ_PaysNationalite = "Salarie_PaysNationalite";
        public const string Champ_Code = "Salarie_Code";
        public const string Champ_NumeroNatureVoie = "Salarie_NumeroNatureVoie";
        public const string Champ_CodePostal = "Salarie_CodePostal";
        public const string Champ_Localite = "Salarie_Localite";
        public const string Champ_CodeDistributionEtranger = "Salarie_CodeDistributionEtranger";
        public const string Champ_Pays = "Salarie_Pays";
        public const string Champ_CodeUE = "Salarie_CodeUE";
        public const string Champ_ComplementLocalisation = "Salarie_ComplementLocalisation";
        public const string Champ_ServiceDistribution = "Salarie_ServiceDistribution";
        public const string Champ_Email = "Salarie_Email";
        public const string Champ_NiveauFormationIndividu = "Salarie_NiveauFormationIndividu";
        public const string Champ_NiveauDiplome = "Salarie_NiveauDiplome";
        public const string Champ_PASTypeTaux = "Salarie_PAS_TypeTaux";
        public const string Champ_PASIDTaux = "Salarie_PAS_IDTaux";
        public const string Champ_PASTaux = "Salarie_PAS_Taux";
        public const string Champ_PASTypeTauxSalarieExclu = "Salarie_PAS_TypeTauxExclu";
        public const string Champ_SalarieRegularisationPASMoisErreur = "Salarie_PAS_RegularisationMois_Erreur";
        public const string Champ_Paiement_ClasseDeRevenu = "Salarie_Paiement_ClasseDeRevenu";
        public const string Champ_Paiement_CotisContribSociablesDeductibles = "Salarie_Paiement_CotisContribDeductibles";
        public const string Champ_Paiement_CotSocNonDeductibles = "Salarie_Paiement_CotSocNonDeductibles";
        public const string Champ_Paiement_CotSalarialesComplementaires = "Salarie_Paiement_CotSalarialesComplementaires";
        public const string Champ_Paiement_ContribEmployeurFraisDeSante = "Salarie_Paiement_ContribEmployeurFraisDeSante";
        public const string Champ_DateChangement = "Salarie_DateChangement";
        public const string Champ_ChangementAutresEvenements = "Salarie_ChangementAutresEvenements";
        public const string Champ_ChangementNoSS = "Salarie_ChangementNoSS";
        public const string Champ_ChangementNomFamille = "Salarie_ChangementNomFamille";
        public const string Champ_ChangementPrenom = "Salarie_ChangementPrenom";
        public const string Champ_ChangementDateNaissance = "Salarie_ChangementDateNaissance";
        public const string Champ_ChangementDepartementNaissance = "Salarie_ChangementDepartementNaissance";
        public const string Champ_ChangementPaysNaissance = "Salarie_ChangementPaysNaissance";
        public const string Champ_LienParenteChefEntreprise = "Salarie_LienParenteChefEntreprise";
        public const string Champ_DateLienParenteChefEntreprise = "Salarie_DateLienParenteChefEntreprise";
        public const string Champ_PseudoSiret = "Salarie_PseudoSiret";
        public const string Champ_TravailFrontalierFiscal = "Salarie_TravailFrontalierFiscal";
        public const string Champ_CumulEmploiRetraite = "Salarie_CumulEmploiRetraite";
        /// <summary>
        /// Null when the DSN number has no payroll correspondence. Set once in the constructor.
        /// </summary>
        private readonly string _nomDonneePaie;
        /// <summary>
        /// Fixed DADSU variable name for this field, or null. It is used by the final fallback in
        /// GetFromPaie.
        /// </summary>
        private readonly string _nomDonneeDADSUFixe;
        /// <summary>
        /// Guards only the lazy creation of _associationsRubriqueVariable.
        /// </summary>
        private static readonly UbiLock _valueLock = new UbiLock();
        /// <summary>
        /// Stays null until AssociationsRubriqueVariable is first read.
        /// </summary>
        private static Dictionary<string, string> _associationsRubriqueVariable = null;
        #endregion
    }
}
