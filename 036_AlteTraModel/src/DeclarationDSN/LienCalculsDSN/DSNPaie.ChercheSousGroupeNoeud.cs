/*
 * Turns one node of the declaration tree into payroll groups, choosing the handling from the
 * node's Numero when its Source matches the initial source, and from its Source otherwise. In
 * Normal mode, groups are built through AjouteGroupeAvecCle. That method creates the group, loads
 * it from the cached group, loads its data items and recurses into allowed child groups. In other
 * modes, existing groups are looked up and refreshed through the ActualiseSousGroupeMultiple
 * methods, which wrap their key or keys in a list. Some steps set instance state around a nested
 * call so that callees can read it: the payment date being processed, the cached INSEE codes, the
 * per-employee payment counter, the overtime-cumulation flag and the unshifted attachment dates.
 */
using System;
using System.Collections.Generic;
using Sage.Common.Tools;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using static AlteTra.CalculsDADSU.Donnees.RubriqueGroupe;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.HelperSystem;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.Declarations;
using AlteTra.Model.Outils;
using AlteTra.Model;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using Valdera.Kernel.DateTime;
using System.Linq;
using AlteTra.GenerationCOPLAT;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Convert = System.Convert;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
  public partial class DSNPaie : DSNBase
  {
    /// <summary>
    /// Handles one child node under parent and returns early for the numbers that need no output
    /// here. When inLoop is true, the forced-loop check is skipped, so a caller that is already
    /// iterating does not pass through it again.
    /// </summary>
    protected void ChercheSousGroupeNoeudAvecCles(DSNGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud, DSNRubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode, ClesNatureUniteComplementaire cles, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation, bool inLoop)
    {
      // Bundles the arguments for handlers that take a DSNPaieParametres; it captures
      // rubriquesCachedActualisation as passed, which is why the replacement below must also be
      // written back into it.
      DSNPaieParametres targetParams = new DSNPaieParametres(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, groupesCachedActualisation, rubriquesCachedActualisation);

      if (noeud.Source == sourceInitiale)
      {
        // Gives downstream handlers an empty refresh list instead of null; both the local variable
        // and targetParams are updated, otherwise the two would disagree.
        if (rubriquesCachedActualisation == null)
        {
          rubriquesCachedActualisation = new ListDSNRubriquesCached();
          targetParams.RubriquesCachedActualisation = rubriquesCachedActualisation;
        }

        // When BoucleForcee returns true the node has been fully handled by it, and nothing else
        // in this method runs.
        if (!inLoop && BoucleForcee(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, groupesCachedActualisation, rubriquesCachedActualisation))
          return;

        // For periodic groups, the phase-2 handler may take over the node; a true result ends
        // processing here, and a false result falls through to the normal dispatch.
        if (noeud.EstGroupePeriodique && TraiteSousGroupeNoeudPrimesRevenuBrutPeriodiquesPhase2(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, groupesCachedActualisation, rubriquesCachedActualisation))
        {
          return;
        }
        // These two group numbers produce nothing through this path.
        if (noeud.Numero == "S21.G00.20" || noeud.Numero == "S21.G00.22")
          return;

        // The version is compared through its short value, so any version whose numeric value is
        // at least 2 qualifies; the group is skipped when the helper reports a null declaration or
        // a replacement of one.
        if (noeud.Numero == "S20.G00.08" && (short)DSNVersion >= 2)
        {
          if (DSNPaieHelper.EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant(DSNStockee, MainManager))
            return;
        }

        // Same numeric version test as above: from version value 2 upward this group is not
        // produced here.
        if ((short)DSNVersion >= 2 && noeud.Numero == "S21.G00.15")
          return;

        if (noeud.Numero == "S21.G00.23")
        {
          if (!(DSNStockee.Regime == RegimeDeclarationDSN.Agricole && DSNVersion == DeclarationDSN.VersionDSN.P02V01))
            // DSN agricole P02V01 - Le groupe COTISATION_AGREGEE est un groupe d'information uniquement et non obligatoire
            TraiteCotisationAgregee(targetParams, debutPeriode, finPeriode);
        }
        else if (noeud.Numero == "S21.G00.55")
        {
          // The payment component is built when the parent has no complementary key, or when the
          // organism type decoded from that key is classed as OC by the helper; any other parent
          // key yields nothing.
          if (string.IsNullOrEmpty(parent.CleComplementaire) || DSNPaieHelper.EstOrganismeOC(DSNGroupeCle.GetTypeOrganismeFromCleVersementOps(parent.CleComplementaire)))
          {
            TraiteComposantVersement(targetParams, debutPeriode, finPeriode);
          }
        }
        else if (noeud.Numero == "S21.G00.31")      // A.2.3 Changement de situation
        {
          TraiteSousGroupeNoeudChangementSalarie(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, groupesCachedActualisation, rubriquesCachedActualisation);
        }
        else if (noeud.Numero == "S21.G00.34") //A.2.3.2 PENIBILITE
        {
          TraiteSousGroupeNoeudPenibilite(targetParams, debutPeriode, finPeriode, groupesCachedActualisation, rubriquesCachedActualisation);
        }
        else if (noeud.Numero == "S21.G00.41")      // A.2.3.3 Changement de contrat de travail
        {
          TraiteSousGroupeNoeudChangementContratTravail(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, groupesCachedActualisation, rubriquesCachedActualisation);
        }
        else if (noeud.Numero == "S21.G00.47")      // A.2.3.4 Droits PRésence (ou Revenus Autres)
        {
          TraiteSousGroupeNoeudDroitPrestationRevenuAutre(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, groupesCachedActualisation, rubriquesCachedActualisation);
        }
        else if (noeud.Numero == "S21.G00.48")      // A.2.3.5  Changement de droits
        {
          TraiteSousGroupeNoeudChangementDroit(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, groupesCachedActualisation, rubriquesCachedActualisation);
        }
        else if (noeud.Numero == "S21.G00.50")      // A.2.4 Bases brutes réparties par paiement
        {
          // Records whether at least one payment date produced a keyed group, so that Normal mode
          // adds a keyless fallback group only when none was produced.
          var fait = false;
          // Keyed groups per payment date need a version value of at least 1 and a non-null
          // BulletinsParPaiement; otherwise the code goes straight to the keyless handling below.
          if ((short)DSNVersion >= 1 && BulletinsParPaiement != null)
          {
            foreach (var datePaiement in BulletinsParPaiement.Keys)
            {
              // The current payment date is kept in a field for the duration of this iteration so
              // that nested calls can read it; it is reset to null at the end of each pass.
              _datePaiementEnCours = datePaiement;
              if (OptimisationGeneration)
              {
                // With optimisation on, the INSEE codes of the current payment's payslips are
                // fetched once per date and held in a field instead of being looked up later.
                _codesInseeBulletinEnCours = GetCodesInseeBulletinEnCours(datePaiement);
              }
              // The payment period is the earliest start and latest end over all payslips paid on
              // this date; for example, payslips covering the 1st to 15th and the 10th to 31st
              // give the 1st to the 31st.
              DateTime? periodeDebutPaiement = null;
              DateTime? periodeFinPaiement = null;
              foreach (KeyBulletin kb in BulletinsParPaiement[_datePaiementEnCours])
              {
                if (periodeDebutPaiement == null || periodeDebutPaiement > kb.DateDebut.ToDateTime())
                  periodeDebutPaiement = kb.DateDebut.ToDateTime();
                if (periodeFinPaiement == null || periodeFinPaiement < kb.DateFin.ToDateTime())
                  periodeFinPaiement = kb.DateFin.ToDateTime();
              }
              // When the date has no payslips, the bounds stay null and the caller's period is
              // used instead.
              if (periodeDebutPaiement == null && debutPeriode != null)
                periodeDebutPaiement = debutPeriode;
              if (periodeFinPaiement == null && finPeriode != null)
                periodeFinPaiement = finPeriode;

              // Counts payments per employee, keyed by NoSS, or by Code when NoSS is empty; two
              // payment dates for the same employee leave the counter at 2. With both empty,
              // nothing is counted.
              if (!string.IsNullOrEmpty(_salarieEnCours.NoSS))
              {
                if (!numerosVersement.ContainsKey(_salarieEnCours.NoSS))
                  numerosVersement.Add(_salarieEnCours.NoSS, 1);
                else numerosVersement[_salarieEnCours.NoSS] = numerosVersement[_salarieEnCours.NoSS] + 1;
              }
              else if (!string.IsNullOrEmpty(_salarieEnCours.Code))
              {
                if (!numerosVersement.ContainsKey(_salarieEnCours.Code))
                  numerosVersement.Add(_salarieEnCours.Code, 1);
                else numerosVersement[_salarieEnCours.Code] = numerosVersement[_salarieEnCours.Code] + 1;
              }

              // The key is derived from the payment date, so each date gets its own group in both
              // the add and the refresh path.
              if (Mode == DADSUMode.Normal)
              {
                AjouteGroupeAvecCle(targetParams, periodeDebutPaiement, periodeFinPaiement, DSNGroupeCle.GetCles_Groupe_PAIE_S21_G00_50_Phase2(_datePaiementEnCours), null);
              }
              else
              {
                ActualiseSousGroupeMultipleAvecCle(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, periodeDebutPaiement, periodeFinPaiement, DSNGroupeCle.GetCles_Groupe_PAIE_S21_G00_50_Phase2(_datePaiementEnCours), groupesCachedActualisation, rubriquesCachedActualisation);
              }
              _datePaiementEnCours = null;
              fait = true;
            }
          }

          // In non-Normal mode, the keyless refresh runs whatever fait says, after any keyed
          // refreshes above.
          if (Mode == DADSUMode.Normal)
          {
            if (!fait)
              AjouteGroupeSansCle(targetParams, debutPeriode, finPeriode);
          }
          else
            ActualiseSousGroupeMultipleSansCle(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, groupesCachedActualisation, rubriquesCachedActualisation);
        }
        else if (noeud.Numero == "S21.G00.60")  // A.2.5.1 Premier jour de l'arret de travail
        {
          TraiteSousGroupeNoeudArretTravail(targetParams, debutPeriode, finPeriode);
        }
        else if (noeud.Numero == "S21.G00.61")      // A.2.5.2 A.2.5.2 Chômage sans rupture
        {
          TraiteSousGroupeNoeudChomageSansRupture(targetParams, debutPeriode, finPeriode);
        }
        else if (noeud.Numero == "S21.G00.62")      // A.2.5.3 Rupture du contrat de travail
        {
          TraiteSousGroupeNoeudFinContratTravail(targetParams, debutPeriode, finPeriode);
        }
        else if (noeud.Numero == "S21.G00.63")      //A.2.5.4 Préavis
        {
          TraiteSousGroupeNoeudPreavis(targetParams, debutPeriode, finPeriode);
        }
        else if (noeud.Numero == "S21.G00.66")      //A.2.5.5 Temps Partiel Thérapeutique
        {
          TraiteSousGroupeNoeudTpt(targetParams, debutPeriode, finPeriode);
        }
        else if (noeud.Numero == "S21.G00.70")
        {
          TraiteSousGroupeNoeudContratsComplementaires(targetParams, debutPeriode, finPeriode);
        }
        else if (noeud.Numero == "S21.G00.71") //A.2.6.3 Régime de retraite complémentaire
        {
          TraiteSousGroupeNoeudRetraiteComplementaire(targetParams, debutPeriode, finPeriode);
        }
        else if (noeud.Numero == "S21.G00.81")     // A.3.1 Cas général
        {
          if (!(DSNStockee.Regime == RegimeDeclarationDSN.Agricole && DSNVersion == DeclarationDSN.VersionDSN.P02V01))
            // DSN agricole P02V01 - Le groupe CALCUL_ASS est un groupe d'information uniquement et non obligatoire
            TraiteCotisationIndividuelle(targetParams, debutPeriode, finPeriode);
        }
        else if (noeud.Numero == "S21.G00.82")
        {
          /* rien à faire ici */
        }
        else if (noeud.Numero == "S21.G00.97")     // A.4.2 Indus non remboursés ou remboursés tardivements
        {
          TraiteIndusNonRemboursesOuTardivement(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, groupesCachedActualisation, rubriquesCachedActualisation);
        }
        else if (noeud.Numero == "S21.G00.44")
        {
          /* rien à faire ici */
        }
        else if (noeud.Numero == "S20.G00.07")
        {
          TraiteSousGroupeNoeudDeclarationContacts(targetParams, debutPeriode, finPeriode);
        }
        else
        {
          // Fallback for numbers not handled above: the group is looked up in the list of nature
          // rubriques.
          SxxRubriqueNature rubriqueNature = ListesRubriquesNature.FindRubriqueNatureByNumeroGroupe(noeud.Numero);
          if (rubriqueNature != null)
          {
            // Each element found gives one keyed group, but only when the node is multiple; for a
            // non-multiple node this branch produces nothing.
            List<string> elementTrouve = RemplitElementsGroupesNature(rubriqueNature, rubriqueNature.NumeroGroupe);

            if (noeud.EstMultiple(this))
            {
              foreach (string element in elementTrouve)
              {
                ClesNatureUniteComplementaire newCles = DSNGroupeCle.GetCles_Enumere(element, cles);

                if (Mode == DADSUMode.Normal)
                {
                  AjouteGroupeAvecCle(targetParams, debutPeriode, finPeriode, newCles, null);
                }
                else
                {
                  ActualiseSousGroupeMultipleAvecCle(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, newCles, groupesCachedActualisation, rubriquesCachedActualisation);
                }
              }
            }
          }
          else if ((noeud.RubriqueNature != null)
            || (EstRubriqueNaturePASRAUDefaut(noeud.Numero))
            )
          {
            /*
             * Récupère la liste multiple de clés que l'on peut autoriser pour ce noeud.
             */
            bool unIdentMATObligatoirePresent = false;
            // Every allowed key can produce one group, unless the filters below clear
            // genererGroupe for it.
            List<string> multipleClesPossibles = GetListeClesAutorisees(parent, noeud);

            foreach (string id in multipleClesPossibles)
            {
              // Defaults to generating; only the S21.G00.78 and S21.G00.53 checks can turn it off.
              bool genererGroupe = true;
              //Les clés DecalageAuMoisPrecedent et DecalageActiviteAuMoisPrecedent contiennent le numéro du salarié.
              if (noeud.Numero == "S21.G00.78")
              {
                //On remet à null les dates de position sans décalage, si ces dates ne restent pas à null, le décalage des assiettes ne sera pas calculé !
                DateDebutRattachementSansDecalageEnCours = null;
                DateFinRattachementSansDecalageEnCours = null;
                // GenereBaseAssujettie decides per key whether this group is produced, after the
                // unshifted dates have been cleared as the comment above requires.
                genererGroupe = GenereBaseAssujettie(id);
              }
              else if (noeud.Numero == "S21.G00.53")
              {
                // When there is no current payslip key, only the first id starting with "02"
                // produces a group; the outer flag marks that one was seen, and later such ids are
                // dropped.
                bool unIdentMATObligatoirePresent2 = GetPayslipCurrentKey() == null && id.StartsWith("02");
                if (unIdentMATObligatoirePresent2)
                {
                  if (unIdentMATObligatoirePresent)
                    genererGroupe = false;
                  else
                    unIdentMATObligatoirePresent = true;
                }
                else if ((short)DSNVersion >= 11 && ParamsEnumeresBloc53Autorises != null)
                {
                  // An id of the form "x|y" carries an activity type in its second part; any other
                  // shape leaves the type empty.
                  var codeTypeActivite = string.Empty;
                  var newIdList = id.Split('|');
                  if (newIdList.Length == 2)
                  {
                    codeTypeActivite = newIdList[1];
                  }

                  // Only parameter entries whose VersionCT equals the current version are
                  // considered.
                  var listeCodeRemunerationParent = ParamsEnumeresBloc53Autorises.FindAll(rem => rem.VersionCT == DSNVersion);
                  if (listeCodeRemunerationParent?.Count > 0)
                  {
                    var listeAllAllowedCodes = new List<string>();
                    var listeExeptionAllowedCodes = new List<string>();
                    // Both lists stay empty when the id has no activity type. The first collects
                    // the units of entries for the parent's CodeNature; the second collects the
                    // units of every entry.
                    if (!string.IsNullOrEmpty(codeTypeActivite))
                    {
                      foreach (var type in listeCodeRemunerationParent)
                      {
                        if (type.CodeRemuneration == parent.CodeNature)
                        {
                          listeAllAllowedCodes.Add(type.UniteActivite);
                        }

                        listeExeptionAllowedCodes.Add(type.UniteActivite);
                      }
                    }

                    // If the parent's CodeNature has its own entries, the group is produced only
                    // when the activity type is among their units. For example, with entries (code
                    // X, unit 10) and (code Y, unit 20), a parent X with id "a|10" passes and
                    // "a|20" does not. An empty activity type fails here, because the lists are
                    // empty.
                    var foundSpecificCode = listeCodeRemunerationParent.Find(rem => rem.CodeRemuneration == parent.CodeNature);
                    if (foundSpecificCode != null)
                    {
                      genererGroupe = parent.CodeNature == foundSpecificCode.CodeRemuneration && listeAllAllowedCodes.Contains(codeTypeActivite);
                    }
                    else
                    {
                      // Without a specific entry, only a "002" parent produces a group, and only
                      // when its activity type is not claimed by any entry. An empty type passes,
                      // because the list is empty.
                      genererGroupe = parent.CodeNature == "002" && !listeExeptionAllowedCodes.Contains(codeTypeActivite);
                    }
                  }
                  else
                  {
                    // With no entries for this version, the decision rests on the parent's
                    // CodeNature alone.
                    genererGroupe = parent.CodeNature == "002";
                  }
                }
              }

              if (genererGroupe)
              {
                // 769 Générer le cumul d'heures supp du mois
                if (DsnStockeeMensuelle != null && (short)DSNVersion >= 6 && ((!DsnStockeeMensuelle.EstPASRAU || (PASRAUNature == NaturePASRAU.PASRAUTransitoire && DsnStockeeMensuelle.Date.Year == 2021)) && PresenceNatureCumulHSBloc51 && TraitementCumulHeuresSuppJanvier(noeud.Numero, id, DsnStockeeMensuelle.Date)))
                {
                  TraitementCumulHSJanvier = true;
                  // The incoming cles are passed on, not keys built from id; the nature code
                  // itself carries the distinction.
                  TraitementGroupeAvecNature("026A", groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, cles, groupesCachedActualisation, rubriquesCachedActualisation);
                  TraitementCumulHSJanvier = false;
                }
                // The regular group for this allowed key, produced whether or not the extra group
                // above was added.
                TraitementGroupeAvecNature(id, groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, cles, groupesCachedActualisation, rubriquesCachedActualisation);
              }

            }

          }
          else
          {
            // Nodes without a nature rubrique get a single keyless group, or a keyless refresh
            // outside Normal mode.
            if (Mode == DADSUMode.Normal)
            {
              AjouteGroupeSansCle(targetParams, debutPeriode, finPeriode);
            }
            else
              ActualiseSousGroupeMultipleSansCle(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, groupesCachedActualisation, rubriquesCachedActualisation);
          }
        }
      }
      else
      {
        // The node comes from another source than the initial one, so handling is chosen by its
        // number and its Source; any other source produces nothing.
        if (noeud.Numero == "S21.G00.13")        // S21.G00.13 Complément OETH
        {
          TraiteComplementsOETH(targetParams, debutPeriode, finPeriode);
        }
        else if (noeud.Source == SourceDADSU_Cahier.Specifique)
        {
          if (Mode == DADSUMode.Normal)
            AjouteGroupeSansCle(targetParams, debutPeriode, finPeriode);
          else
            ActualiseSousGroupeMultipleSansCle(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, groupesCachedActualisation, rubriquesCachedActualisation);
        }
        else if (noeud.Source == SourceDADSU_Cahier.DSN_Salarie_ContratTravail)
        {
          // Contract groups are processed in order of start date, then planned end date, then
          // their Ordre column, given as a comma-joined column list.
          string orderBy = CstDSNGroupeSalarieContratTravail.DateDebut + "," + CstDSNGroupeSalarieContratTravail.DateFinPrevisionnelle + "," + CstDSNGroupeSalarieContratTravail.Ordre;
          TraiteSousGroupeNoeudSalarieContratTravail(groupeCached, noeud, parent, _dsnGroupeSalarieEnCours.DSNGroupesSalarieContratTravail.SortedBy(orderBy), groupesCachedActualisation, rubriquesCachedActualisation);
        }
        else if (noeud.Source == SourceDADSU_Cahier.DSN_Salarie_Absence)
        {
          string orderBy = CstDSNGroupeSalarieAbsence.DateDebut + "," + CstDSNGroupeSalarieAbsence.DateFin + "," + CstDSNGroupeSalarieAbsence.Ordre;
          // Absences belong to the current contract group; when there is none, a null list is
          // passed to the handler.
          TraiteSousGroupeNoeudSalarieAbsence(groupeCached, noeud, parent, (DsnGroupeSalarieContratTravailEnCours != null) ? DsnGroupeSalarieContratTravailEnCours.DSNGroupeSalarieAbsences.SortedBy(orderBy) : null, groupesCachedActualisation, rubriquesCachedActualisation);
        }
      }
    }

    /// <summary>
    /// Ajoute un groupe principal.
    /// </summary>
    /// <param name="parametres"></param>
    /// <param name="debutPeriode"></param>
    /// <param name="finPeriode"></param>
    /// <returns></returns>
    protected DSNRubriqueGroupePaie AjouteGroupePrincipal(DSNPaieParametres parametres, DateTime? debutPeriode, DateTime? finPeriode)
    {
      // The main group's keys are built from the node and the cached group's key, then it follows
      // the usual add path.
      return AjouteGroupeAvecCle(parametres, debutPeriode, finPeriode, new ClesNatureUniteComplementaire(parametres.Noeud, this, parametres.GroupeCached.Cle), null);
    }

    /// <summary>
    /// Ajoute un groupe sans clés
    /// </summary>
    /// <param name="parametres"></param>
    /// <param name="debutPeriode"></param>
    /// <param name="finPeriode"></param>
    /// <returns></returns>
    protected DSNRubriqueGroupePaie AjouteGroupeSansCle(DSNPaieParametres parametres, DateTime? debutPeriode, DateTime? finPeriode)
    {
      // Null keys reach InstancieRubriqueGroupePaie unchanged, so the group is created without a
      // nature key.
      return AjouteGroupeAvecCle(parametres, debutPeriode, finPeriode, null, null);
    }

    /// <summary>
    /// Ajoute un groupe avec les clés fournies
    /// </summary>
    /// <param name="parametres"></param>
    /// <param name="debutPeriode"></param>
    /// <param name="finPeriode"></param>
    /// <param name="cles"></param>
    /// <returns></returns>
    protected DSNRubriqueGroupePaie AjouteGroupeAvecCle(DSNPaieParametres parametres, DateTime? debutPeriode, DateTime? finPeriode, ClesNatureUniteComplementaire cles, string codeRubriquePaie = null)
    {
      // A null partial-mode list means every data item of the group may be loaded individually.
      return AjouteGroupeAvecCle(null, parametres, debutPeriode, finPeriode, cles, codeRubriquePaie);
    }

    /// <summary>
    /// Ajoute un groupe avec les clés fournies
    /// </summary>
    /// <param name="rubriquesModePartielInclues">Liste optionnelle des rubriques au mode partiel à inclure</param>
    /// <param name="parametres"></param>
    /// <param name="debutPeriode"></param>
    /// <param name="finPeriode"></param>
    /// <param name="cles"></param>
    /// <returns></returns>
    protected DSNRubriqueGroupePaie AjouteGroupeAvecCle(List<string> rubriquesModePartielInclues, DSNPaieParametres parametres, DateTime? debutPeriode, DateTime? finPeriode, ClesNatureUniteComplementaire cles, string codeRubriquePaie)
    {
      // True only for a non-null, non-empty list; a null or empty list disables filtering by
      // number.
      bool rubriquesModePartielIncluesAvecElements = rubriquesModePartielInclues?.Count > 0;

      // Counts the parent's existing child groups with the same number and passes that count to
      // InstancieRubriqueGroupePaie; without a parent the count is 0.
      int nbGroupeAvecCetteClé = 0;
      if (parametres.Parent != null)
      {
        List<RubriqueGroupe> lstGroupesAvecCetteCleDeGroupe = parametres.Parent.GroupesEnfantsDuplicationOuSauvegarde.FindAll(item => item.Numero == parametres.Noeud.Numero);
        nbGroupeAvecCetteClé = lstGroupesAvecCetteCleDeGroupe != null ? lstGroupesAvecCetteCleDeGroupe.Count : 0;
      }
      DSNRubriqueGroupePaie groupe = InstancieRubriqueGroupePaie(parametres.Noeud, parametres.Parent, parametres.IdObjetPaie, debutPeriode, finPeriode, cles, codeRubriquePaie, nbGroupeAvecCetteClé);

      // The group is filled from the cache before its children are created, so children are built
      // under a loaded parent.
      groupe.Load(parametres.GroupeCached);

      // Decided once per group from the node and the new group, then applied to every data item
      // below.
      bool chargerRubriquesUneParUne = _getChargerRubriquesUneParUne(parametres.Noeud, groupe);
      // Children are either data items, which are always instantiated, or sub-groups, which
      // recurse with no keys and inLoop false.
      foreach (SxxBase item in parametres.Noeud.Enfants)
      {
        SxxDonnee donnee = item as SxxDonnee;
        if (donnee != null)
        {
          DSNRubriqueDonneePaie rdp = InstancieRubriqueDonneePaie(donnee, groupe, null, cles);

          if (chargerRubriquesUneParUne // On charge les rubriques si le nb de dépendances à charger est faible
            && (!rubriquesModePartielIncluesAvecElements || rubriquesModePartielInclues.Contains(rdp.Numero)) // Si la liste de rubriques à charger est renseignée alors on charge seulement celles qui y figure, sinon on prend toutes les rubriques.
            )
            rdp.Load(_dsnStatut == StatutDSN.Envoyee);
        }
        else
        {
          SxxGroupe groupeCalcul = item as SxxGroupe;
          // Sub-groups that EstElementAutorise rejects for this group are skipped entirely, along
          // with their descendants.
          if (EstElementAutorise(groupeCalcul, groupe))
            _chercheSousGroupeNoeudSansCles(parametres.GroupeCached, parametres.SourceInitiale, groupeCalcul, groupe, parametres.IdObjetPaie, debutPeriode, finPeriode, null, null, false);
        }
      }
      bool codePays;
      // Child rubriques are loaded after every child exists; the codePays output is not used here.
      ChargeRubriquesEnfants(groupe, _dsnStatut, this, null, chargerRubriquesUneParUne, true, out codePays);
      return groupe;
    }

    /// <summary>
    /// Returns the given keys unchanged when there is no cached group; otherwise it builds new keys
    /// from the node and the cached group's key, ignoring cles.
    /// </summary>
    private ClesNatureUniteComplementaire GetClesFromGroupe(SxxGroupe noeud, DSNGroupeCached groupe, ClesNatureUniteComplementaire cles)
    {
      if (groupe == null)
      {
        return cles;
      }

      return new ClesNatureUniteComplementaire(noeud, this, groupe.Cle);
    }

    /// <summary>
    /// A partir des règles du SxxArbre, recherche le groupe principal initial pour le mettre à jour
    /// </summary>
    protected DSNRubriqueGroupePaie ActualiseGroupePrincipal(DSNGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud, DSNRubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation)
    {
      // Reads the main group in refresh mode, with keys built from the node and the cached group's
      // key, as in AjouteGroupePrincipal.
      return _litGroupe(_actionLecture.Actualisation, sourceInitiale, noeud, parent, groupeCached, groupesCachedActualisation, rubriquesCachedActualisation, new ClesNatureUniteComplementaire(noeud, this, groupeCached.Cle), null, idObjetPaie, debutPeriode, finPeriode);
    }

    /// <summary>
    /// A partir des règles du SxxArbre, recherche les groupes initiaux pour les mettre à jour
    /// </summary>
    protected void ActualiseSousGroupeMultipleSansCle(DSNGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud, DSNRubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation)
    {
      // A list holding a single null entry asks the shared refresh routine for one lookup without
      // a key, so the keyless and keyed refreshes share one path.
      List<ClesNatureUniteComplementaire> clesDefautSansCle = new List<ClesNatureUniteComplementaire>();
      clesDefautSansCle.Add(null);
      this._actualiseSousGroupeMultipleAvecCle_NePasAppelerDirectement(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, clesDefautSansCle, groupesCachedActualisation, rubriquesCachedActualisation, true);
    }

    /// <summary>
    /// A partir des règles du SxxArbre, recherche le groupe associé à la clé fournie
    /// </summary>
    protected List<DSNRubriqueGroupePaie> ActualiseSousGroupeMultipleAvecCle(DSNGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud, DSNRubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode, ClesNatureUniteComplementaire cles, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation)
    {
      return ActualiseSousGroupeMultipleAvecCle(null, groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, cles, groupesCachedActualisation, rubriquesCachedActualisation);
    }

    /// <summary>
    /// A partir des règles du SxxArbre, recherche le groupe associé à la clé fournie
    /// </summary>
    /// <param name="rubriquesModePartielInclus">Liste optionnelle des rubriques au mode partiel à charger</param>
    protected List<DSNRubriqueGroupePaie> ActualiseSousGroupeMultipleAvecCle(List<string> rubriquesModePartielInclus, DSNGroupeCached groupeCached, SourceDADSU_Cahier sourceInitiale, SxxGroupe noeud, DSNRubriqueGroupePaie parent, Guid? idObjetPaie, DateTime? debutPeriode, DateTime? finPeriode, ClesNatureUniteComplementaire cles, ListDSNGroupesCached groupesCachedActualisation, ListDSNRubriquesCached rubriquesCachedActualisation)
    {
      // The single key is wrapped in a list because the shared routine works on a list of keys;
      // the optional partial-mode list is passed through unchanged.
      List<ClesNatureUniteComplementaire> tbClesToFind = new List<ClesNatureUniteComplementaire>();
      tbClesToFind.Add(cles);
      return _actualiseSousGroupeMultipleAvecCle_NePasAppelerDirectement(rubriquesModePartielInclus, groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, tbClesToFind, groupesCachedActualisation, rubriquesCachedActualisation, true);
    }
  }
}
