using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.DeclarationDADSU;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    static public partial class DSNPaieHelper
    {
        /// <summary>
        /// Indique si à la date de paie dsnPaie, le fonctionnaire occupe un emploi en détachement.
        /// </summary>
        /// <param name="dsnPaie">Informations sur le paiement courant.</param>
        /// <returns>
        /// <para>
        /// <b>True</b> : Le fonctionnaire a été détaché de son emploi de titulaire avec une période de sommeil sur son contrat principal,
        /// et une date de mise en détachement inférieure à l'arrêté de paie.	
        /// </para>
        /// <para>
        /// <b>False</b> : dans les autres cas.
        /// </para>
        /// </returns>
        static public bool FonctionnaireEnDetachement(DSNPaie dsnPaie, DSNRubriqueGroupePaie groupe, bool testCotisationIndividuelle)
        {
            if (dsnPaie == null)
            {
                return false;
            }

            if (!EstBloc78FonctionnaireDetache(groupe))
            {
                return false;
            }

            // Only the last current contract period is checked for a dormant period. An empty list
            // returns false before anything else is read.
            if (dsnPaie.PeriodesContratsTravailSalarieEnCours == null
                || dsnPaie.PeriodesContratsTravailSalarieEnCours.Count == 0
                || !dsnPaie.PeriodesContratsTravailSalarieEnCours[dsnPaie.PeriodesContratsTravailSalarieEnCours.Count - 1].ExistePeriodeSommeil())
            {
                return false;
            }

            if (dsnPaie.PeriodesContratsTravailSalarieEnCours == null)
            {
                return false;
            }

            // In the non-individual path, each nature code is handled only once per payroll. The
            // first call records it, and later calls for the same code return false.
            if (!testCotisationIndividuelle)
            {
                if (dsnPaie.EnumereEchappatoireFonctionnaireDetacheTraite == null)
                {
                    dsnPaie.EnumereEchappatoireFonctionnaireDetacheTraite = new Dictionary<string, bool>();
                }
                else
                {
                    if (dsnPaie.EnumereEchappatoireFonctionnaireDetacheTraite.ContainsKey(groupe.CodeNature)
                        && dsnPaie.EnumereEchappatoireFonctionnaireDetacheTraite[groupe.CodeNature])
                    {
                        return false;
                    }
                }

                // Add throws on a duplicate key. It is reached only when the key is absent or
                // mapped to false, and a key that is already present with false would throw here.
                dsnPaie.EnumereEchappatoireFonctionnaireDetacheTraite.Add(groupe.CodeNature, true);
            }

            // On récupère la date de début de la fonction actuelle.
            RubriqueDonnee dateDebut = groupe.DonneesEnfantsDuplicationOuSauvegarde.Find(
                        delegate(RubriqueDonnee donnees)
                        {
                            return donnees.Numero == "S21.G00.78.002";
                        });

            // On récupère la date de fin de la fonction actuelle.
            RubriqueDonnee dateFin = groupe.DonneesEnfantsDuplicationOuSauvegarde.Find(
                        delegate(RubriqueDonnee donnees)
                        {
                            return donnees.Numero == "S21.G00.78.003";
                        });

            // Both dates come from the 78.002 and 78.003 children of the group. An unparsable or
            // empty value gives null, which leads to the false result just below.
            DateTime? dateDebutFoncDto = DADSUDateHelper.StringToNullableDateTime(dateDebut.Valeur);
            DateTime? dateFinFoncDto = DADSUDateHelper.StringToNullableDateTime(dateFin.Valeur);


            if (!dateDebutFoncDto.HasValue || !dateFinFoncDto.HasValue)
            {
                return false;
            }

            // On récupère le fonctionnaire
            RubriqueGroupe fonctionnaireGrp = groupe.FindAncetre("S21.G00.30");
            RubriqueGroupe positionGrp = null;

            List<RubriqueGroupe> listePosition = fonctionnaireGrp.GroupesEnfantsDuplicationOuSauvegarde.FindAll(
                        delegate(RubriqueGroupe sousGroupe)
                        {
                            return sousGroupe.Numero == "S21.G00.40";
                        });

            // Every position whose start is on or before the function start, and whose end is open
            // or on or after the function end, is a candidate. The last matching one in list order
            // wins, not the earliest.
            foreach (RubriqueGroupe position in listePosition)
            {
                RubriqueDonnee dateDebutDonnee = position.DonneesEnfantsDuplicationOuSauvegarde.Find(
                               delegate(RubriqueDonnee donnees)
                               {
                                   return donnees.Numero == "S21.G00.40.001";
                               });

                RubriqueDonnee dateFinDonnee = position.DonneesEnfantsDuplicationOuSauvegarde.Find(
                               delegate(RubriqueDonnee donnees)
                               {
                                   return donnees.Numero == "S21.G00.40.010";
                               });

                if (dateDebutDonnee != null)
                {
                    DateTime? dateDebutPosition = DADSUDateHelper.StringToNullableDateTime(dateDebutDonnee?.Valeur);
                    DateTime? dateFinPosition = DADSUDateHelper.StringToNullableDateTime(dateFinDonnee?.Valeur);

                    // With a null position start, CompareTo on a nullable DateTime gives a
                    // positive result, so a position without a parsable start still matches.
                    if (dateDebutFoncDto?.CompareTo(dateDebutPosition) >= 0)
                    {
                        if (!dateFinPosition.HasValue || dateFinFoncDto?.CompareTo(dateFinPosition) <= 0)
                        {
                            positionGrp = position;
                        }
                    }
                }
            }

            if (positionGrp == null)
            {
                return false;
            }

            // On vérifie que la position est "D - Mis à disposition".
            bool estRattacheCarriere = false;
            var listePositionDetachement = positionGrp.GroupesEnfantsDuplicationOuSauvegarde.FindAll(
                           delegate(RubriqueGroupe sousGroupe)
                           {
                               return sousGroupe.Numero == "S21.G00.65";
                           });

            if (listePositionDetachement == null || listePositionDetachement.Count == 0)
            {
                return false;
            }

            // One sub-group 65 carrying motif 655 is enough. The others are not examined once it
            // is found.
            foreach (RubriqueGroupe positionDetachement in listePositionDetachement)
            {
                RubriqueDonnee motifChangementPosition = positionDetachement.DonneesEnfantsDuplicationOuSauvegarde.Find(
                              delegate(RubriqueDonnee donnees)
                              {
                                  return donnees.Numero == "S21.G00.65.001";
                              });

                if (motifChangementPosition?.Valeur == "655")
                {
                    estRattacheCarriere = true;
                    break;
                }
            }

            if (!estRattacheCarriere)
            {
                return false;
            }

            // Sur le 48 et le 28
            // Pour le 48 c'est la rubrique 40.020 qui donne l'indication sur le type d'organisme
            // Sinon c'est la donnée 71.002 appartenant au groupe 71 qui donne la caisse de retraite
            if (groupe.CodeNature == "48")
            {
                RubriqueDonnee typeOrganisme = positionGrp.DonneesEnfantsDuplicationOuSauvegarde.Find(
                              delegate(RubriqueDonnee donnees)
                              {
                                  return donnees.Numero == "S21.G00.40.020";
                              });

                if (typeOrganisme?.Valeur != "120")
                {
                    return false;
                }
            }
            else
            {
                string typePensionCivile = null;
                List<RubriqueGroupe> listePensionCivile = positionGrp.GroupesEnfantsDuplicationOuSauvegarde.FindAll(
                   delegate(RubriqueGroupe ssGroupe)
                   {
                       return ssGroupe.Numero == "S21.G00.71";
                   });

                foreach (var pensionCivile in listePensionCivile)
                {
                    RubriqueDonnee rubriqueStructureGestion = pensionCivile.DonneesEnfantsDuplicationOuSauvegarde.Find(
                      delegate(RubriqueDonnee donnees)
                      {
                          return donnees.Numero == "S21.G00.71.002";
                      });

                    // The first sub-group 71 whose managing structure is IRCANTEC or CNRACL
                    // decides, and later ones are ignored.
                    if (rubriqueStructureGestion?.Valeur == "IRCANTEC"
                        || rubriqueStructureGestion?.Valeur == "CNRACL")
                    {
                        typePensionCivile = rubriqueStructureGestion?.Valeur;
                        break;
                    }
                }

                // A fund must pair with its nature: IRCANTEC only with 28 and CNRACL only with 48.
                // Since 48 is already handled above, only IRCANTEC with 28 can pass in this
                // branch.
                if (typePensionCivile == null
                    || (typePensionCivile == "IRCANTEC" && groupe.CodeNature != "28")
                    || (typePensionCivile == "CNRACL" && groupe.CodeNature != "48"))
                {
                    return false;
                }
            }

            return true;
        }

        static public bool EnSommeilHorsPeriode(DSNRubriqueGroupePaie groupe)
        {
            // Condition pour attester que le salarié est en sommeil hors période d'activité
            // Cas des retraités (Missions pour le compte d'un tier)

            bool resultat = false;

            var dsnPaie = groupe.DsnPaie;           
            // A current contract period already set means the employee is active, so the result
            // stays false. Only when there is none is the last listed period inspected.
            var periodeContrat = dsnPaie.PeriodeContratTravailSalarieEnCours;

            if (periodeContrat == null)
            {
                if (dsnPaie.PeriodesContratsTravailSalarieEnCours?.Count > 0)
                {
                    periodeContrat = dsnPaie.PeriodesContratsTravailSalarieEnCours[dsnPaie.PeriodesContratsTravailSalarieEnCours.Count - 1];
                    // Dormant outside activity means the last period has at least one dormant
                    // period and no payslip.
                    resultat = periodeContrat.PeriodesSommeil.Count > 0 && !periodeContrat.ExisteBulletin();
                }
            }

            return resultat;
        }

        #region Outils pour l'onglet établissement

        /// <summary>
        /// Indique si l'établissement fait partie des établissements sélectionnés pour la reprise des données DSN depuis la paie
        /// </summary>
        /// <param name="societe"></param>
        /// <param name="codeEtablissement"></param>
        /// <returns></returns>
        static public bool EtablissementRepriseDonneeDSN(ISociete societe, string codeEtablissement)
        {
            if (societe != null)
            {
                // An empty or null selection list means every establishment is selected. A null
                // company means none is.
                if (!string.IsNullOrEmpty(societe.DSNEtablissementsRepriseDonnees))
                {
                    List<string> listeEtablissement = new List<string>(societe.DSNEtablissementsRepriseDonnees.Split(';'));
                    // The match is exact and case-sensitive on each code split by ';'. Spaces
                    // around codes are not trimmed, so "A; B" does not match "B".
                    return listeEtablissement.Contains(codeEtablissement);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Retourne l'historique de poste le plus récent pour la propriété donnée dont la fin de validité ne dépasse pas la date maximale.
        /// </summary>
        /// <param name="historiquesSalariePoste">Historiques de poste du salarié</param>
        /// <param name="propriete">Nom de la propriété historisée</param>
        /// <param name="dateMax">Date de fin de validité maximale</param>
        /// <returns>L'historique trouvé ou null</returns>
        static public ISalariePosteHistorique GetHistoriqueSalariePoste(UbiList<ISalariePosteHistorique> historiquesSalariePoste, string propriete, UbiDate dateMax)
        {
            if (historiquesSalariePoste != null)
            {
                // Only entries for the requested property whose end of validity is on or before
                // dateMax are kept.
                List<ISalariePosteHistorique> historiques = historiquesSalariePoste.ToList()
                    .Where(histo => histo.NomPropriete == propriete && histo.DateFinValidite <= dateMax)
                    .ToList();

                if (historiques?.Count > 0)
                {
                    // Sorting descending on the end of validity puts the latest entry first. For
                    // equal dates, List.Sort is unstable, so which of them is returned is not
                    // fixed.
                    historiques.Sort((histo1, histo2) => histo2.DateFinValidite.CompareTo(histo1.DateFinValidite));
                    return historiques[0];
                }
            }

            return null;
        }

        #region InfoEtablissement

        /// <summary>
        /// Classe Helper encapsulant les données saisies sur un établissement
        /// </summary>
        public partial class InfoEtablissement
        {
            /// <summary>
            /// Code établissement.
            /// </summary>
            private readonly string _code;

            /// <summary>
            /// Raison sociale de l'établissement.
            /// </summary>
            private readonly string _raisonSociale;

            /// <summary>
            /// Valeur en BD de la donnée saisie sur l'établissement concernant l'exonération de la taxe d'apprentissage
            /// </summary>
            private IEtablissementDADSURubrique _valeurExonerationTA;

            /// <summary>
            /// Valeur en BD de la donnée saisie sur l'établissement concernant le nombre de jours travaillés annuel
            /// </summary>
            private IEtablissementDADSURubrique _valeurNbJoursAnnuel;

            /// <summary>
            /// Identifiant DADSU correspondant a l'établissement en cours.
            /// </summary>
            private Guid? _idEtablissementDADSU;

            /// <summary>
            /// Nombre de jours annuel travaillé
            /// </summary>
            private int _nbJoursAnnuel;

            /// <summary>
            /// Valeur en BD de la donnée saisie sur l'établissement concernant la date de cessation.
            /// </summary>
            private IEtablissementDADSURubrique _valeurCessation;


            /// <summary>
            /// Valeur en BD de la donnée saisie sur l'établissement concernant le mode de déclaration DSN mensuelle
            /// </summary>
            private IEtablissementDADSURubrique _valeurTypeDSNMensuelle;

            /// <summary>
            /// Proprieté privé contenant le mode de déclaration mensuelle.
            /// </summary>
            private TypeDeclarationDSNEtablissement _typeDsnMensuelle;

            /// <summary>
            /// Valeur en BD de la donnée saisie sur l'établissement concernant le type échéance de la déclaration
            /// </summary>
            private IEtablissementDADSURubrique _valeurTypeEcheanceDeclaration;

            /// <summary>
            /// Echange entre onglet établissement et Réglages DSN - Proprieté privé contenant le type échéance de la déclaration
            /// </summary>
            private TypeEcheanceDeclarationEtablissement _typeEcheanceDeclaration;

            /// <summary>
            /// Valeur en BD de la donnée saisie sur l'établissement concernant les mixités emploi
            /// </summary>
            private readonly IEtablissementDADSURubrique _valeurEtablissementMixte;

            /// <summary>
            /// Echange entre onglet établissement et Réglages DSN - Proprieté privé pour les établissements mixte 
            /// </summary>
            private bool _etablissementMixte;

            /// <summary>
            /// Valeur en BD de la donnée saisie sur l'établissement concernant le fractionnement de la déclaration pour le régime Général
            /// </summary>
            private readonly IEtablissementDADSURubrique _valeurEtablissementFractionsRegimeGeneral;

            /// <summary>
            /// Valeur en BD de la donnée saisie sur l'établissement concernant le fractionnement de la déclaration pour le régime Agricole
            /// </summary>
            private readonly IEtablissementDADSURubrique _valeurEtablissementFractionsRegimeAgricole;

            /// <summary>
            /// Nombre de fractions de déclaration pour le remgime Général
            /// </summary>
            private int _nbFractionsRegimeGeneral;

            /// <summary>
            /// Nombre de fractions de déclaration pour le régime Agricole
            /// </summary>
            private int _nbFractionsRegimeAgricole;

            #region accesseurs

            /// <summary>
            /// Code établissement.
            /// </summary>
            public string Code
            {
                get { return _code; }
            }

            /// <summary>
            /// Raison sociale de l'établissement.
            /// </summary>
            public string RaisonSociale
            {
                get { return _raisonSociale; }
            }

            /// <summary>
            /// Nombre de jours annuel travaillé pour cet établissement
            /// </summary>
            public int NbJoursAnnuel
            {
                get { return _nbJoursAnnuel; }
                set { _nbJoursAnnuel = value; }
            }

            /// <summary>
            /// Date de Cessation de l'établissement.
            /// </summary>
            public DateTime? Cessation { get; set; }

            /// <summary>
            /// Mode de déclaration DSN mensuelle
            /// </summary>
            public TypeDeclarationDSNEtablissement TypeDsnMensuelle
            {
                get { return _typeDsnMensuelle; }
                set { _typeDsnMensuelle = value; }
            }

            /// <summary>
            /// Mode de déclaration DSN mensuelle label
            /// </summary>
            public string TypeDsnMensuelleLabel
            {
                get { return PaieUbiquisHelper.GetLabelFromEnum(_typeDsnMensuelle); }
                set { _typeDsnMensuelle = (TypeDeclarationDSNEtablissement)PaieUbiquisHelper.GetEnumFromLabel(typeof (TypeDeclarationDSNEtablissement), value); }
            }

            /// <summary>
            /// Echéance de la déclaration DSN mensuelle
            /// </summary>
            public TypeEcheanceDeclarationEtablissement TypeEcheanceDeclaration
            {
                get { return _typeEcheanceDeclaration; }
                set
                {
                    // Lorsque l'utilisateur fait le changement du type mixte et pas mixte cela met à jour le nb de fraction
                    TypeEcheanceDeclarationEtablissement oldTypeEcheanceDeclaration = _typeEcheanceDeclaration;

                    // L'affectation de la propriété Echéance de la déclaration à mis avant car cela entraine dans certains cas la modification de la propriété gérant le nb de fraction 
                    _typeEcheanceDeclaration = value;

                    // The handler runs only on a real change, so setting the same value again
                    // leaves any custom fraction setup untouched.
                    if (oldTypeEcheanceDeclaration != _typeEcheanceDeclaration)
                    {
                        // Le traitement est encapsuler dans une méthode qui doit être toujours executé
                        _typeEcheanceDeclarationChanged(oldTypeEcheanceDeclaration, _typeEcheanceDeclaration);
                    }
                }
            }

            /// <summary>
            /// Indique si l'établissement est un établissement mixte
            /// </summary>
            public bool EtablissementMixte
            {
                get { return _etablissementMixte; }
                set { _etablissementMixte = value; }
            }

            /// <summary>
            /// Méthode qui se lance lorsque l'échéance passe à mixte pour caler la fractionnement sur Général par défaut le fraction sur Agricole sont supprimé
            /// Et inversement
            /// </summary>
            /// <param name="oldTypeEcheanceDeclaration">Ancien échéance</param>
            /// <param name="typeEcheanceDeclaration">Nouvel échéance</param>
            private void _typeEcheanceDeclarationChanged(TypeEcheanceDeclarationEtablissement oldTypeEcheanceDeclaration, TypeEcheanceDeclarationEtablissement typeEcheanceDeclaration)
            {
                // Passage à non mixte => Nb fraction = 1 mais cela ne change rien pas possible d'avoir 1 avec mixte et autres
                if (oldTypeEcheanceDeclaration == TypeEcheanceDeclarationEtablissement.Mixte && typeEcheanceDeclaration == TypeEcheanceDeclarationEtablissement.NA)
                {
                    // Only a count of exactly 2 is reset when leaving Mixte, because 2 is the
                    // count that the switch to Mixte sets up by default. Any other count, for
                    // example 5, is kept as the user entered it.
                    if (NbFractionsRegimeGeneral == 2)
                    {
                        _setAucunFractionnement(RegimeDeclarationDSN.General);
                    }

                    if (NbFractionsRegimeAgricole == 2)
                    {
                        _setAucunFractionnement(RegimeDeclarationDSN.Agricole);
                    }
                }
                else
                {
                    // Passage à mixte
                    if (oldTypeEcheanceDeclaration == TypeEcheanceDeclarationEtablissement.NA && typeEcheanceDeclaration == TypeEcheanceDeclarationEtablissement.Mixte)
                    {
                        // On récupère le fractionnement de CHQ Général logique puisque en paramétrage des échéances mixte le premier fractionnement est généraux le second Agricole pas l'inverse
                        if (NbFractionsRegimeGeneral == 1)
                        {
                            _setFractionsParDefautPourEcheanceMixte(RegimeDeclarationDSN.General);
                        }

                        // On récupère le fractionnement de CHQ Agricole
                        if (NbFractionsRegimeAgricole == 1)
                        {
                            _setFractionsParDefautPourEcheanceMixte(RegimeDeclarationDSN.Agricole);
                        }
                    }
                }
            }
            

            /// <summary>
            /// Indique si l'établissement est réglé avec un paramétrage fractionné de type chèque CESU.
            /// </summary>
            public bool EtablissementFractionne
            {
                // An establishment counts as fractioned as soon as either regime has more than one
                // fraction.
                get { return NbFractionsRegimeGeneral > 1 || NbFractionsRegimeAgricole > 1; }
            }

            /// <summary>
            /// NbFractionsRegimeGeneral
            /// </summary>
            public int NbFractionsRegimeGeneral
            {
                get { return _nbFractionsRegimeGeneral; }
                set
                {
                    // Values outside 1 to 9 are silently ignored and the previous count is kept,
                    // because the fraction tables only hold 9 slots. Setting 0 or 10 changes
                    // nothing.
                    if (value >= 1 && value <= 9)
                    {
                        _nbFractionsRegimeGeneral = value;
                    }
                }
            }

            /// <summary>
            /// NbFraction régime Agricole
            /// </summary>
            public int NbFractionsRegimeAgricole
            {
                get { return _nbFractionsRegimeAgricole; }
                set
                {
                    // Same 1 to 9 bound as the General regime. Out-of-range input is dropped
                    // without any error.
                    if (value >= 1 && value <= 9)
                    {
                        _nbFractionsRegimeAgricole = value;
                    }
                }
            }

            /// <summary>
            /// Retourne le nombre de fractions pour le régime spécifié
            /// </summary>
            /// <param name="regime"></param>
            /// <returns></returns>
            public int GetNombreFractions(RegimeDeclarationDSN regime)
            {
                // Anything other than Agricole reads the General count.
                return regime == RegimeDeclarationDSN.Agricole ? NbFractionsRegimeAgricole : NbFractionsRegimeGeneral;
            }

            /// <summary>
            /// Met à jour le nombre de fractions pour le régime spécifié
            /// </summary>
            /// <param name="regime"></param>
            /// <param name="nbFractions"></param>
            public void SetNombreFractions(RegimeDeclarationDSN regime, int nbFractions)
            {
                // Any regime other than Agricole or General is ignored here. In
                // GetNombreFractions, by contrast, it falls back to the General count.
                if (regime == RegimeDeclarationDSN.Agricole)
                {
                    NbFractionsRegimeAgricole = nbFractions;
                }
                else if (regime == RegimeDeclarationDSN.General)
                {
                    NbFractionsRegimeGeneral = nbFractions;
                }
            }

            /// <summary>
            /// Initialise le paramétrage d'échéances à la configuration non fractionnée
            /// </summary>
            public void SetAucunFractionnement()
            {
                // Both regimes go back to one fraction, with slot 1 active in both echeance
                // tables.
                _setAucunFractionnement(RegimeDeclarationDSN.General);
                _setAucunFractionnement(RegimeDeclarationDSN.Agricole);
            }

            /// <summary>
            /// Initialise le paramétrage des 9 fractions pour le régime donné avec la configuration non fractionnée
            /// </summary>
            /// <param name="regime"></param>
            private void _setAucunFractionnement(RegimeDeclarationDSN regime)
            {
                // The count is set before the tables are filled so that it already reads 1 when
                // the flags are written.
                SetNombreFractions(regime, 1);
                _setAucunFractionnement(regime, false);
                _setAucunFractionnement(regime, true);
            }

            /// <summary>
            /// Initialise le paramétrage des 9 fractions de l'échéance donnée pour le régime donné  
            /// avec la configuration non fractionnée
            /// </summary>
            /// <param name="regime"></param>
            /// <param name="echeance15"></param>
            private void _setAucunFractionnement(RegimeDeclarationDSN regime, bool echeance15)
            {
                for (int i = 1; i <= 9; i++)
                {
                    // Only slot 1 is set to true in each table and slots 2 to 9 are cleared, so
                    // that exactly one fraction stays active.
                    SetNumeroFraction(regime, echeance15, i, i == 1);
                }
            }

            /// <summary>
            /// Initialise le paramétrage des 2 fractions affectées par défaut à un établissement "mixte"
            /// (paie au 15 pour le mois courant et paie au 30 le mois suivant)
            /// </summary>
            private void _setFractionsParDefautPourEcheanceMixte(RegimeDeclarationDSN regime)
            {
                // The count is set to 2 before the flags so it agrees with the two active slots.
                SetNombreFractions(regime, 2);

                // Fraction 1 is set only in the normal table and fraction 2 only in the echeance
                // 15 table. For i = 1 that gives normal[0] = true and e15[0] = false, and for i =
                // 2 it gives normal[1] = false and e15[1] = true. Slots 3 to 9 are not touched
                // here.
                for (int i = 1; i <= 2; i++)
                {
                    SetNumeroFraction(regime, false, i, i == 1);
                    SetNumeroFraction(regime, true, i, i == 2);
                }
            }

            /// <summary>
            /// Initialise le paramétrage des 9 fractions de TOUTES les échéances pour le régime 
            /// donné suivant la configuration standard
            /// </summary>
            /// <param name="regime"></param>
            private void _setFractionsParDefaut(RegimeDeclarationDSN regime)
            {
                // This reads the property, not a parameter, so in the constructor it has to run
                // after _typeEcheanceDeclaration has been loaded.
                if (TypeEcheanceDeclaration == TypeEcheanceDeclarationEtablissement.NA)
                {
                    _setAucunFractionnement(regime);
                }
                else
                {
                    _setFractionsParDefautPourEcheanceMixte(regime);
                }
            }


            /// <summary>
            /// Assujetti à la CVAE
            /// </summary>
            public bool AssujettiCvae { get; set; }

            /// <summary>
            /// Établissement exonéré de la taxe d'apprentissage
            /// </summary>
            public bool ExonerationTA { get; set; }

            #endregion

            #region private methods

            /// <summary>
            /// Rend à jour la valeur du nombre de jours calendaires travaillés à partir des spécificités saisies pour l'établissement courant.
            /// </summary>
            /// <param name="mainManager">Accès aux données</param>
            private void _updateNbJoursAnnuel(IPaieMainManager mainManager)
            {
                // 218 is treated as the default value and is never stored. Choosing it deletes an
                // existing database row, and any other value creates or updates the
                // XDSN_NbJoursAnnuel row.
                if (_nbJoursAnnuel == 218)
                {
                    // GetEtablissementDADSURubrique renvoie null quand la donnée n'est pas renseignée.
                    if (_valeurNbJoursAnnuel != null)
                    {
                        _valeurNbJoursAnnuel.Delete();
                    }
                }
                else
                {
                    if (_valeurNbJoursAnnuel == null)
                    {
                        _valeurNbJoursAnnuel = mainManager.DeclarationDADSUManager.CreateEtablissementDADSURubrique();
                        // _idEtablissementDADSU has a value only when the establishment has a
                        // DADSU record (see the constructor). Without one, .Value throws here.
                        _valeurNbJoursAnnuel.IdEtablissementDADSU = _idEtablissementDADSU.Value;
                        _valeurNbJoursAnnuel.Numero = "XDSN_NbJoursAnnuel";
                    }

                    _valeurNbJoursAnnuel.Valeur = _nbJoursAnnuel.ToString();
                }
            }

            /// <summary>
            /// Rend à jour la valeur du mode de déclaration à partir des spécificités saisies pour l'établissement courant.
            /// </summary>
            /// <param name="mainManager">Accès aux données</param>
            private void _updateTypeDSNMenseulle(IPaieMainManager mainManager)
            {
                // Normal is the default and is never stored. Only a non-default mode keeps an
                // XDSN_TypeDSNMensuelle row, and it is written as the enum name.
                if (_typeDsnMensuelle == TypeDeclarationDSNEtablissement.Normal)
                {
                    // GetEtablissementDADSURubrique renvoie null quand la donnée n'est pas renseignée. 
                    if (_valeurTypeDSNMensuelle != null)
                    {
                        _valeurTypeDSNMensuelle.Delete();
                    }
                }
                else
                {
                    if (_valeurTypeDSNMensuelle == null)
                    {
                        _valeurTypeDSNMensuelle = mainManager.DeclarationDADSUManager.CreateEtablissementDADSURubrique();
                        _valeurTypeDSNMensuelle.IdEtablissementDADSU = _idEtablissementDADSU.Value;
                        _valeurTypeDSNMensuelle.Numero = "XDSN_TypeDSNMensuelle";
                    }

                    // The value is written as the enum member name, which matches how the
                    // constructor reads it back with Enum.IsDefined and Enum.Parse.
                    _valeurTypeDSNMensuelle.Valeur = _typeDsnMensuelle.ToString();
                }
            }

            /// <summary>
            /// Rend à jour la valeur de l'échéance de déclaration à partir des spécificités saisies pour l'établissement courant.
            /// </summary>
            /// <param name="mainManager">Accès aux données</param>
            private void _updateTypeEcheanceDeclaration(IPaieMainManager mainManager)
            {
                // NA is the default and is never stored. Other echeances are written as their
                // integer value, not their name.
                if (_typeEcheanceDeclaration == TypeEcheanceDeclarationEtablissement.NA)
                {
                    // GetEtablissementDADSURubrique renvoie null quand la donnée n'est pas renseignée. 
                    if (_valeurTypeEcheanceDeclaration != null)
                    {
                        _valeurTypeEcheanceDeclaration.Delete();
                    }
                }
                else
                {
                    if (_valeurTypeEcheanceDeclaration == null)
                    {
                        _valeurTypeEcheanceDeclaration = mainManager.DeclarationDADSUManager.CreateEtablissementDADSURubrique();
                        _valeurTypeEcheanceDeclaration.IdEtablissementDADSU = _idEtablissementDADSU.Value;
                        _valeurTypeEcheanceDeclaration.Numero = "XDSN_TypeEcheanceDeclaration";
                    }

                    // Format "D" writes the plain integer, for example 1 rather than a member
                    // name, so whatever reads this row must parse a number.
                    _valeurTypeEcheanceDeclaration.Valeur = ((int)_typeEcheanceDeclaration).ToString("D");
                }
            }

            /// <summary>
            /// Met à jour l'établissement avec une transaction propre.
            /// </summary>
            /// <param name="mainManager"></param>
            private void UpdateEtablissement(IPaieMainManager mainManager)
            {
                // The CVAE flag is saved in its own transaction and committed only when the
                // establishment is found by its code. An unknown code leaves nothing committed.
                using (var tracePerfUbi = new UbiTransactionScope(mainManager))
                {
                    IEtablissement etab = mainManager.DossierManager.GetEtablissementBySK(_code);

                    if (etab != null)
                    {
                        etab.CvaeActif = AssujettiCvae;
                        tracePerfUbi.Commit();
                    }
                }
            }

            /// <summary>
            /// Mise à jour de la classe InfoEtablissement depuis le DataGrid établissement.
            /// </summary>
            /// <param name="mainManager">Accès aux données</param>
            public void Update(IPaieMainManager mainManager)
            {
                // Every step after the first reads _idEtablissementDADSU.Value, so Update requires
                // an establishment that has a DADSU record. The CVAE step runs first and commits
                // on its own, so it persists even if a later step throws.
                UpdateEtablissement(mainManager);
                _updateNbJoursAnnuel(mainManager);
                _updateTypeDSNMenseulle(mainManager);
                _updateTypeEcheanceDeclaration(mainManager);
                UpdateEtablissementMixte(_valeurEtablissementMixte, _idEtablissementDADSU.Value, _etablissementMixte, mainManager);
                UpdateExonerationTA(_valeurExonerationTA, _idEtablissementDADSU.Value, ExonerationTA, mainManager);
                // Each regime is saved with its own count and its own pair of flag tables under a
                // separate rubric number.
                UpdateFractionnement(_valeurEtablissementFractionsRegimeGeneral, "XDSN_EtbFractionsGeneral", _idEtablissementDADSU.Value, _nbFractionsRegimeGeneral, _fractionsRegimeGeneral, mainManager);
                UpdateFractionnement(_valeurEtablissementFractionsRegimeAgricole, "XDSN_EtbFractionsAgricole", _idEtablissementDADSU.Value, _nbFractionsRegimeAgricole, _fractionsRegimeAgricole, mainManager);
                UpdateCessation(_valeurCessation, _idEtablissementDADSU.Value, Cessation, mainManager);
            }

            /// <summary>
            /// Fractionnement de déclaration par régime
            /// Le fonctionnement du tableau de fractions est le suivant :
            /// - Tableau contenant 2 tableaux :
            /// - Premier tableau : 
            ///     * 9 Objets
            ///         . 1er objet      : Profondeur 0 => On extrait les bulletins en période normale et période normale + FNS de la 1ére fraction
            ///         . 2eme à 9eme objet : Profondeur 1 => Le nombre maximum de fractions vaut 9 d'où le nombre d'objets
            ///             La profondeur 1 est identique à la profondeur 0, càd que l'on extrait les bulletins en période normal et période normale + FNS de la 2eme à la 9eme fraction
            ///         . Tout les objets de type variable de 1 à 9 ne sont pas null que si l'échéance est mixte sinon les valeurs sont default (null)
            /// - Second tableau :
            ///     * 9 Objets
            ///         . 1er objet      : Profondeur 0 => On extrait les bulletins en période mois suivant et période mois suivant + FNS de la 1ére fraction
            ///         . 2eme à 9eme objet : Profondeur 1 => Le nombre maximum de fractions vaut 9 d'où le nombre d'objets
            ///             La profondeur 1 est identique à la profondeur 0 càd que l'on extrait les bulletins en période mois suivant et période mois suivant + FNS de la 2eme à la 9eme fraction
            ///         . Pour gérer le mixité on se base sur le filtre PeriodeNormaleActive et PeriodeNormaleFnsActive qui renvoient toujours True sauf pour l'échéance 15 si FNS ou pas
            ///             d'où l'extraction pour le tableau 2 se calcule ainsi True && True
            ///         . Tout les objets de type variable de 1 à 9 ne sont pas null que si l'échéance est mixte sinon les valeurs sont default (null)
            ///         . Pour les échéances type 15, Zéro bulletin en période normal + FNS => ce qui fera UNE SEULE FRACTION en normal (Quelque soit le nb de fraction en mois suivant)
            ///           Pour les échéances type 00, Zéro bulletin en période mois suivant + > FNS => ce qui fera UNE SEULE FRACTION en mois suivant (Quelque soit le nb de fraction en normal)
            ///           Résumer on garde le nombre max de fraction entre les 2 tableaux même si c'est géré automatiquement
            ///           Le caler à 1 est logique mais contraignant donc forcer de rajouter soit en normal soit en mois suivant                              
            /// </summary>
            private readonly bool[][] _fractionsRegimeGeneral = new[] { new bool[9], new bool[9] };

            /// <summary>
            /// Fractionnement de déclaration pour le régime agricle
            /// Idem que le fonctionnement du tableau des fractions pour le régime Général cf fractionnementRegimeGeneral
            /// </summary>
            private readonly bool[][] _fractionsRegimeAgricole = new[] { new bool[9], new bool[9] };

            /// <summary>
            /// Constructeur de la classe InfoEtablissement.
            /// </summary>
            /// <param name="etablissement">Établissement à synthétiser.</param>
            /// <param name="mainManager">Accès aux données</param>
            public InfoEtablissement(IEtablissement etablissement, IPaieMainManager mainManager)
            {
                _code = etablissement.Code;
                _raisonSociale = etablissement.RaisonSociale;

                AssujettiCvae = etablissement.CvaeActif;

                // The rubric fields stay null when the establishment has no DADSU record, and
                // every value below then takes its default.
                _valeurNbJoursAnnuel = null;

                _idEtablissementDADSU = null;
                var etablissementDADSU = etablissement.EtablissementDADSU;

                if (etablissementDADSU != null)
                {
                    _idEtablissementDADSU = etablissementDADSU.InstanceId;
                    _valeurNbJoursAnnuel = PaieQueriesHelper.GetEtablissementDADSURubrique("XDSN_NbJoursAnnuel", etablissementDADSU, mainManager, true);
                    _valeurTypeDSNMensuelle = PaieQueriesHelper.GetEtablissementDADSURubrique("XDSN_TypeDSNMensuelle", etablissementDADSU, mainManager, true);
                    _valeurTypeEcheanceDeclaration = _getDSNRubriqueTypeEcheanceDeclaration(etablissementDADSU, mainManager, true);
                    _valeurEtablissementMixte = _getValeurDADSUEtablissementMixte(etablissementDADSU, mainManager, true);
                    _valeurExonerationTA = GetValeurDADSUEtabExonerationTA(etablissementDADSU, mainManager, true);
                    _valeurEtablissementFractionsRegimeGeneral = _getValeurDADSUEtablissementFractionsRegimeGeneral(etablissementDADSU, mainManager, true);
                    _valeurEtablissementFractionsRegimeAgricole = _getValeurDADSUEtablissementFractionsRegimeAgricole(etablissementDADSU, mainManager, true);
                    _valeurCessation = GetValeurDADSUCessation(etablissementDADSU, mainManager, true);
                }

                // The flag is true only when the stored text equals bool.TrueString exactly. A
                // missing row or any other text gives false.
                ExonerationTA = _valeurExonerationTA?.Valeur == bool.TrueString;
                // A missing row passes null to _getNbJoursAnnuel, which decides the default.
                _nbJoursAnnuel = _getNbJoursAnnuel(_valeurNbJoursAnnuel?.Valeur);

                // Normal is the default whenever no valid stored mode exists.
                _typeDsnMensuelle = TypeDeclarationDSNEtablissement.Normal;

                if (_valeurTypeDSNMensuelle != null)
                {
                    string valeurString = _valeurTypeDSNMensuelle.Valeur;

                    // An unknown or renamed stored name is ignored and the mode stays Normal
                    // instead of throwing. The name match is case-sensitive.
                    if (Enum.IsDefined(typeof (TypeDeclarationDSNEtablissement), valeurString))
                    {
                        _typeDsnMensuelle = (TypeDeclarationDSNEtablissement)Enum.Parse(typeof (TypeDeclarationDSNEtablissement), valeurString, false);
                    }
                }

                Cessation = null;

                // An empty stored string is treated like a missing row and leaves Cessation null.
                if (_valeurCessation != null && !string.IsNullOrEmpty(_valeurCessation.Valeur))
                {
                    Cessation = DADSUDateHelper.StringToNullableDateTime(_valeurCessation.Valeur);
                }

                // This must run before the fraction loading below, which depends on the echeance.
                _typeEcheanceDeclaration = _getValeurTypeEcheanceDeclaration(_valeurTypeEcheanceDeclaration);
                _etablissementMixte = _getValeurEtablissementMixte(_valeurEtablissementMixte, mainManager);

                if (_valeurEtablissementFractionsRegimeGeneral != null)
                {
                    // Fractions stored for the General regime are parsed against the echeance type
                    // that was just loaded, so _typeEcheanceDeclaration must be read before this
                    // call and not after.
                    _getFractionnementFromValeurEtablissementFraction(_valeurEtablissementFractionsRegimeGeneral, _typeEcheanceDeclaration, ref _nbFractionsRegimeGeneral, ref _fractionsRegimeGeneral);
                }
                else
                {
                    // S'il n'existe pas de valeur en base pour les fractions par défaut pour les 2 régimes
                    // On caler le fractionnement par défaut pour chaque régime suivant le paramétrage de l'échéance
                    _setFractionsParDefaut(RegimeDeclarationDSN.General);
                }

                if (_valeurEtablissementFractionsRegimeAgricole != null)
                {
                    // The Agricole regime is handled like the General one and on its own, so one
                    // regime can come from the database while the other falls back to defaults.
                    _getFractionnementFromValeurEtablissementFraction(_valeurEtablissementFractionsRegimeAgricole, _typeEcheanceDeclaration, ref _nbFractionsRegimeAgricole, ref _fractionsRegimeAgricole);
                }
                else
                {
                    // S'il n'existe pas de valeur en base pour les fractions par défaut pour les 2 régimes
                    // On caler le fractionnement par défaut pour chaque régime suivant le paramétrage de l'échéance
                    _setFractionsParDefaut(RegimeDeclarationDSN.Agricole);
                }
            }

            /// <summary>
            /// Copie les informations du paramétrage de l'établissement source dans l'objet courant.
            /// </summary>
            /// <param name="source">Objet de type InfoEtablissement servant de source pour la copie.</param>
            public void Copie(InfoEtablissement source)
            {
                // The echeance setter runs its change handler and may reset the fraction counts,
                // so the counts are copied after TypeEcheanceDeclaration to end up equal to the
                // source. Only the counts are copied, not the fraction tables.
                EtablissementMixte = source.EtablissementMixte;
                AssujettiCvae = source.AssujettiCvae;
                ExonerationTA = source.ExonerationTA;
                TypeDsnMensuelle = source.TypeDsnMensuelle;
                // This reassigns the same enum through its label. It round-trips only if the label
                // helpers map both ways.
                TypeDsnMensuelleLabel = source.TypeDsnMensuelleLabel;
                // Copying through the property, not the field, so a Mixte/NA change triggers the
                // same fraction adjustment as a user edit.
                TypeEcheanceDeclaration = source.TypeEcheanceDeclaration;
                Cessation = source.Cessation;
                NbFractionsRegimeAgricole = source.NbFractionsRegimeAgricole;
                NbFractionsRegimeGeneral = source.NbFractionsRegimeGeneral;
            }

            #endregion
        }

        #endregion

        #endregion

        #region private

        /// <summary>
        /// Rubric number that stores the mixed-establishment flag.
        /// </summary>
        private static readonly string _variableEtablissementMixte = "XDSN_EtablissementMixte";

        /// <summary>
        /// Rubric number that stores the apprenticeship-tax exemption flag.
        /// </summary>
        private static readonly string _variableExonerationTA = "XDSN_EtabExonerationTA";

        #endregion
    }
}
