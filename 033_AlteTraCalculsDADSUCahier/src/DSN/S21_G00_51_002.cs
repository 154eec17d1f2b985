/*
 * Validates the end date of a payroll period in a DSN remuneration block and can raise business
 * warnings about it. The constructor registers the two SIM warning checks in the inherited
 * Controles list. Each nested check class overrides the same hooks: a control kind, a severity, an
 * index, and a Validation method that returns true to pass or sets rubriqueErreur and returns
 * false. The checks compare this date with values from several places: sibling fields of the
 * S21.G00.51 block, the ancestor groups S20.G00.05, S21.G00.40 and S21.G00.50, and the employee's
 * contract found through the Dsn object. An empty value passes every check in the file.
 */
#region namespace
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Outils;
using System;
using System.Collections.Generic;
using System.Xml;
#endregion
namespace AlteTra.CalculsDADSU.Cahier.DSN
{
  /// <summary>
  /// Field holding the payroll-period end date (S21.G00.51.002); the parent group and XML element
  /// go straight to SxxDonnee.
  /// </summary>
  [System.Serializable()]
  public class S21_G00_51_002 : SxxDonnee
  {
    #region constructeur
    
    /// <summary>
    /// Registers SIM_11 and then SIM_12 in the inherited Controles list, so both warnings are
    /// attached to every instance of this field.
    /// </summary>
    public S21_G00_51_002(SxxGroupe parent, XmlElement element):
    
      base(parent, element)
    {
      
      Controles.Add(new SIM_11(this));
      
      Controles.Add(new SIM_12(this));
    }
    #endregion
    #region contrôles
    #region Contrôle: CCH11
    /// <summary>
    /// Coherence check (severity 1, index 1): the end of the pay period may not come before the
    /// start of the same period.
    /// </summary>
    [System.Serializable()]
    private class CCH11 : SxxControleDonnee
    {
      internal CCH11(SxxDonnee rubrique):
        base(rubrique)
      {
      }
      
      internal override ControleGenerique TypeControle
      {
        get { return ControleGenerique.CCH; }
      }
      
      internal override int Gravite
      {
        get { return 1; }
      }
      
      protected override int Indice
      {
        get{ return 1; }
      }
      
      protected override bool Validation
      (
      string valeur,
      
      ref RubriqueErreur rubriqueErreur,
      
      RubriqueBase rubrique,
      
      MessageDADSU_Cahier message,
      
      SxxBase.Action action,
      
      bool pourEclatement
      )
      {
        //S21.G00.51.002 Date de fin de période de paie ne doit pas être antérieure à la date de début de période de paie S21.G00.51.001
        if (!(string.IsNullOrEmpty(valeur)))
        {
          //S21.G00.51.001 = Date de début de période de paie
          string dateDebutPeriodePaie = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.51.001", message, InitRubriquesFiltrees(rubrique), action);
          // A missing start date passes. Otherwise the check fails only when the comparison
          // reports the start as later than this end, so a one-day period whose start and end are
          // equal passes.
          if (!(string.IsNullOrEmpty(dateDebutPeriodePaie)) && (DADSUDateHelper.CompareStringDateTime(dateDebutPeriodePaie, valeur) > 0))
          {
            rubriqueErreur = CreateRubriqueErreur(rubrique);
            return false;
          }
        }

        return true;
      }
    }
    #endregion
    #region Contrôle: CCH12
    /// <summary>
    /// Coherence check (severity 1, index 2): the end of the pay period may not go past the last
    /// day of the declared month.
    /// </summary>
    [System.Serializable()]
    private class CCH12 : SxxControleDonnee
    {
      internal CCH12(SxxDonnee rubrique):
        base(rubrique)
      {
      }
      
      internal override ControleGenerique TypeControle
      {
        get { return ControleGenerique.CCH; }
      }
      
      internal override int Gravite
      {
        get { return 1; }
      }
      
      protected override int Indice
      {
        get{ return 2; }
      }
      
      protected override bool Validation
      (
      string valeur,
      
      ref RubriqueErreur rubriqueErreur,
      
      RubriqueBase rubrique,
      
      MessageDADSU_Cahier message,
      
      SxxBase.Action action,
      
      bool pourEclatement
      )
      {
        //S21.G00.51.002 Date de fin de période de paie <= Dernier jour du mois du versement                
        if (!(string.IsNullOrEmpty(valeur)))
        {
          // The declared month is read from the S20.G00.05 ancestor. Without that ancestor, or
          // with an empty month, the check passes.
          RubriqueGroupe rubriqueGroupeS20G0005 = rubrique.FindAncetre("S20.G00.05");
          if (rubriqueGroupeS20G0005 != null)
          {
            //S20.G00.05.005 : Mois de la déclaration
            string moisDeclare = rubriqueGroupeS20G0005.FindValeurDonneeDescendant_AsString("S20.G00.05.005", message, InitRubriquesFiltrees(rubrique), action);
            // Fails only when the value compares above the month's last day. For any declared
            // month, an end on that last day passes and an end on the first day of the next month
            // fails.
            if (!(string.IsNullOrEmpty(moisDeclare)) && (DADSUDateHelper.CompareStringDateTime(DADSUDateHelper.DernierJourMois(moisDeclare), valeur)  < 0))
            {
              rubriqueErreur = CreateRubriqueErreur(rubrique);
              return false;
            }
          }
        }

        return true;
      }
    }
    #endregion
    #region Contrôle: CCH13
    /// <summary>
    /// Coherence check (severity 1, index 3): the end of the pay period may be at most two days
    /// after the end date of the associated contract.
    /// </summary>
    [System.Serializable()]
    private class CCH13 : SxxControleDonnee
    {
      internal CCH13(SxxDonnee rubrique):
        base(rubrique)
      {
      }
      
      internal override ControleGenerique TypeControle
      {
        get { return ControleGenerique.CCH; }
      }
      
      internal override int Gravite
      {
        get { return 1; }
      }
      
      protected override int Indice
      {
        get{ return 3; }
      }
      
      protected override bool Validation
      (
      string valeur,
      
      ref RubriqueErreur rubriqueErreur,
      
      RubriqueBase rubrique,
      
      MessageDADSU_Cahier message,
      
      SxxBase.Action action,
      
      bool pourEclatement
      )
      {
        //S21.G00.51.002 <= Date de fin de contrat + 2 jours
        if (!(string.IsNullOrEmpty(valeur)))
        {
          // The filter list is built once and reused by every lookup below.
          List<RubriqueBase> rubriquesFiltrees = InitRubriquesFiltrees(rubrique);
          // bTestCoherence records that the block carries a nonzero amount. groupeS21G0040 is the
          // contract group whose end date is compared. Both must be set for the comparison at the
          // end to run.
          bool bTestCoherence = false;
          RubriqueGroupe groupeS21G0040 = null;
          // In the PHASE1V1 layout, the contract group is simply the S21.G00.40 ancestor. In other
          // layouts, the block is tied to its contract by contract number and contract start date.
          if (rubrique.Dsn.VersionDSN == VersionDSN_Cahier.PHASE1V1)
          {
            // S21.G00.51.005 Brut
            decimal? d = rubrique.FindValeurDonneeSoeur_AsDecimal("S21.G00.51.005", message, rubriquesFiltrees, action);
            //S21.G00.51.007 Net
            decimal? decNet = rubrique.FindValeurDonneeSoeur_AsDecimal("S21.G00.51.007", message, rubriquesFiltrees, action);

            // Goes on only when gross (005) or net (007) is present and nonzero. A block with both
            // amounts empty or zero passes.
            if ((d.HasValue && d != 0) || (decNet.HasValue && decNet != 0))
            {
              // When the declaration is found, an end date outside the declared month skips the
              // check. When it is not found, the check goes on without that filter.
              FDSNDeclaration dsnDeclaration = rubrique.Dsn.FindDeclaration(rubrique);
              if (dsnDeclaration != null)
              {
                string dernierJrMois = DADSUDateHelper.DernierJourMois(dsnDeclaration.MoisDeclare);
                string premierJrMois = DADSUDateHelper.PremierJourMois(dsnDeclaration.MoisDeclare);
                //Si la date de fin de paie n'appartient pas au mois déclaré, le controle n'est pas lancé.
                if (!DADSUDateHelper.DateX_CompriseEntre_DatesYZ(valeur, premierJrMois, dernierJrMois))
                  return true;
              }

              bTestCoherence = true;
              groupeS21G0040 = rubrique.FindAncetre("S21.G00.40");
            }
          }
          else
          {
            //S21.G00.51.011 Type module
            string typeModule = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.51.011", message, rubriquesFiltrees, action);
            // Other versions check only module types 001 and 002, and only when the amount
            // S21.G00.51.013 is nonzero. A missing type never compares equal to either code.
            // Unlike PHASE1V1, no declared-month filter applies here.
            if (string.Compare(typeModule, "001") == 0 || string.Compare(typeModule, "002") == 0)
            {
              //S21.G00.51.013 Montant (SHNM)
              decimal? d = rubrique.FindValeurDonneeSoeur_AsDecimal("S21.G00.51.013", message, rubriquesFiltrees, action);
              if (d.HasValue && d.Value != decimal.Zero)
                bTestCoherence = true;
            }

            // Keeps the first contract of the employee whose number equals S21.G00.51.010 and
            // whose parsed start date equals S21.G00.51.009. With no employee or no match,
            // groupeS21G0040 stays null and the check passes.
            if (bTestCoherence)
            {
              //S21.G00.51.010 Numéro de contrat associé
              string noContratSalarie = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.51.010", message, rubriquesFiltrees, action);
              //S21.G00.51.009 Date de début du contrat de travail
              DateTime? debutContratSalarie = rubrique.FindValeurDonneeSoeur_AsDateTime("S21.G00.51.009", message, rubriquesFiltrees, action);
              FDSNSalarie salarie = rubrique.Dsn.FindSalarie(rubrique);
              if (salarie != null)
              {
                foreach (FDSNContrat contrat in salarie.Contrats)
                {
                  DateTime? dtConSalarie = DADSUDateHelper.StringToNullableDateTime(contrat.DateDebut);
                  if ((contrat.Numero == noContratSalarie) && (PaieOutils.CompareNullableProperty(debutContratSalarie, dtConSalarie) == 0))
                  {
                    groupeS21G0040 = contrat.Groupe;
                    break;
                  }
                }
              }
            }
          }

          // The contract end date S21.G00.62.001 is searched among the descendants of the contract
          // group. A missing end date passes.
          if (bTestCoherence && groupeS21G0040 != null)
          {
            //S21.G00.62.001 Date de fin du contrat de travail
            DateTime? dateFinContrat = groupeS21G0040.FindValeurDonneeDescendant_AsDateTime("S21.G00.62.001", message, rubriquesFiltrees, action);
            if (dateFinContrat.HasValue)
            {
              // Adds a two-day margin. Example: for a contract ending on the 10th, the margin date
              // is the 12th. A period end on the 12th passes, and one on the 13th compares above
              // the margin and fails.
              dateFinContrat = dateFinContrat.Value.AddDays(2);
              // The margin date is turned back into a string so that both sides go through the
              // same string date comparison.
              if (DADSUDateHelper.CompareStringDateTime(DADSUDateHelper.NullableDateTimeToString(dateFinContrat), valeur) < 0)
              {
                rubriqueErreur = CreateRubriqueErreur(rubrique);
                return false;
              }
            }
          }
        }

        return true;
      }
    }


    #endregion
    #region Contrôle: SIM11
    /// <summary>
    /// Business warning (severity 1, index 1): the end of this pay period must not run past the
    /// start of the next pay period among the S21.G00.51 blocks of the same S21.G00.50 group.
    /// </summary>
    [System.Serializable()]
    private class SIM_11 : SxxControleDonnee
    {
      internal SIM_11(SxxDonnee rubrique):
        base(rubrique)
      {
      }
      
      internal override ControleGenerique TypeControle
      {
        get { return ControleGenerique.SIM; }
      }
      
      internal override int Gravite
      {
        get { return 1; }
      }
      
      protected override int Indice
      {
        get{ return 1; }
      }
      
      /// <summary>
      /// Every precondition that fails makes the check pass: a non-empty value, a version value of
      /// 1 or more, a TDS or Complete message, and a normal declaration.
      /// </summary>
      protected override bool Validation
      (
      string valeur,
      
      ref RubriqueErreur rubriqueErreur,
      
      RubriqueBase rubrique,
      
      MessageDADSU_Cahier message,
      
      SxxBase.Action action,
      
      bool pourEclatement
      )
      {
        //S21.G00.51.002 Date de fin de période de paie 
        //Avertissement métier
        //Pour un même contrat de travail, la date de fin de période de paie d’une période donnée 
        //doit être antérieure ou égale à la date de début de période de paie d’une autre période.
        if (!(string.IsNullOrEmpty(valeur)) && ((int)rubrique.Dsn.VersionDSN >= 1))
        {
          //si type de message = TDS  OU type de message = Complete
          if (message == MessageDADSU_Cahier.TDS || message == MessageDADSU_Cahier.Complete)
          {
            //si type de déclaration = Normale 
            if (rubrique.Dsn.TypeDeclaration == TypeDeclarationDADSU_Cahier.Normale)
            {
              //recherche le contrat de travail associé
              List<RubriqueBase> rubriquesFiltrees = InitRubriquesFiltrees(rubrique);
              // The contract tied to this remuneration block is found through its S21.G00.51
              // ancestor. Without a contract the check passes.
              FDSNContrat fsdnContrat = rubrique.Dsn.FindContratFromRemunerationEtPrime(rubrique.FindAncetre("S21.G00.51"), message, action, rubriquesFiltrees);
              if (fsdnContrat != null)
              {
                // A working-time unit code that parses to a number above 21 skips the check.
                int intUniteMesureQuotiteTravail = 0;
                if (
                    fsdnContrat.UniteMesureQuotiteTravail != null &&
                    int.TryParse(fsdnContrat.UniteMesureQuotiteTravail, out intUniteMesureQuotiteTravail) &&
                    intUniteMesureQuotiteTravail > 21
                   )
                  return true;


                // Start date of this same block. It stays null when the sibling field is absent,
                // and it is used, together with the end date, to find this block again after the
                // sort.
                RubriqueDonnee rbDonneeDateDebutPeriodePaie = rubrique.FindDonneeSoeur("S21.G00.51.001", message, rubriquesFiltrees, action);

                DateTime? dtDebutPeriodePaie = null;

                if (rbDonneeDateDebutPeriodePaie != null)
                  dtDebutPeriodePaie = DADSUDateHelper.StringToNullableDateTime(rbDonneeDateDebutPeriodePaie.Valeur);

                // An end date that yields no DateTime passes the check.
                DateTime? dtFinPeriodePaie = DADSUDateHelper.StringToNullableDateTime(valeur);
                if (dtFinPeriodePaie.HasValue)
                {
                  RubriqueGroupe rbGroupeS21G0050 = rubrique.FindAncetre("S21.G00.50");
                  if (rbGroupeS21G0050 != null)
                  {
                    // Gathers every S21.G00.51 block under the S21.G00.50 ancestor, this one
                    // included. With none found, the check passes.
                    List<RubriqueGroupe> lstRbGroupeS21G0051 = rbGroupeS21G0050.FindGroupesDescendants("S21.G00.51", message, rubriquesFiltrees, action);
                    if (lstRbGroupeS21G0051 != null && lstRbGroupeS21G0051.Count > 0)
                    {
                      //trie la liste par date de fin des états de paies
                      lstRbGroupeS21G0051.Sort(
                        delegate(RubriqueGroupe item1, RubriqueGroupe item2)
                      {
                        // The comparer reads each block's own end date. A block without
                        // S21.G00.51.002 compares as a null date through CompareNullableProperty.
                        DateTime? a = null;
                        DateTime? b = null;

                        RubriqueDonnee rd1 = item1.FindDonneeDescendant("S21.G00.51.002", message, rubriquesFiltrees, action);
                        if (rd1 != null)
                          a = DADSUDateHelper.StringToNullableDateTime(rd1.Valeur);

                        RubriqueDonnee rd2 = item2.FindDonneeDescendant("S21.G00.51.002", message, rubriquesFiltrees, action);
                        if (rd2 != null)
                          b = DADSUDateHelper.StringToNullableDateTime(rd2.Valeur);

                        return PaieOutils.CompareNullableProperty(a, b);
                      });

                      // bErreur becomes true only when the scan below finds an overlap.
                      // ctrPeriodePaieTrouve stays -1 until this block's position in the sorted
                      // list is known.
                      bool bErreur = false;
                      int ctrPeriodePaieTrouve = -1;
                      // The sort has moved the blocks, so this block is found again by matching
                      // both its start and end dates. The first block with the same pair is taken.
                      foreach (RubriqueGroupe rbGroupeS21G0051 in lstRbGroupeS21G0051)
                      {
                        DateTime? dtDebutPeriodeCourante = rbGroupeS21G0051.FindValeurDonneeDescendant_AsDateTime("S21.G00.51.001", message, rubriquesFiltrees, action);
                        DateTime? dtFinPeriodeCourante = rbGroupeS21G0051.FindValeurDonneeDescendant_AsDateTime("S21.G00.51.002", message, rubriquesFiltrees, action);

                        if (PaieOutils.CompareNullableProperty(dtDebutPeriodeCourante, dtDebutPeriodePaie) == 0
                          && PaieOutils.CompareNullableProperty(dtFinPeriodeCourante, dtFinPeriodePaie) == 0)
                        {
                          ctrPeriodePaieTrouve = lstRbGroupeS21G0051.IndexOf(rbGroupeS21G0051);
                          break;
                        }
                      }

                      //verifie si la date de fin est postérieure à la date debut de l'état suivant
                      if (ctrPeriodePaieTrouve >= 0 && ctrPeriodePaieTrouve < lstRbGroupeS21G0051.Count - 1)
                      {
                        // Runs only when this block was found and is not last in the sorted list.
                        // Blocks with the same start and end as this one, itself included, are
                        // skipped, and only the first differing block is compared. Example: this
                        // period runs from the 1st to the 15th and the next sorted block from the
                        // 10th to the 20th; the 15th is after the 10th, so the warning is raised.
                        // A next block starting on the 15th or later passes.
                        for (int i = ctrPeriodePaieTrouve; i < lstRbGroupeS21G0051.Count; i++)
                        {
                          RubriqueGroupe rbGroupeS21G0051EtatPaie = lstRbGroupeS21G0051[i];

                          if (rbGroupeS21G0051EtatPaie != null)
                          {
                            DateTime? dtDebutPeriodeCourante = rbGroupeS21G0051EtatPaie.FindValeurDonneeDescendant_AsDateTime("S21.G00.51.001", message, rubriquesFiltrees, action);
                            DateTime? dtFinPeriodeCourante = rbGroupeS21G0051EtatPaie.FindValeurDonneeDescendant_AsDateTime("S21.G00.51.002", message, rubriquesFiltrees, action);

                            if (PaieOutils.CompareNullableProperty(dtDebutPeriodeCourante, dtDebutPeriodePaie) != 0
                              || PaieOutils.CompareNullableProperty(dtFinPeriodeCourante, dtFinPeriodePaie) != 0)
                            {
                              // The loop stops at the first differing block whatever the result,
                              // so blocks further on are never examined.
                              bErreur = PaieOutils.CompareNullableProperty(dtFinPeriodePaie, dtDebutPeriodeCourante) > 0;
                              break;
                            }
                          }
                        }
                      }

                      if (bErreur)
                      {
                        // Raised with NatureErreur.Avertissement and its own message, not the
                        // default error built for the CCH checks.
                        rubriqueErreur = CreateRubriqueErreur(rubrique, NatureErreur.Avertissement, "Avertissement métier : Pour un même contrat de travail, la date de fin de période de paie d’une période donnée doit être antérieure ou égale à la date de début de période de paie d’une autre période.");
                        return false;
                      }
                    }
                  }
                }
              }
            }
          }
        }



        // Reached when a precondition fails, when this block is last or not found again, or when
        // no overlap is found.
        return true;
      }
    }
    #endregion
    #region Contrôle: SIM12
    /// <summary>
    /// Business warning (severity 1, index 2): the end of the pay period must not be after the end
    /// date recorded on the contract.
    /// </summary>
    [System.Serializable()]
    private class SIM_12 : SxxControleDonnee
    {
      internal SIM_12(SxxDonnee rubrique):
        base(rubrique)
      {
      }
      
      internal override ControleGenerique TypeControle
      {
        get { return ControleGenerique.SIM; }
      }
      
      internal override int Gravite
      {
        get { return 1; }
      }
      
      protected override int Indice
      {
        get{ return 2; }
      }
      
      /// <summary>
      /// Unlike SIM_11, this check runs for TDS messages only. It also needs a non-empty value, a
      /// version value of 1 or more, and a normal declaration.
      /// </summary>
      protected override bool Validation
      (
      string valeur,
      
      ref RubriqueErreur rubriqueErreur,
      
      RubriqueBase rubrique,
      
      MessageDADSU_Cahier message,
      
      SxxBase.Action action,
      
      bool pourEclatement
      )
      {        
        //S21.G00.51.002 Date de fin de période de paie 
        //Avertissement métier
        //La date de fin de période de paie doit être antérieure ou égale à la date de fin de contrat S21.G00.62.001
        if (!(string.IsNullOrEmpty(valeur)) && ((int)rubrique.Dsn.VersionDSN >= 1))
        {
          //si type de message = TDS  
          if (message == MessageDADSU_Cahier.TDS)
          {
            //si type de déclaration = Normale 
            if (rubrique.Dsn.TypeDeclaration == TypeDeclarationDADSU_Cahier.Normale)
            {
              //recherche le contrat de travail associé
              List<RubriqueBase> rubriquesFiltrees = InitRubriquesFiltrees(rubrique);
              FDSNContrat fsdnContrat = rubrique.Dsn.FindContratFromRemunerationEtPrime(rubrique.FindAncetre("S21.G00.51"), message, action, rubriquesFiltrees);
              // A missing contract, or a contract without a FinContrat record, passes.
              if (fsdnContrat != null && fsdnContrat.FinContrat!=null)
              {
                int intUniteMesureQuotiteTravail = 0;
                // A working-time unit code that parses to a number above 21 skips the check.
                if (
                    fsdnContrat.UniteMesureQuotiteTravail != null &&
                    int.TryParse(fsdnContrat.UniteMesureQuotiteTravail, out intUniteMesureQuotiteTravail) &&
                    intUniteMesureQuotiteTravail > 21
                   )
                  return true;


                // A contract end date that yields no DateTime passes.
                DateTime? dtFinContrat = DADSUDateHelper.StringToNullableDateTime(fsdnContrat.FinContrat.DateFinContrat);
                if (dtFinContrat.HasValue)
                {
                  DateTime? dtFinPeriodePaie = DADSUDateHelper.StringToNullableDateTime(valeur);
                  // There is no two-day margin here, unlike CCH13. For a contract ending on the
                  // 10th, a period end on the 11th raises the warning, while an end on the 10th
                  // passes.
                  if (PaieOutils.CompareNullableProperty(dtFinPeriodePaie, dtFinContrat) > 0)
                  {
                    rubriqueErreur = CreateRubriqueErreur(rubrique, NatureErreur.Avertissement, "Avertissement métier : La date de fin de période de paie doit être antérieure ou égale à la date de fin de contrat.");
                    return false;
                  }
                }
              }
            }
          }
        }
        return true;
      }
    }
    #endregion
    #endregion
  }
}
