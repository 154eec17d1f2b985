/*
 * Prepares the stored declaration in _dadsuStockee before it is generated. It decides which
 * establishments are declared, then rebuilds each employee's activity periods, inactivity periods,
 * links to mutual, provident and insurance contracts, and each establishment's fee lines. Most
 * steps follow the same pattern: look up the existing record by its key, create it through
 * DeclarationDADSUManager if it is missing, or else take it off an "obsolete" list, and finally
 * delete whatever is still on that list. Date ranges are usually first passed through
 * GereDecalagePaie, which can move them for monthly declarations. Two Guid lists link the steps:
 * the included establishments limit the search for activity periods, and the used establishments,
 * filled from activity periods and fees, decide which Auto establishments
 * _nettoyageGenerationEtablissements keeps.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System.Linq;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Dossier;
using AlteTra.Model.Salaries;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using Valdera.Kernel.Diagnostics;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU {
    /// <summary>Ancienne version de la classe DADSU fonctionnant sur le LienCalculsDADSU.</summary>
    public partial class DADSUPaie_Old: DADSUBase {
        #region Methodes Public
        #region Methodes Modification de l'arborescence

        /// <summary>Retourne un nouveau <see cref="RubriqueGroupe"/> correspondant au modèle <paramref name="groupeModele"/> en le plaçant juste après le modèle avec ses enfants.</summary>
        /// <param name="groupeModele">Modèle du groupe recherché.</param>
        /// <returns>Nouveau <see cref="RubriqueGroupe"/>.</returns>
        public RubriqueGroupe AddGroupe(RubriqueGroupe groupeModele) {
            // The new group is inserted one position after the model in both of the parent's
            // lists, the list of child groups and the list of all children, so it sits directly
            // behind the model in each.
            RubriqueGroupe groupe = _ajouteGroupe(groupeModele.Parent.GroupesEnfantsDuplicationOuSauvegarde.IndexOf(groupeModele) + 1, groupeModele.Parent.EnfantsDuplicationOuSauvegarde.IndexOf(groupeModele) + 1, groupeModele, groupeModele.Parent as RubriqueGroupePaie);

            ValiderGroupe(groupe, null, null, MessageInitial);

            // The call is made on the parent rather than on the new group, so it covers the new
            // sibling as well as the existing ones.
            RubriqueBase.FigeHierarchie(groupe.Parent, true);

            return groupe;
        }

        /// <summary>Supprime le groupe <paramref name="groupe"/>.</summary>
        /// <param name="groupe">Groupe à supprimer.</param>
        public void RemoveGroupe(RubriqueGroupe groupe) {
            // The parent is read before Delete so that the hierarchy call below does not depend on
            // the state of the deleted group.
            RubriqueGroupe parent = groupe.Parent;

            groupe.Delete();

            RubriqueBase.FigeHierarchie(parent, true);
        }
        #endregion

        #region Methodes Preparation de la DADSU
        /// <summary>
        /// Runs only for Complete and IP messages. It gathers the employee's external contracts
        /// with Mutuelle, Prevoyance or Assurance bodies that are not flagged NePasDeclarerDADSU.
        /// It then updates their dates from every bulletin in the period that has a rubric tagged
        /// with the contract's id, and writes those dates into the employee's contract-organism
        /// records, creating any record that is missing.
        /// </summary>
        private void _prepareGenerationSalarieContratOrganisme(IDADSUSalarie dadsuSalarie) {
            if (_dadsuStockee.Message != MessageDADSU.Complete && _dadsuStockee.Message != MessageDADSU.IP) return;

            var salarie = dadsuSalarie.SalarieDADSU.Salarie;
            var salariePoste = salarie.SalariePoste;
            List<SalarieContratPeriodeBulletin> _readSalarieContratsExternes = new List<SalarieContratPeriodeBulletin>();
            foreach (var salarieContratExterne in salarie.SalarieContratExternes) {
                var contratExterne = salarieContratExterne.CaisseExterne;
                if (contratExterne != null && !contratExterne.NePasDeclarerDADSU) {
                    if (contratExterne.TypeOrganisme == TypeOrganismeEnum.Mutuelle || contratExterne.TypeOrganisme == TypeOrganismeEnum.Prevoyance || contratExterne.TypeOrganisme == TypeOrganismeEnum.Assurance) {
                        _readSalarieContratsExternes.Add(new SalarieContratPeriodeBulletin(salarieContratExterne));
                    }
                }
            }
            if (_readSalarieContratsExternes.Count > 0) {
                //Recherche des valeurs dans les bulletins
                UbiDate dateDebut = _dadsuStockee.DateDebut;
                UbiDate dateFin = _dadsuStockee.DateFin;
                bool decalagePaieN = false;
                // This can shift dateDebut for a delayed payroll. The bulletin search below uses
                // the shifted start but takes its end from _dadsuStockee.DateFin, not from the
                // shifted dateFin.
                GereDecalagePaie(_dadsuStockee, salarie, salarie.SalarieDADSU, MainManager, ref dateDebut, ref dateFin, ref decalagePaieN, ValeursDADSUEnCours);
                string scriptBulletins = CstBulletin.ScriptDansPeriode(RechercheDate.DateDebutAvecRecouvrement, dateDebut, _dadsuStockee.DateFin);
                foreach (IBulletin bulletin in salariePoste.Bulletins.SuchThat(scriptBulletins)) {
                    foreach (IBulletinRubrique bulletinRubrique in bulletin.BulletinRubriques) {
                        // Only rubrics tagged with a contract id are matched. One rubric updates
                        // every gathered entry whose contract has that IDContrat.
                        if (!string.IsNullOrEmpty(bulletinRubrique.IDContratDADSU)) {
                            for (int i = 0; i < _readSalarieContratsExternes.Count; i++) {
                                SalarieContratPeriodeBulletin salarieContratPeriodeBulletin = _readSalarieContratsExternes[i];
                                if (salarieContratPeriodeBulletin.salarieContrat != null && salarieContratPeriodeBulletin.salarieContrat.IDContrat == bulletinRubrique.IDContratDADSU) {
                                    salarieContratPeriodeBulletin.UpdateFromBulletin(bulletin);
                                    // The entry is stored back in the list after
                                    // UpdateFromBulletin, so the update is kept even if
                                    // SalarieContratPeriodeBulletin is a value type and the local
                                    // variable is a copy.
                                    _readSalarieContratsExternes[i] = salarieContratPeriodeBulletin;
                                }
                            }
                        }
                    }
                }
            }
            //Ecriture des valeurs dans la DADSU
            List<IDADSUSalarieContratOrganisme> salarieContratsDADSU = new List<IDADSUSalarieContratOrganisme>(dadsuSalarie.DADSUSalarieContratsOrganismes);
            foreach (SalarieContratPeriodeBulletin contratPeriodeBulletin in _readSalarieContratsExternes) {
                // Entries whose dateDebut is still null get no record and leave their existing
                // record unchanged.
                if (contratPeriodeBulletin.dateDebut != null) {
                    Guid idContrat = contratPeriodeBulletin.salarieContrat.InstanceId;
                    var salarieContratDadsu = salarieContratsDADSU.Find(item => item.IdSalarieContratExterne == idContrat);
                    if (salarieContratDadsu == null) {

                        salarieContratDadsu = MainManager.DeclarationDADSUManager.CreateDADSUSalarieContratOrganisme();
                        salarieContratDadsu.IdDADSUSalarie = dadsuSalarie.InstanceId;
                        salarieContratDadsu.IdSalarieContratExterne = contratPeriodeBulletin.salarieContrat.InstanceId;
                        // New records start as Auto. An existing record keeps its Declare value,
                        // and only its dates are overwritten below.
                        salarieContratDadsu.Declare = DeclareEnum.Auto;
                    }
                    salarieContratDadsu.DateDebut = contratPeriodeBulletin.dateDebut;
                    salarieContratDadsu.DateFin = contratPeriodeBulletin.dateFin;
                }
            }
        }


        /// <summary>
        /// Links the activity period to every contract of the employee that is not Non, has a start
        /// date, and overlaps the period. A null contract end means the contract is still open. For
        /// example, an activity from 01/03 to 30/06 is linked to an open contract starting 15/06,
        /// but not to one ending 28/02. Links that already exist are not duplicated, and no link is
        /// removed here.
        /// </summary>
        private void _prepareGenerationSalarieContratOrganismePeriode(IDADSUSalariePeriodeActivite activite) {
            IDADSUSalarie salarieDADSU = activite.DADSUSalarie;
            foreach (IDADSUSalarieContratOrganisme contrat in salarieDADSU.DADSUSalarieContratsOrganismes) {
                if (contrat.Declare != DeclareEnum.Non && contrat.DateDebut != null && contrat.DateDebut <= activite.DateFin) {
                    if (contrat.DateFin == null || contrat.DateFin >= activite.DateDebut) {
                        if (activite.GetFromDADSUSalarieContratOrganismePeriodes(contrat.InstanceId) == null) {

                            var salarieContratOrganismePeriode = MainManager.DeclarationDADSUManager.CreateDADSUSalarieContratOrganismePeriode();
                            salarieContratOrganismePeriode.IdDADSUSalariePeriodeActivite = activite.InstanceId;
                            salarieContratOrganismePeriode.IdDADSUSalarieContratOrganisme = contrat.InstanceId;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the establishment's EtablissementDADSU record, creating one if it does not exist
        /// yet, then returns the matching declaration establishment, which is added to the
        /// declaration if it is not already there.
        /// </summary>
        public static IDADSUEtablissement AffecteEtablissementDADSU(IEtablissement etablissement, IDADSU dadsu) {
            IEtablissementDADSU etablissementDADSU = etablissement.EtablissementDADSU;
            if (etablissementDADSU == null) {
                etablissementDADSU = dadsu.MainManager.DeclarationDADSUManager.CreateEtablissementDADSU();
                etablissementDADSU.IdEtablissement = etablissement.InstanceId;
            }
            IDADSUEtablissement dadsuEtablissement = dadsu.GetFromDADSUEtablissements(etablissementDADSU.InstanceId);
            if (dadsuEtablissement == null) dadsuEtablissement = dadsu.AddEtablissementsDADSU(etablissementDADSU);

            return dadsuEtablissement;
        }

        /// <summary>
        /// The list is created only when the first establishment to declare is found. If none is
        /// declared, guidEtablissementsInclus stays null when the caller passed null.
        /// </summary>
        private void _prepareGenerationEtablissements(ref List<Guid> guidEtablissementsInclus) {
            // Recherche de la collection des établissements
            UbiList<IEtablissement> etablissements = null;
            // When the declaration targets one establishment, only that one is processed.
            // Otherwise every establishment of the file is processed.
            if (_dadsuStockee.IdEtablissement != null) {
                etablissements = PaieUbiList.Dossier.NewEtablissementCollection();
                etablissements.Add(MainManager.DossierManager.GetEtablissementByPK((System.Guid)_dadsuStockee.IdEtablissement));
            } else {
                etablissements = MainManager.DossierManager.GetAllEtablissements();
            }

            // Pour tous les établissements
            foreach (IEtablissement etablissement in etablissements) {
                // On recherche l'établissement DADSU de la DADSUBase d'après les données stockées
                IDADSUEtablissement dadsuEtablissement = AffecteEtablissementDADSU(etablissement, _dadsuStockee);
                // An empty (Neant) declaration turns Auto establishments into Non. Establishments
                // explicitly set to Oui stay declared.
                if (_dadsuStockee.TypeDeclaration == TypeDeclarationDADSU.Neant && dadsuEtablissement.Declare == DeclareEnum.Auto) dadsuEtablissement.Declare = DeclareEnum.Non;

                // On prend en compte les établissements à déclarer
                if (dadsuEtablissement.Declare != DeclareEnum.Non) {
                    if (guidEtablissementsInclus == null) guidEtablissementsInclus = new List<Guid>();
                    guidEtablissementsInclus.Add(etablissement.InstanceId);
                }
            }
        }

        /// <summary>
        /// guidEtablissementsUtilises must already hold the establishments used by activity periods
        /// and fees. Only Auto establishments missing from it are deleted, so Oui and Non entries
        /// are always kept.
        /// </summary>
        private void _nettoyageGenerationEtablissements(List<Guid> guidEtablissementsUtilises) {
            // Pour tous les établissements
            foreach (IDADSUEtablissement dadsuEtablissement in _dadsuStockee.DADSUEtablissements) {
                // On supprime les établissements précédemment en "Auto" et n'ayant plus de période à déclarer
                if (dadsuEtablissement.Declare == DeclareEnum.Auto && !guidEtablissementsUtilises.Contains(dadsuEtablissement.EtablissementDADSU.IdEtablissement)) dadsuEtablissement.Delete();
            }
        }

        /// <summary>
        /// A stored choice takes precedence: Oui declares the fee, while Non and AutreFraction
        /// exclude it. With no stored choice, or any other value, the fee is declared only in
        /// fraction 1 of a declaration that includes fees, and only when the fee date lies within
        /// the declaration period.
        /// </summary>
        internal static bool HonoraireEstADeclarer(IHonoraireDADSU honoraireDadsu, IDADSUHonoraireDeclare dadsuHonoraireDeclare, IDADSU dadsu) {
            if (dadsuHonoraireDeclare != null) {
                if (dadsuHonoraireDeclare.Declare == DeclareEnum.Oui) return true;
                if (dadsuHonoraireDeclare.Declare == DeclareEnum.Non || dadsuHonoraireDeclare.Declare == DeclareEnum.AutreFraction) return false;
            }
            return dadsu.NumeroFraction == 1 && dadsu.AvecHonoraires && honoraireDadsu.Date.IsBetween(dadsu.DateDebut, dadsu.DateFin);
        }

        /// <summary>
        /// The fee line is found by beneficiary. An existing line is taken off the obsolete list so
        /// that the caller does not delete it. The values are then added onto the line. Because the
        /// caller zeroes all lines first, several fees for the same beneficiary build up on a
        /// single line within one run.
        /// </summary>
        private void _prepareGenerationHonoraire(IDADSUEtablissement dadsuEtablissement, IHonoraireDADSU honoraireDadsu, UbiList<IDADSUHonoraire> dadsuHonorairesObsolete) {
            // On recherche les valeurs de la ligne de DADSU d'après les données calculées
            IDADSUHonoraire dadsuHonoraire = dadsuEtablissement.GetFromDADSUHonoraires(honoraireDadsu.IdBeneficiaireDADSU);
            if (dadsuHonoraire == null) {
                dadsuHonoraire = MainManager.DeclarationDADSUManager.CreateDADSUHonoraire();
                dadsuHonoraire.IdDADSUEtablissement = dadsuEtablissement.InstanceId;
                dadsuHonoraire.IdBeneficiaireDADSU = honoraireDadsu.IdBeneficiaireDADSU;
            } else if (dadsuHonorairesObsolete.IndexOf(dadsuHonoraire) >= 0) {
                dadsuHonorairesObsolete.Remove(dadsuHonoraire);
            }
            dadsuHonoraire.AddValeurs(honoraireDadsu);
        }

        /// <summary>
        /// Two lists decide what gets deleted. listeHonDADSU holds the stored fee choices, and each
        /// one reached through an establishment's fees is removed from it, so only unreached
        /// choices are deleted at the end. toObsoDadsuHonoraires holds each establishment's fee
        /// lines, minus the lines matched during this run.
        /// </summary>
        private void _prepareGenerationHonoraires(List<Guid> guidEtablissementsUtilises) {
            UbiList<IDADSUHonoraireDeclare> listeHonDADSU = _dadsuStockee.DADSUHonorairesDeclares;

            // Pour tous les établissements
            foreach (IDADSUEtablissement dadsuEtablissement in _dadsuStockee.DADSUEtablissements) {
                UbiList<IDADSUHonoraire> toObsoDadsuHonoraires = dadsuEtablissement.DADSUHonoraires;

                // For a Non establishment nothing is matched, so all of its fee lines are deleted
                // below.
                if (dadsuEtablissement.Declare != DeclareEnum.Non) {
                    foreach (IDADSUHonoraire dadsuHonoraire in toObsoDadsuHonoraires) {
                        dadsuHonoraire.RazValeurs();
                    }

                    IEtablissementDADSU etablissementDadsu = dadsuEtablissement.EtablissementDADSU;
                    if (etablissementDadsu != null) {
                        bool htrouve = false;
                        UbiList<IHonoraireDADSU> honorairesEtablissement = etablissementDadsu.HonorairesDADSU;
                        foreach (IHonoraireDADSU honoraireDadsu in honorairesEtablissement) {
                            // Exclusion du déclaratif d'honoraire stocké
                            IDADSUHonoraireDeclare dadsuHonoraireDeclare = _dadsuStockee.GetFromDADSUHonorairesDeclares(honoraireDadsu.InstanceId);
                            if (dadsuHonoraireDeclare != null) {
                                if (listeHonDADSU.Contains(dadsuHonoraireDeclare)) listeHonDADSU.Remove(dadsuHonoraireDeclare);
                            }

                            // On prend en compte les honoraires à déclarer
                            if (HonoraireEstADeclarer(honoraireDadsu, dadsuHonoraireDeclare, _dadsuStockee)) {
                                _prepareGenerationHonoraire(dadsuEtablissement, honoraireDadsu, toObsoDadsuHonoraires);
                                htrouve = true;
                            }
                        }

                        // An establishment with at least one declared fee counts as used, so the
                        // cleanup step keeps it even if it has no activity period.
                        if (htrouve) {
                            Guid guidEtabDadsu = dadsuEtablissement.EtablissementDADSU.IdEtablissement;
                            if (!guidEtablissementsUtilises.Contains(guidEtabDadsu)) guidEtablissementsUtilises.Add(guidEtabDadsu);
                        }
                    }
                }

                // on obsoletise les honoraires qui n'ont pas eu de correspondance dans les honoraires stockes
                toObsoDadsuHonoraires.Delete();
            }
            listeHonDADSU.Delete();
        }

        /// <summary>
        /// The period is found by its dates and motif, created if missing, or else taken off the
        /// obsolete list. DateValidite is refreshed in both cases.
        /// </summary>
        private IDADSUSalariePeriodeInactivite _prepareGenerationPeriodeInactiviteDADSU(IDADSUSalarie dadsuSalarie, UbiDate dateDebut, UbiDate dateFin, UbiDate dateValidite, string motif, UbiList<IDADSUSalariePeriodeInactivite> periodesInactiviteObsolete) {
            IDADSUSalariePeriodeInactivite periode = dadsuSalarie.GetFromDADSUSalariePeriodesInactivite(dateFin, dateDebut, motif);
            if (periode == null) {
                periode = MainManager.DeclarationDADSUManager.CreateDADSUSalariePeriodeInactivite();
                periode.IdDADSUSalarie = dadsuSalarie.InstanceId;
                periode.DateDebut = dateDebut;
                periode.DateFin = dateFin;
                periode.Motif = motif;
            } else if (periodesInactiviteObsolete != null && periodesInactiviteObsolete.IndexOf(periode) >= 0)
                periodesInactiviteObsolete.Remove(periode);
            periode.DateValidite = dateValidite;
            return periode;
        }

        /// <summary>
        /// Does nothing if the employee has no record in the declaration. The activity periods must
        /// therefore already be prepared, because the presence test below relies on them.
        /// </summary>
        protected void PrepareGenerationPeriodesInactivites(ISalarieDADSU salarieDadsu) {
            IDADSUSalarie dadsuSalarie = _dadsuStockee.GetFromDADSUSalaries(salarieDadsu.InstanceId);
            if (dadsuSalarie != null) {
                ISalarie salarie = salarieDadsu.Salarie;
                ISalariePoste salariePoste = salarie.SalariePoste;
                UbiDate dateMin, dateMax;
                UbiList<IDADSUSalariePeriodeInactivite> periodesInactiviteObsolete;

                // For an employer attestation, the range runs from the declaration start to the
                // latest end of the employee's activity periods. dateMax stays null if the
                // employee has no activity period.
                if (_dadsuStockee.Message == MessageDADSU.AttestationEmployeur) {
                    dateMin = _dadsuStockee.DateDebut;
                    dateMax = null;
                    foreach (IDADSUSalariePeriodeActivite periodesAc in dadsuSalarie.DADSUSalariePeriodesActivite) {
                        if (dateMax == null || dateMax < periodesAc.DateFin) dateMax = periodesAc.DateFin;
                    }
                } else {
                    dateMin = _dadsuStockee.DateDebut;
                    dateMax = _dadsuStockee.DateFin;
                    bool decalagePaieN = false;
                    GereDecalagePaie(_dadsuStockee, salarie, salarieDadsu, MainManager, ref dateMin, ref dateMax, ref decalagePaieN, ValeursDADSUEnCours);
                }

                // Every existing inactivity period starts out as obsolete. Each period matched
                // below is taken off the list, and the rest are deleted at the end.
                periodesInactiviteObsolete = dadsuSalarie.DADSUSalariePeriodesInactivite;
                // Pour tous les arrêts de travail
                foreach (ISalarieAbsenceDADSU salarieAbsenceDADSU in salarieDadsu.SalarieAbsencesDADSU) {
                    // Absences that are excluded or have no motif are ignored.
                    if (!salarieAbsenceDADSU.Exclu && !String.IsNullOrEmpty(salarieAbsenceDADSU.Motif)) {
                        if (_dadsuStockee.Message != MessageDADSU.AttestationEmployeur) {
                            // The reference date is the validity date, or the end date if there is
                            // none. It must fall in the shifted range and inside one of the
                            // employee's activity periods. For example, an absence from 10/02 to
                            // 20/02 with no validity date is tested on 20/02. The period is then
                            // stored with the absence's full dates, not clipped ones.
                            UbiDate dateToTest = salarieAbsenceDADSU.DateValidite;
                            if (dateToTest == null) dateToTest = salarieAbsenceDADSU.DateFin;
                            if (dateToTest.IsBetween(dateMin, dateMax)) {
                                bool estPresent = false;
                                foreach (IDADSUSalariePeriodeActivite dadsuSalariePeriodeActivite in dadsuSalarie.DADSUSalariePeriodesActivite) {
                                    if (dateToTest.IsBetween(dadsuSalariePeriodeActivite.DateDebut, dadsuSalariePeriodeActivite.DateFin)) {
                                        estPresent = true;
                                        break;
                                    }
                                }
                                if (estPresent) _prepareGenerationPeriodeInactiviteDADSU(dadsuSalarie, salarieAbsenceDADSU.DateDebut, salarieAbsenceDADSU.DateFin, salarieAbsenceDADSU.DateValidite, salarieAbsenceDADSU.Motif, periodesInactiviteObsolete);
                            }
                        } else if (salarieAbsenceDADSU.DateDebut <= dateMax && salarieAbsenceDADSU.DateFin >= _dadsuStockee.DateDebut) {
                            UbiDate absDateDebut = salarieAbsenceDADSU.DateDebut;
                            UbiDate absDateFin = salarieAbsenceDADSU.DateFin;
                            if (absDateDebut < _dadsuStockee.DateDebut) absDateDebut = _dadsuStockee.DateDebut;
                            if (absDateFin > dateMax) absDateFin = dateMax;
                            _prepareGenerationPeriodeInactiviteDADSU(dadsuSalarie, absDateDebut, absDateFin, salarieAbsenceDADSU.DateValidite, salarieAbsenceDADSU.Motif, periodesInactiviteObsolete);
                        }
                    }
                }

                foreach (IDADSUSalariePeriodeInactivite periodesInactivite in periodesInactiviteObsolete) {
                    periodesInactivite.Delete();
                }
            }
        }

        /// <summary>
        /// Keeps the activity periods that overlap at least one contract-organism record that is
        /// not Non, using the same overlap test as the contract linking. A period that overlaps two
        /// contracts is added twice. If nothing is kept and the employee is forced to Oui, the
        /// unfiltered list is returned instead.
        /// </summary>
        private List<ISalariePeriodeActivite> _filtrePeriodesActivitePourDeclarationIP(IDADSUSalarie dadsuSalarie, List<ISalariePeriodeActivite> periodesActivites) {
            var periodesActivitesFiltrees = new List<ISalariePeriodeActivite>();
            foreach (var periodeActivite in periodesActivites) {
                foreach (IDADSUSalarieContratOrganisme contratOrganisme in dadsuSalarie.DADSUSalarieContratsOrganismes) {
                    if (contratOrganisme.Declare != DeclareEnum.Non && contratOrganisme.DateDebut != null && contratOrganisme.DateDebut <= periodeActivite.DateFin) {
                        if (contratOrganisme.DateFin == null || contratOrganisme.DateFin >= periodeActivite.DateDebut) {
                            periodesActivitesFiltrees.Add(periodeActivite);
                        }
                    }
                }
            }
            if (periodesActivitesFiltrees.Count == 0 && dadsuSalarie.Declare == DeclareEnum.Oui) {
                return periodesActivites;
            }
            return periodesActivitesFiltrees;
        }

        /// <summary>
        /// Keeps the periods for which _remplitListeAGIRCARRCO finds at least one contract within
        /// the period's dates. As in the IP filter, a forced Oui employee gets the unfiltered list
        /// back when nothing is kept.
        /// </summary>
        private List<ISalariePeriodeActivite> _filtrePeriodesActivitePourDeclarationIRC(IDADSUSalarie dadsuSalarie, List<ISalariePeriodeActivite> periodesActivites) {
            var periodesActivitesFiltrees = new List<ISalariePeriodeActivite>();
            foreach (var periodeActivite in periodesActivites) {
                var contratsRegimeAGIRCARRCO = _remplitListeAGIRCARRCO(dadsuSalarie, periodeActivite.DateDebut, periodeActivite.DateFin);
                if (contratsRegimeAGIRCARRCO.Count > 0) {
                    periodesActivitesFiltrees.Add(periodeActivite);
                }
            }
            if (periodesActivitesFiltrees.Count == 0 && dadsuSalarie.Declare == DeclareEnum.Oui) {
                return periodesActivites;
            }
            return periodesActivitesFiltrees;

        }

        /// <summary>
        /// The period is looked up by its start, end and both motifs. Contract links are refreshed
        /// even for an existing period, so contracts that appear later still get linked to it.
        /// </summary>
        private IDADSUSalariePeriodeActivite _prepareGenerationPeriodeActiviteDADSU(IDADSUSalarie dadsuSalarie, UbiDate dateDebut, UbiDate dateFin, string motifDebut, string motifFin, List<IDADSUSalariePeriodeActivite> periodesActiviteObsolete) {
            IDADSUSalariePeriodeActivite periodeActivite = dadsuSalarie.GetFromDADSUSalariePeriodesActivite(dateDebut, dateFin, motifDebut, motifFin);
            if (periodeActivite == null) {
                periodeActivite = MainManager.DeclarationDADSUManager.CreateDADSUSalariePeriodeActivite();
                periodeActivite.IdDADSUSalarie = dadsuSalarie.InstanceId;
                periodeActivite.DateDebut = dateDebut;
                periodeActivite.DateFin = dateFin;
                periodeActivite.MotifDebut = motifDebut;
                periodeActivite.MotifFin = motifFin;
            }
            else if (periodesActiviteObsolete != null && periodesActiviteObsolete.IndexOf(periodeActivite) >= 0) {
                periodesActiviteObsolete.Remove(periodeActivite);
            }
            _prepareGenerationSalarieContratOrganismePeriode(periodeActivite);
            return periodeActivite;
        }

        /// <summary>
        /// Ensures the employee has a record in the declaration, then refreshes the contracts
        /// before the periods so that the period-contract links use current contract dates. Periods
        /// are then computed, filtered, inserted or updated, and each one adds its establishment to
        /// guidEtablissementsUtilises. Leftover periods are deleted, or the whole employee record
        /// when no period remains.
        /// </summary>
        protected void PrepareGenerationPeriodesActivites(ISalarieDADSU salarieDadsu, List<Guid> guidEtablissementsInclus, List<Guid> guidEtablissementsUtilises) {
            ISalarie salarie = salarieDadsu.Salarie;
            ISalariePoste salariePoste = salarie.SalariePoste;

            var dadsuSalarie = _dadsuStockee.GetFromDADSUSalaries(salarieDadsu.InstanceId);
            if (dadsuSalarie == null) {
                dadsuSalarie = _dadsuStockee.AddSalariesDADSU(salarieDadsu);
            }

            // Runs before the period loop, which reads HistoriquesSalariePosteEnCours.
            _initSalarieEnCours(salarie, salariePoste, _dadsuStockee.DateDebut, _dadsuStockee.DateFin, false);

            _prepareGenerationSalarieContratOrganisme(dadsuSalarie);

            // A copy is taken so that removing matched periods does not change the employee's own
            // collection.
            List<IDADSUSalariePeriodeActivite> periodesActiviteObsolete = dadsuSalarie != null ? new List<IDADSUSalariePeriodeActivite>(dadsuSalarie.DADSUSalariePeriodesActivite) : null;
            List<ISalariePeriodeActivite> lstSalariePeriodeActivites = null;
            if (_dadsuStockee.Message != MessageDADSU.AttestationEmployeur) {
                UbiDate dateMin = _dadsuStockee.DateDebut;
                UbiDate dateMax = _dadsuStockee.DateFin;
                bool decalagePaieN = false;
                GereDecalagePaie(_dadsuStockee, salarie, salarieDadsu, MainManager, ref dateMin, ref dateMax, ref decalagePaieN, ValeursDADSUEnCours);
                // Recherche des périodes d'activités
                lstSalariePeriodeActivites = MainManager.DeclarationDADSUManager.GetPeriodesActivitesSalarieDADSU(this, salarieDadsu, dateMin, dateMax, guidEtablissementsInclus);
                if (_dadsuStockee.Message == MessageDADSU.Complete || _dadsuStockee.Message == MessageDADSU.TDS) {
                    // When the delayed payroll ends the range before the declaration end and the
                    // employee joined after that point, the tail of the year is also searched. For
                    // example, with a declaration from 01/01 to 31/12, a shifted end of 30/11 and
                    // an entry on 10/12, the search covers 01/12 to 31/12. Only periods that cover
                    // the year's last Friday are added.
                    if (dateMax < _dadsuStockee.DateFin && salariePoste.DateEntree > dateMax && salariePoste.DateEntree <= _dadsuStockee.DateFin) {
                        UbiDate dernierVendrediAnnee = UbiDate.FromNullableDateTime(DADSUDateHelper.DernierVendrediAnnee(_dadsuStockee.DateFin.Year));
                        UbiDate dateMinEnCoursSortie = dateMax.AddDays(1);
                        UbiDate dateMaxEnCoursSortie = _dadsuStockee.DateFin;
                        var periodesEnCoursSortie = MainManager.DeclarationDADSUManager.GetPeriodesActivitesSalarieDADSU(this, salarieDadsu, dateMinEnCoursSortie, dateMaxEnCoursSortie, guidEtablissementsInclus);
                        foreach (var periode in periodesEnCoursSortie) {
                            if (periode.DateDebut <= dernierVendrediAnnee && periode.DateFin >= dernierVendrediAnnee) lstSalariePeriodeActivites.Add(periode);
                        }

                    }
                }

                // Filtering applies only when periods were found. Otherwise an employee forced to
                // Oui gets one synthetic period spanning dateMin to dateMax, with no motifs set.
                if (lstSalariePeriodeActivites.Count > 0) {
                    if(_dadsuStockee.Message == MessageDADSU.IP)
                    {
                        lstSalariePeriodeActivites = _filtrePeriodesActivitePourDeclarationIP(dadsuSalarie, lstSalariePeriodeActivites);
                    }
                    else if (_dadsuStockee.Message == MessageDADSU.IRC)
                    {
                        lstSalariePeriodeActivites = _filtrePeriodesActivitePourDeclarationIRC(dadsuSalarie, lstSalariePeriodeActivites);
                    }
                }
                else if (dadsuSalarie != null && dadsuSalarie.Declare == DeclareEnum.Oui) {
                    var periodeActivite = (ISalariePeriodeActivite)PaieModel.Instance.DeclarationDADSUModel.SalariePeriodeActiviteModel.CreateObject(this);
                    periodeActivite.DateDebut = dateMin;
                    periodeActivite.DateFin = dateMax;
                    lstSalariePeriodeActivites.Add(periodeActivite);
                }
            } else {
                // An employer attestation takes its periods from a separate search bounded by the
                // contract end date of the attestation.
                lstSalariePeriodeActivites = MainManager.DeclarationDADSUManager.GetPeriodesActivitesSalarieAED(this, salarieDadsu, _dadsuStockee.DateDebut, _dadsuStockee.AEDDateFinContrat, _dadsuStockee.DateFin);
            }

            foreach (ISalariePeriodeActivite periodeActivite in lstSalariePeriodeActivites) {
                _prepareGenerationPeriodeActiviteDADSU(dadsuSalarie, periodeActivite.DateDebut, periodeActivite.DateFin, periodeActivite.MotifDebut, periodeActivite.MotifFin, periodesActiviteObsolete);
                // Recherche de l'établissement utilisé à la date
                Guid guidEtabUtilise = (Guid)RubriqueDonneePaie.GetFromPaieAtDateAvecHistoriques(salariePoste, HistoriquesSalariePosteEnCours, CstSalariePoste.IdEtablissement, periodeActivite.DateFin, salariePoste.IdEtablissement);
                if (!guidEtablissementsUtilises.Contains(guidEtabUtilise)) guidEtablissementsUtilises.Add(guidEtabUtilise);
            }

            // Suppression des périodes d'activité plus présentes
            if (dadsuSalarie != null) {
                if (lstSalariePeriodeActivites.Count == 0) dadsuSalarie.Delete(); // Si le salarié est déclaré Oui il est déjà traité au dessus sinon on le supprime
                else if (periodesActiviteObsolete != null) {
                    foreach (IDADSUSalariePeriodeActivite dadsuSalariePeriodeActivite in periodesActiviteObsolete) dadsuSalariePeriodeActivite.Delete();
                }
            }
        }
        #endregion
        #endregion

        #region Methodes Static
        /// <summary>
        /// Oui always declares the employee. Auto declares only in fraction 1. A null employee or
        /// null declaration returns false.
        /// </summary>
        internal static bool SalarieEstADeclarer(IDADSUSalarie dadsuSalarie, IDADSU dadsuStockee) {
            return dadsuSalarie != null && dadsuStockee != null && (dadsuSalarie.Declare == DeclareEnum.Oui || (dadsuStockee.NumeroFraction == 1 && dadsuSalarie.Declare == DeclareEnum.Auto));
        }

        /// <summary>
        /// The tests are tried in order and stop at the first success. First comes an employee
        /// forced to Oui, then, for Complete and TDS, an entry after the shifted end of the range.
        /// After that come a bulletin, a situation change, or a declared absence within the shifted
        /// range.
        /// </summary>
        private bool _salarieEstPresent(ISalarieDADSU salarieDADSU, ISalariePoste salariePoste, IDADSUSalarie dadsuSalarie) {
            UbiDate dateMin = _dadsuStockee.DateDebut;
            UbiDate dateMax = _dadsuStockee.DateFin;
            bool decalagePaieN = false;
            GereDecalagePaie(_dadsuStockee, salarieDADSU.Salarie, salarieDADSU, MainManager, ref dateMin, ref dateMax, ref decalagePaieN, ValeursDADSUEnCours);

            bool estPresent = dadsuSalarie != null && dadsuSalarie.Declare == DeclareEnum.Oui;
            if (_dadsuStockee.Message == MessageDADSU.Complete || _dadsuStockee.Message == MessageDADSU.TDS) {
                if (dateMax < _dadsuStockee.DateFin && salariePoste.DateEntree > dateMax && salariePoste.DateEntree <= _dadsuStockee.DateFin) {
                    estPresent = true;
                }
            }
            // Vérifie la présence de la personne à des dates particulières
            if (!estPresent) {
                String strBulletins = CstBulletin.ScriptDansPeriode(RechercheDate.DateDebutAvecRecouvrement, dateMin, dateMax);
                estPresent = salariePoste.Bulletins.SuchThat(strBulletins).Count > 0;
            }
            if (!estPresent) {
                // Changements de situations salariés DADSU
                String strChgtsSituations = CstSalarieChangementSituationDADSU.ScriptEgalIdSalarieDADSUEtPeriodeDate(salarieDADSU.InstanceId, dateMin, dateMax);
                estPresent = salarieDADSU.SalarieChangementsSituationsDADSU.SuchThat(strChgtsSituations).Count > 0;
            }
            if (!estPresent) {
                // Absences salariés DADSU (déclaratif)
                String strAbsences = CstSalarieAbsenceDADSU.ScriptEgalIdSalarieDADSUEtPeriodeDate(salarieDADSU.InstanceId, dateMin, dateMax);
                estPresent = salarieDADSU.SalarieAbsencesDADSU.SuchThat(strAbsences).Count > 0;
            }
            return estPresent;
        }

        /// <summary>Retourne le déclaratif du décalage de paie par défaut sans SalarieContratPeriodeBulletin.</summary>
        /// <param name="salarie">Salarié à utiliser.</param>
        /// <param name="salarieDADSU">SalarieDADSU concernée.</param>
        /// <param name="mainManager">Paie manager.</param>
        /// <param name="date">Date où récupérer le déclaratif.</param>
        /// <param name="valeursDejaLues"> Liste des valeurs DADSU déjà lues et remontées par les fonctions de récupération dont GetValeursDADSU</param>
        /// <returns>Le déclaratif du décalage de paie par défaut.</returns>
        public static string GetDecalagePaieAtDate(ISalarie salarie, ISalarieDADSU salarieDADSU, IPaieMainManager mainManager, UbiDate date, List<DADSUPaieHelper.ValeurDADSU> valeursDejaLues) {
            DADSUPaieHelper.ValeurDADSU valeurDADSU = mainManager.DeclarationDADSUManager.GetObjetPaieDADSURubrique(salarieDADSU, RubriqueDonneePeriodeActivite.GetNumeroRubriqueVariableDecalagePaie(), date, valeursDejaLues);
            // When the delay value is not found, the default code "01" is returned.
            if (valeurDADSU != null) return valeurDADSU.Valeur;
            return "01";
        }

        /// <summary>Fonction qui gère le décalage de paie (sans SalarieContratPeriodeBulletin).</summary>
        /// <param name="dadsu">DADSU à utiliser</param>
        /// <param name="salarie">Salarié à utiliser.</param>
        /// <param name="salarieDADSU">SalarieDADSU concernée.</param>
        /// <param name="mainManager">Paie manager.</param>
        /// <param name="dateMin"> Période de la DADSU : date de début. Modifié par la méthode</param>
        /// <param name="dateMax"> Période de la DADSU : date de fin. Modifié par la méthode.</param>
        /// <param name="decalagePaieN">Retourne <ul><li><c>True</c> si la paie est actuellement décalée</li></ul>.</param>
        /// <param name="valeursDejaLues"> Liste des valeurs DADSU déjà lues et remontées par les fonctions de récupération dont GetValeursDADSU</param>
        public static void GereDecalagePaie(IDADSU dadsu, ISalarie salarie, ISalarieDADSU salarieDADSU, IPaieMainManager mainManager, ref UbiDate dateMin, ref UbiDate dateMax, ref bool decalagePaieN, List<DADSUPaieHelper.ValeurDADSU> valeursDejaLues) {
            // The range is shifted only for monthly declarations that are not
            // CaissesCongesIntemperiesBTP. In every other case dateMin, dateMax and decalagePaieN
            // keep the values the caller passed in.
            if (dadsu.Periodicite != PeriodiciteDADSU.Mensuelle || dadsu.Message == MessageDADSU.CaissesCongesIntemperiesBTP) return;

            GereDecalagePaieGlobal(salarie, salarieDADSU, mainManager, ref dateMin, ref dateMax, ref decalagePaieN, valeursDejaLues);
        }
        #endregion
    }
}
