/*
 * Assigns integer codes for a script language. debutZone values from 1000 to 11000 mark where each
 * kind of value starts, codes 1 to 28 name execution operations, and codes just above 10000 number
 * context descriptors up to numFinal at 10096. A member listed in a comma list without its own
 * value takes the previous value plus one, so on each line only the last member carries the number
 * shown.
 */
namespace CalneLia.Kernel.CoalaScript
{
    public enum LanguageDictionary
    {
        /// <summary>
        /// Zone starts rise from 1000 to 9000 here, then 10000 and 11000 further down; no execution
        /// or context code falls between 1000 and 9999, so the groups never share a value.
        /// </summary>
        debutZoneReels                                  = 1000,
        debutZoneMonnaies                               = 2000,
        debutZoneDurees                                 = 2500,
        debutZoneEntiers                                = 3000,
        debutZoneBooleens                               = 4000,
        debutZoneDates                                  = 5000,
        debutZoneHeuresMinutes                          = 5500,
        debutZoneChaines                                = 6000,
        debutZoneVariables                              = 7000,
        debutZoneVariablesHisto                         = 8000,
        debutZoneFormules                               = 9000,
            // Execution
            sautCond                                    =  1,            
            /// <summary>
            /// Execution codes run 1, 2 and then 4 to 28, each written explicitly, so reordering
            /// these lines changes no value.
            /// </summary>
            sautIncond                                  =  2,
            cache                                       =  4,
            affectation                                 =  5,
            appelRubrique                               =  6,
            appelFonction                               =  7,
            empilerDatePrecedente                       =  8,
            depilerDate                                 =  9,
            initIteration                               = 10,
            elementSuivant                              = 11,
            initialisation                              = 12,
            initIterationValeur                         = 13,
            cumul                                       = 14,
            initIterationRapide                         = 15,
            appelRubriqueVoisin                         = 16,
            initContexte                                = 17,
            sortir                                      = 18,
            pushObject                                  = 19,
            affectationHisto                            = 20,
            initialisationHisto                         = 21,
            initContextePile                            = 22,
            initIterationValeurs                        = 23,
            initIterationChamps                         = 24,
            setParameter                                = 25,
            createObject                                = 26,
            setFormule                                  = 27,
            dateInit                                    = 28,

        /// <summary>
        /// Context descriptor codes begin just above this value, with numCabinet at 10001.
        /// </summary>
        debutZoneContextes                              = 10000,
            // Descripteurs xprs
        numCabinet                                      = 10001,
        /// <summary>
        /// Worked example: numCabinet is 10001, so numDossier implicitly becomes 10002 and
        /// numCollaborateur 10003, which agrees with the explicit 10004 on numSalarie. Inserting a
        /// member before numDossier would shift both implicit values and make numCollaborateur
        /// 10004, a duplicate of numSalarie that C# accepts without complaint.
        /// </summary>
        numDossier, numCollaborateur, numSalarie        = 10004,
        numEtat, numGroupe                              = 10006,
        numEtablissement                                = 10008,
        numMission, numAssocie, numLigne, numCompte     = 10012,
        numJournal, numLigneDeTemps, numLigneDeFrais    = 10015,
        numLigneDeFacture, numImmobilisation            = 10017,
        numClasse, numPeriode, numMois                  = 10020,
        numActivite, numFraisEtDebours, numTemp         = 10023,
        numCompteImmo, numExercice, numRubrique         = 10026,
        numCaisse, numValeur, numPaye, numFraisDeMission= 10030,
        numDocument, numFacture, numAnalytique          = 10033,
        numSection, numSousSection, numLigneAnalytique  = 10036,
        numTiroir, numVariable, numChamp                = 10039,
        numExerciceComptable, numSectionCible           = 10041,
        numLignePurementAnalytique, numParametre        = 10043,
        numTemporaire, numImmos                         = 10045,
        numJournalDeTemps, numJournalDeFacturation      = 10047,
        numGestionDesTiers, numTiers, numLigneDEffet    = 10050,
        numOperationDansTiers, numLigneEcriture         = 10052,
        numPlanComptable, numLigneRCP, numEnregistrement= 10055,
        numGroupeDeFacturation, numPage, numBalanceArchivee =10058,
        numLigneBalance, numElement, numInstance, numService =10062,
        numModele, numLigneBulletin, numBulletin, numPaye2 = 10066,
        /// <summary>
        /// From here values are written as 10000 plus an offset: numCompta, numEcriture and
        /// numProfil are 10067, 10068 and 10069, and numNoeud is 10070.
        /// </summary>
        numCompta, numEcriture, numProfil, numNoeud     = 10000+70,
        numSite, numLot, numLigneLot, numPlanDeJournaux = 10000+74,
        numComposant, numEditeur                        = 10000+76,
        numEmprunt, numCreditBail                       = 10000+78,
        numAutreInvestissement                          = 10000+79,
        /// <summary>
        /// numAmortissement follows numAutreInvestissement implicitly and is 10080, while
        /// numInvestissement is set to 10082, so 10081 names no member.
        /// </summary>
        numAmortissement, numInvestissement             = 10000+82,
        numClasseCSharp, numDateInitiale                = 10000+84,
        numAxeAnalytique, numIndividu, numContrat       = 10000+87,
        numDocumentGed,numPortail, numGestionnaireModelesClarifies = 10000+90,
        numSageOne                                      = 10000+91,
        numGestionnaireDeContacts                       = 10000+92,
        numGestionnaireCoalaHttp                        = 10000+93,
        numPortailEdi                                   = 10000+94,
        numBrouillardComptable                          = 10000+95,
        /// <summary>
        /// numFinal, at 10096, is the highest context descriptor code; numObjetsDynamiques then
        /// jumps to 10500.
        /// </summary>
        numFinal                                        = 10000+96,
        numObjetsDynamiques                             = 10500,

        /// <summary>
        /// At 11000, debutZonePrimitives is the largest value in the enum.
        /// </summary>
        debutZonePrimitives                             = 11000
    }
}
