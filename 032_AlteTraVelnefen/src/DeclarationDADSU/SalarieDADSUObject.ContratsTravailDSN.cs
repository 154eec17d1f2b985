/*
 * Rebuilds an employee's DSN employment-contract records from the current job position and its
 * property history. It also drives the per-period generation of declaration data, and provides the
 * link and lookup helpers for the employee's declaration records. For contracts, the position's
 * current values and each historised entry/exit pair are matched to existing contract records and
 * then updated or created. The id of every contract handled is collected, and once the pass is
 * done any stored contract not among them is deleted. GenereDonneesPourDSImplementation runs the
 * generation steps inside one transaction scope, in a different sequence for DSN and non-DSN runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Salaries;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Dossier;
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.Model.DeclarationDSN;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Velnefen.Main;

namespace AlteTra.Velnefen.DeclarationDADSU
{
    /// <summary>
    /// Classe de gestion métier du salarié DADSU
    /// </summary>
    public sealed partial class SalarieDADSUObject:PaieObject,ISalarieDADSU
    {
        /// <summary>
        /// Collection of declarations linked to this employee, reached indirectly through the
        /// association model behind DADSUSalariesProperty and cast to the list type.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<IDADSU> DADSUs
        {
            get { return (Valdera.Kernel.Collections.UbiList<IDADSU>)GetIndirectCollection(Model.DADSUSalariesProperty); }
        }


        /// <summary>
        /// Builds a declaration/employee link record through the declaration manager, fills in both
        /// ids, and returns it. The record is not added to DADSUs here.
        /// </summary>
        public IDADSUSalarie AddDADSUs(IDADSU dADSU)
        {
            IDADSUSalarie association = MainManager.DeclarationDADSUManager.CreateDADSUSalarie();
            association.IdSalarieDADSU = InstanceId;
            association.IdDADSU = dADSU.InstanceId;
            return association;
        }


        /// <summary>
        /// Each GetFrom method queries the secondary-key index of its model with this manager
        /// object, this employee's InstanceId and the given key parts, in that order, and returns
        /// the first matching record cast to its interface.
        /// </summary>
        public IDADSUSalarie GetFromDADSUSalaries(Guid idDADSU)
        {
            UbiIndex index = World.DeclarationDADSUModel.DADSUSalarieModel.SecondaryKey;
            return (IDADSUSalarie)index.GetFirstThat(MainManagerObject, InstanceId, idDADSU);
        }

        public IDSNGroupeSalarie GetFromDSNGroupesSalaries(Guid idDSN)
        {
            UbiIndex index = World.DeclarationDSNModel.DSNGroupeSalarieModel.SecondaryKey;
            return (IDSNGroupeSalarie)index.GetFirstThat(MainManagerObject, InstanceId, idDSN);
        }

        public ISalarieAbsenceDADSU GetFromSalarieAbsencesDADSU(UbiDate dateDebut, UbiDate dateFin)
        {
            UbiIndex index = World.DeclarationDADSUModel.SalarieAbsenceDADSUModel.SecondaryKey;
            return (ISalarieAbsenceDADSU)index.GetFirstThat(MainManagerObject, InstanceId, dateDebut, dateFin);
        }

        public ISalarieChangementSituationDADSU GetFromSalarieChangementsSituationsDADSU(UbiDate dateChangement, string motif, string motifMSA)
        {
            UbiIndex index = World.DeclarationDADSUModel.SalarieChangementSituationDADSUModel.SecondaryKey;
            return (ISalarieChangementSituationDADSU)index.GetFirstThat(MainManagerObject, InstanceId, dateChangement, motif, motifMSA);
        }

        public ISalarieContratTravailDSN GetFromSalarieContratsTravailDSN(Guid instanceId)
        {
            UbiIndex index = World.DeclarationDSNModel.SalarieContratTravailDSNModel.SecondaryKey;
            return (ISalarieContratTravailDSN)index.GetFirstThat(MainManagerObject, InstanceId, instanceId);
        }

        public ISalarieDADSURubrique GetFromSalarieDADSURubriques(string numero, UbiDate dateFinValidite)
        {
            UbiIndex index = World.DeclarationDADSUModel.SalarieDADSURubriqueModel.SecondaryKey;
            return (ISalarieDADSURubrique)index.GetFirstThat(MainManagerObject, InstanceId, numero, dateFinValidite);
        }

        public ISalarieEvenementDSN GetFromSalarieSignalementsDSN(Guid instanceId)
        {
            UbiIndex index = World.DeclarationDSNModel.SalarieEvenementDSNModel.SecondaryKey;
            return (ISalarieEvenementDSN)index.GetFirstThat(MainManagerObject, InstanceId, instanceId);
        }


        /// <summary>
        /// Each public Genere method passes its arguments unchanged to the matching Implementation
        /// method.
        /// </summary>
        public void GenereChangementStatutConventionnel(UbiDate dateValidite)
        {
            GenereChangementStatutConventionnelImplementation(dateValidite);
        }

        public void GenereContratsTravailPourDSN(UbiDate dateDebut, UbiDate dateFin, UbiDate dernierJourTravaille)
        {
            GenereContratsTravailPourDSNImplementation(dateDebut, dateFin, dernierJourTravaille);
        }

        public void GenereDonneesPourDS(UbiDate dateDebut, UbiDate dateFin, bool enDSN)
        {
            GenereDonneesPourDSImplementation(dateDebut, dateFin, enDSN);
        }

        public void GenerePenibilitePourDS(UbiDate dateDebut, UbiDate dateFin, ISalarieDADSU salarieDADSU)
        {
            GenerePenibilitePourDSImplementation(dateDebut, dateFin, salarieDADSU);
        }


        /// <summary>
        /// The current position is handled first, then each historised contract, and finally every
        /// stored contract not touched in this pass is deleted. The list of ids to keep is what
        /// makes that final deletion stop short of the contracts just written.
        /// </summary>
        private void GenereContratsTravailPourDSNImplementation(UbiDate dateDebut,UbiDate dateFin,UbiDate dernierJourTravaille)
        {            
            // La liste des contratDSN à conserver
            var contratDSNIdsToPreserve = new List<Guid>();

            // Récupératioin du contrat en cours
            var posteEnCours = Salarie.SalariePoste;

            // Récupération de l'historique du poste pour lire le comment
            var posteHistos = new List<ISalariePosteHistorique>(PaieQueriesHelper.GetSalariePosteHistoriques(Salarie.SalariePoste, MainManager));

            // Récupération des contrats DSN du salarié
            var contratsDSNSalarie = new List<ISalarieContratTravailDSN>(PaieQueriesHelper.GetSalarieContratsTravailDSN(Salarie.SalarieDADSU, MainManager, true));

            // Construction de l'objet de l'OA à partir du poste en cours : le contrat en cours DSN
            var contratEnCours_DateDebut = posteEnCours.DateEntree;
            // The position's exit date becomes the contract's rupture date, while DateFinContrat
            // is passed as the planned end date.
            var contratEnCours_DateFin = posteEnCours.DateSortie;
            var contratEnCours_DateFinPrevu = posteEnCours.DateFinContrat;
            // A true ApplicationCircuitDerogatoire flag maps to "01", and false maps to "02".
            var contratEnCours_Circuit = posteEnCours.ApplicationCircuitDerogatoire ? "01" : "02" ;
            var contratEnCours_Numero = posteEnCours.NumeroContrat;
            var contratEnCours_CodeMotif = posteEnCours.CodeMotifRupture;


            // Starts as true, meaning the current contract has to be created. It flips to false
            // only when an existing contract shares the position's start date.
            var contratATraiter = true;
            ISalarieContratTravailDSN curContrat = null;
            // Y a t-il déja un contrat ?
            if(contratsDSNSalarie != null && contratsDSNSalarie.Count >0)
            {
                // Recherche du contrat DSN similaire pour en faire un update
                curContrat = contratsDSNSalarie.Where(c => c.DateDebut == contratEnCours_DateDebut).FirstOrDefault();
                // The match is made on the start date alone. If a stored contract starts on the
                // position's DateEntree, that record is updated in place rather than duplicated.
                if(curContrat != null)
                {
                    // là il y a déjà un contrat il ne faut pas en créer un nouveau !
                    // il faudra juste faire un update
                    contratATraiter = false;
                }
            }         

            // Le tout premier contrat
            if (contratATraiter == true )
            {
                // Fin du contrat en cours
                var newContratDSN = CreateContratDSN(contratEnCours_Numero, contratEnCours_DateDebut,
                    contratEnCours_DateFinPrevu, contratEnCours_DateFin, contratEnCours_CodeMotif, dernierJourTravaille, contratEnCours_Circuit);
                // Sauvegarde la liste des contrat fait
                contratDSNIdsToPreserve.Add(newContratDSN);
            }
            else
            {
                // Update du contrat en cours
                UpdateContratDSN(curContrat, contratEnCours_Numero, contratEnCours_DateDebut,
                        contratEnCours_DateFinPrevu, contratEnCours_DateFin, contratEnCours_CodeMotif, dernierJourTravaille, contratEnCours_Circuit);
                // Sauvegarde la liste des contrat fait
                contratDSNIdsToPreserve.Add(curContrat.InstanceId);
            }   

            // Récupération des history de date d'entrée
            var HistosDateEntree = posteHistos.Where(h => h.NomPropriete == CstSalariePoste.DateEntree).ToList();
            if(HistosDateEntree != null && HistosDateEntree.Count >0)
            {
                foreach(var histoDateEntree in HistosDateEntree)
                {
                    // Vérification qu'il y a aussi une histo de date de sortie
                    var contratATraiter1 = false;
                    // A historised entry date counts as a past contract only when an exit-date
                    // history entry was recorded with the same DateCreation. Entry-date entries
                    // without that pairing are skipped.
                    var histoDateSortie = posteHistos.Where(h => h.NomPropriete == CstSalariePoste.DateSortie 
                            && h.DateCreation == histoDateEntree.DateCreation).FirstOrDefault() ;
                    if(histoDateSortie != null)
                    {
                        // 'on vérifie l'autre valeur fin validité mais il y a toujours une date fin 
                        // validité si il y a une date de sortie alors valider les 2
                        contratATraiter1 = true;
                    }
                    // All history entries sharing the entry entry's DateFinValidite are taken as
                    // one past contract, and each field below is read from that group by property
                    // name.
                    if(contratATraiter1 == true)
                    {
                        // Récupération des histo correspondant
                        var histosDeLaDateEntree = posteHistos.Where(h => h.DateFinValidite == histoDateEntree.DateFinValidite).ToList();

                        // Récupération des informations nécessaires
                        UbiDate contrat_DateDebut       = (UbiDate)histosDeLaDateEntree
                                            .Where(h => h.NomPropriete == CstSalariePoste.DateEntree)
                                            .Select(h => h.ValeurStockee).FirstOrDefault();

                        // The planned end date is read only from entries whose DateFinValidite is
                        // on or after the period start. Older entries leave this value at the
                        // default returned by FirstOrDefault.
                        UbiDate contrat_DateFinPrevue   = (UbiDate)histosDeLaDateEntree
                                            .Where(h => h.NomPropriete == CstSalariePoste.DateFinContrat && h.DateFinValidite >= dateDebut)
                                            .Select((h => h.ValeurStockee)).FirstOrDefault();

                        string ContratNum               = (string)histosDeLaDateEntree
                                            .Where(h => h.NomPropriete == CstSalariePoste.NumeroContrat)
                                            .Select((h => h.ValeurStockee)).FirstOrDefault();

                        string contratRuptureMotif      = (string)histosDeLaDateEntree
                                            .Where(h => h.NomPropriete == CstSalariePoste.CodeMotifRupture)
                                            .Select((h => h.ValeurStockee)).FirstOrDefault();

                        UbiDate contratRuptureDate      = (UbiDate)histosDeLaDateEntree
                                            .Where(h => h.NomPropriete == CstSalariePoste.DateSortie)
                                            .Select((h => h.ValeurStockee)).FirstOrDefault();

                        var circuitDerogatoireValeur    = (bool?)histosDeLaDateEntree
                                            .Where(h => h.NomPropriete == CstSalariePoste.ApplicationCircuitDerogatoireProperty)
                                            .Select((h => h.ValeurStockee)).FirstOrDefault();
                        
                        string circuitDerogatoire       = (circuitDerogatoireValeur ?? false) ? "01" : "02";                        

                        // Retour en arrière selon le contrat DSN
                        var retour = contratsDSNSalarie.Where(c => c.DateRupture == contratRuptureDate || c.DernierJourTravaille == contratRuptureDate).FirstOrDefault();
                        // The lookup above compares the historised exit date with each stored
                        // contract's rupture date or last day worked. It runs against the list
                        // loaded before this pass, so a contract created earlier in the same call
                        // is not found here.
                        if (retour != null)
                        {
                            // The matched contract has no rupture date but does have a last day
                            // worked. In that case the historised exit date is overwritten with
                            // the last day worked, and the local rupture date is set to match it,
                            // so the update below writes the DSN value back.
                            if(retour.DateRupture == null && retour.DernierJourTravaille != null)
                            {
                                // La date de sortie historisée est différente de celle retournées par DSN
                                // Il faut la mettre à jour en cas de rétro activité
                                var histoSortie = histosDeLaDateEntree.Where(h => h.NomPropriete == CstSalariePoste.DateSortie)
                                                .FirstOrDefault();
                                if(histoSortie != null)
                                {
                                    // The history change is committed in its own transaction
                                    // scope, separately from the contract update that follows.
                                    using (var modifContext = new UbiTransactionScope(MainManager))
                                    {
                                        histoSortie.ValeurStockee = retour.DernierJourTravaille;
                                        contratRuptureDate = retour.DernierJourTravaille;
                                        modifContext.Commit();
                                    }
                                }
                            }
                            // The method's dernierJourTravaille argument is passed on, not the
                            // value read from history. UpdateContratDSN only uses it when the
                            // contract has no last day yet.
                            UpdateContratDSN(retour, ContratNum, contrat_DateDebut,
                                    contrat_DateFinPrevue, contratRuptureDate, contratRuptureMotif, dernierJourTravaille, circuitDerogatoire);

                            contratDSNIdsToPreserve.Add(retour.InstanceId);
                        }
                        else
                        {
                            // When no stored contract matches, a new contract is created from the
                            // historised values, and its id is kept.
                            var newContratDSN = CreateContratDSN(ContratNum, contrat_DateDebut,
                                     contrat_DateFinPrevue, contratRuptureDate, contratRuptureMotif, dernierJourTravaille, circuitDerogatoire);
                            contratDSNIdsToPreserve.Add(newContratDSN);


                        }
                    }
                }
            }
            // The contracts are reloaded after the creates and updates, so newly created records
            // are part of the check below.
            contratsDSNSalarie = new List<ISalarieContratTravailDSN>(PaieQueriesHelper.GetSalarieContratsTravailDSN(Salarie.SalarieDADSU, MainManager, true));
            
            foreach(var contrat in contratsDSNSalarie)
            {
                var id = contratDSNIdsToPreserve.Where(i => i == contrat.InstanceId).FirstOrDefault();
                // FirstOrDefault on a Guid sequence returns Guid.Empty when there is no match.
                // That marks a stored contract as not handled in this pass, so it gets deleted.
                if (id == Guid.Empty)
                {
                    // Each deletion is committed in its own transaction scope.
                    using (var modifContext = new UbiTransactionScope(MainManager))
                    {
                        contrat.Delete();
                        modifContext.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Overload used by the DSN generation path. It passes a null last day worked, which never
        /// fills an empty DernierJourTravaille in UpdateContratDSN and leaves it null on created
        /// contracts.
        /// </summary>
        private void GenereContratsTravailPourDSNImplementation(UbiDate dateDebut, UbiDate dateFin)
        {
            GenereContratsTravailPourDSNImplementation(dateDebut,dateFin,null);
        }
               
        /// <summary>
        /// Writes the given values onto an existing contract inside one transaction. Most fields
        /// are assigned only when they differ from the stored value.
        /// </summary>
        private void UpdateContratDSN(ISalarieContratTravailDSN contrat, string numeroContrat, UbiDate dateDebutContrat,
               UbiDate dateFinPrevisionnelle, UbiDate dateFinContrat, 
               string motifRupture, UbiDate dernierJourTravaille,string circuitDerogatoire)
        {
            using (var scope = new UbiTransactionScope(MainManager))
            {
                // The start date is written to both DateDebut and DateEmbauche, just as
                // CreateContratDSN does.
                if (contrat.DateDebut != dateDebutContrat)
                {
                    contrat.DateDebut = dateDebutContrat;
                }
                if (contrat.DateEmbauche != dateDebutContrat)
                {
                    contrat.DateEmbauche = dateDebutContrat;
                }

                // This must be computed before DateRupture is overwritten. It is true when the
                // contract had a rupture date and the new end date is null, meaning the contract
                // is open again.
                var rupturePossible = contrat.DateRupture != null && dateFinContrat == null;

                if (contrat.DateRupture != dateFinContrat)
                {
                    contrat.DateRupture = dateFinContrat;
                }
                
                // A last day worked that is already stored is never replaced. The argument is
                // written only when the stored value is null and the argument is not.
                if (contrat.DernierJourTravaille == null && contrat.DernierJourTravaille != dernierJourTravaille)
                {
                    contrat.DernierJourTravaille = dernierJourTravaille;                          
                }
                
                // A reopened contract loses its last day worked. For example, DateRupture 31/03
                // and DernierJourTravaille 28/03 with a null dateFinContrat leave both fields
                // null.
                if (rupturePossible)
                {
                    contrat.DernierJourTravaille = null;
                }

                if (contrat.NumeroContrat != numeroContrat)
                {
                    contrat.NumeroContrat = numeroContrat;
                }
                if(contrat.MotifRupture != motifRupture)
                {
                    contrat.MotifRupture = motifRupture;
                }
                if(contrat.DateFinPrevisionnelle != dateFinPrevisionnelle)
                {
                    contrat.DateFinPrevisionnelle = dateFinPrevisionnelle;
                }
                // The contract number is also copied into IDContratTravail.
                if (contrat.IDContratTravail != numeroContrat)
                {
                    contrat.IDContratTravail = numeroContrat;
                }
                // The circuit code is assigned unconditionally, with no comparison first.
                contrat.CddDerog = circuitDerogatoire;
                scope.Commit();
            }
        }

        /// <summary>
        /// Créé un contrat de travail pour la déclaration DSN à partir des valeurs passées
        /// </summary>
        private Guid CreateContratDSN(string numeroContrat, UbiDate dateDebut, 
               UbiDate dateFinPrevisionnelle, UbiDate dateFin, string codeMotif, UbiDate dernierJourTravaille
                , string circuitDerogatoire)
        {
            Guid idToReturn;

            // All fields are set and committed in one transaction scope, with the record tied to
            // this employee through IdSalarieDADSU.
            using (var scope = new UbiTransactionScope(MainManager))
            {
                var newContratDSN = MainManager.DeclarationDSNManager.CreateSalarieContratTravailDSN();

                newContratDSN.IdSalarieDADSU = InstanceId;               
                newContratDSN.NumeroContrat = numeroContrat;
                newContratDSN.DateDebut = dateDebut;                
                newContratDSN.DateEmbauche = dateDebut;
                newContratDSN.DateFinPrevisionnelle = dateFinPrevisionnelle;
                newContratDSN.DateRupture = dateFin;                
                newContratDSN.DernierJourTravaille = dernierJourTravaille;
                newContratDSN.MotifRupture = codeMotif;
                newContratDSN.IDContratTravail = numeroContrat;
                newContratDSN.CddDerog = circuitDerogatoire;
                scope.Commit();
                // The id is read after the commit and returned, so the caller can add it to the
                // list of contracts to keep.
                idToReturn = newContratDSN.InstanceId;              
            }
            return idToReturn;
        }

        //Creation des donnees de DADSU
        private void GenereDonneesPourDSImplementation(UbiDate dateDebut, UbiDate dateFin,bool enDSN)
        {
            ISalariePoste salariePoste = Salarie.SalariePoste;

            ISalarieDADSU salarieDadsu = Salarie.SalarieDADSU;

            // Dates collected here are shared between the situation-change and social-contract
            // generation steps, which receive the same list instance.
            List<UbiDate> listDatesECE = new List<UbiDate>();
            // The technical specification for the current version is loaded once, before any step
            // runs, and is then passed to the steps that need it.
            DADSUCahierTechnique cahierTech = new DADSUCahierTechnique(DADSUVersion.CurrentCahierVersion);
            cahierTech.LectureXMLs(null, MessageDADSU_Cahier.Aucun);
            // Contacts are handled before the transaction scope opens, so they fall outside the
            // single commit below.
            GereContactDeclarations();
            UbiErrorContainer errorContainer = new UbiErrorContainer();
            // Every generation step below runs inside this one scope and is committed together at
            // the end. The contract helpers open their own nested scopes inside it.
            using (var modifContext = new UbiTransactionScope(MainManager))
            {
                // In a non-DSN run, situation changes are generated before social contracts, and
                // seniority is updated last.
                if (!enDSN)
                {
                    // Date et référence contrat de travail dans changement de situation
                    GenereChangementStatutConventionnel(dateFin);
                    // Runs before GenereContratsSociaux, which receives the same listDatesECE
                    // afterwards.
                    GenereChangementsSituation(dateDebut, dateFin, salariePoste, cahierTech, listDatesECE);
                    GenereAbsences(dateDebut, dateFin, salariePoste);
                    GenereContratsSociaux(dateDebut, dateFin, salariePoste, cahierTech, listDatesECE,enDSN);
                    MiseAJourVariablesCIBTP();
                    MiseAJourVariableDecalagePaie(dateDebut,dateFin);
                    MiseAJourVariableDateAnciennete(Salarie);
                }
                else
                {
                    // When the company setting DSNForcePhase3 is enabled, the MSA fund code is
                    // initialised before the DSN steps run.
                    if (MainManager.DossierManager.Societe.DSNForcePhase3)
                    {
                        InitializeCodeCaisseMSA();
                    }
                    // In a DSN run, GenereChangementsSituation is not called, so listDatesECE
                    // reaches GenereContratsSociaux without that step having run first.
                    GenereContratsSociaux(dateDebut, dateFin, salariePoste, cahierTech, listDatesECE, enDSN);
                    GenereDatesRattachement(dateDebut, dateFin);
                    GenereAbsences(dateDebut, dateFin, salariePoste);
                    MiseAJourVariablesCIBTP();
                    // DSN contracts are rebuilt through the two-argument overload, which passes a
                    // null last day worked.
                    GenereContratsTravailPourDSNImplementation(dateDebut, dateFin);
                    GereVariablesDadsuPourLaDSN(dateDebut, dateFin);
                    GereDecalagePaieDSN();
                    MiseAjourVariableRisqueEtBureau();
                }
                // Both branches then handle bulletin-line organisations and hardship data before
                // the single commit.
                GereOrganismesSurLignesBulletin(dateDebut, dateFin, enDSN);
                GenerePenibilitePourDS(dateDebut, dateFin, salarieDadsu);
                // The commit receives the error container and a true flag.
                modifContext.Commit(errorContainer, true);
            }
            
        }

        // Mise à jour de l'échéance d'exigibilité DSN en cas de décalage de paie
        private void GereDecalagePaieDSN()
        {
            // When the employee's position has DecalagePaie enabled, the DSN payment deadline is
            // set to Echeance15. The setting is stored on the establishment's parameters, not on
            // the employee's.
            ISalariePosteParametres posteParametres = Salarie.SalariePoste.SalariePosteParametres;
            if (posteParametres.DecalagePaie)
            {
                IEtablissementParametres parametres = Salarie.SalariePoste.Etablissement.EtablissementParametres;
                parametres.EcheanceExigibiliteDSN = EcheanceExigibiliteDSNEnum.Echeance15;
            }
        }

        /// <summary>
        /// Looks up the seniority-date variable by this employee's DADSU id and the variable
        /// number. If no variable exists, it creates one with a null end of validity.
        /// </summary>
        private void MiseAJourVariableDateAnciennete(ISalarie salarie)
        {
            var salarieInstanceId = Salarie.SalarieDADSU.InstanceId;
            var salarieDADSURubrique = MainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(salarieInstanceId, _variableDadsuDateAnciennete);

            if (salarieDADSURubrique == null)
            {
                salarieDADSURubrique = MainManager.DeclarationDADSUManager.CreateSalarieDADSURubrique();
                salarieDADSURubrique.DateFinValidite = null;
                salarieDADSURubrique.Numero = _variableDadsuDateAnciennete;
                salarieDADSURubrique.IdSalarieDADSU = salarieInstanceId;
            }

            // The value is the position's seniority date as a string, or null when that date is
            // absent. It is overwritten on every run.
            salarieDADSURubrique.Valeur = Salarie.SalariePoste.DateAnciennete?.ToString();
        }

        /// <summary>
        /// The AT risk code and office code from the position's establishment rate are passed,
        /// under the keys "Risque_AT" and "BUREAU_AT", to the manager's create-or-archive call,
        /// together with any existing variable found for each key.
        /// </summary>
        private void MiseAjourVariableRisqueEtBureau()
        {
            var salarieInstanceId = Salarie.SalarieDADSU.InstanceId;
            var salariePosteAt = Salarie.SalariePoste.EtablissementTauxAT;

            var salarieDadsuRubriqueRisqueAt = MainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(salarieInstanceId, "Risque_AT");
            salarieDadsuRubriqueRisqueAt = MainManager.DeclarationDADSUManager.CreationOuArchivageSalarieDADSURubrique(Salarie, salarieDadsuRubriqueRisqueAt, salariePosteAt.CodeRisque, null, "Risque_AT");

            var salarieDadsuRubriqueBureauAt = MainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(salarieInstanceId, "BUREAU_AT");
            salarieDadsuRubriqueBureauAt = MainManager.DeclarationDADSUManager.CreationOuArchivageSalarieDADSURubrique(Salarie, salarieDadsuRubriqueBureauAt, salariePosteAt.CodeBureau, null, "BUREAU_AT");

        }
    }
}
