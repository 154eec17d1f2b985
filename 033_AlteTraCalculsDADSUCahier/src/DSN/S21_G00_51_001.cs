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
  /// Data item for the pay period start date. Only SIM_11 is registered, so CCH11 and CCH12 never
  /// run unless added to Controles.
  /// </summary>
  [System.Serializable()]
  public class S21_G00_51_001 : SxxDonnee
  {
    #region constructeur
    
    public S21_G00_51_001(SxxGroupe parent, XmlElement element):
    
      base(parent, element)
    {
      
      // Each control added here runs when this item is validated. The order of registration is the
      // order of execution.
      Controles.Add(new SIM_11(this));
    }
    #endregion
    #region contrôles
    #region Contrôle: CCH11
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
      
      /// <summary>
      /// Checks that the pay period start is not before the start of the linked contract, with two
      /// days of tolerance. An empty value passes.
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
        //test cohérence entre la date de début de période de paie et la date de début de contrat associée
        //Les dates de début de période de paie doivent être supérieures ou égales à la date de début de contrat associée
        if (string.IsNullOrEmpty(valeur))
          return true;

        bool bTestCoherence = false;
        RubriqueGroupe groupeS21G00_40 = null;
        List<RubriqueBase> rubriquesFiltrees = InitRubriquesFiltrees(rubrique);
        FDSNDeclaration dsnDeclaration = rubrique.Dsn.FindDeclaration(rubrique);
        if (dsnDeclaration != null)
        {
          // The start date is compared only within the declared month. A start date outside that
          // month skips the check and passes.
          string dernierJrMois = DADSUDateHelper.DernierJourMois(dsnDeclaration.MoisDeclare);
          string premierJrMois = DADSUDateHelper.PremierJourMois(dsnDeclaration.MoisDeclare);
          //Si la date de début de paie n'appartient pas au mois déclaré, le controle n'est pas lancé.
          if (!DADSUDateHelper.DateX_CompriseEntre_DatesYZ(valeur, premierJrMois, dernierJrMois))
            return true;
        }
        // Version 0 uses the gross (005) or net (007) amount as the trigger and takes the contract
        // from the enclosing S21.G00.40 ancestor. Later versions use module type and amount.
        if (rubrique.Dsn.VersionDSN == VersionDSN_Cahier.PHASE1V1)
        {
          //S21.G00.51.005 Brut
          decimal? d = rubrique.FindValeurDonneeSoeur_AsDecimal("S21.G00.51.005", message, rubriquesFiltrees, action);
          //S21.G00.51.007 Net
          decimal? decNet = rubrique.FindValeurDonneeSoeur_AsDecimal("S21.G00.51.007", message, rubriquesFiltrees, action);

          // on verifie que l'un des deux rubriques sont valorisés différement de null ou 0
          if ((d.HasValue && d != 0) || (decNet.HasValue && decNet != 0))
          {
            // Either amount being non-zero is enough. Both null or both zero leaves the check off.
            bTestCoherence = true;
            //récupère le groupe 40
            groupeS21G00_40 = rubrique.FindAncetre("S21.G00.40");
          }
        }
        else
        {
          //S21.G00.51.011 Type module
          string typeModule = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.51.011", message, rubriquesFiltrees, action);
          // Only module types 001 and 002 with a non-zero amount 013 trigger the check. Any other
          // type passes.
          if (string.Compare(typeModule, "001") == 0 || string.Compare(typeModule, "002") == 0)
          {
            //S21.G00.51.013 Montant (SHNM)
            decimal? d = rubrique.FindValeurDonneeSoeur_AsDecimal("S21.G00.51.013", message, rubriquesFiltrees, action);
            if (d.HasValue && d.Value != decimal.Zero)
            {
              bTestCoherence = true;

              //S21.G00.51.010 Numéro de contrat associé
              string noContratSalarie = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.51.010", message, rubriquesFiltrees, action);
              //S21.G00.51.009 Date de début du contrat de travail
              DateTime? debutContratSalarie = rubrique.FindValeurDonneeSoeur_AsDateTime("S21.G00.51.009", message, rubriquesFiltrees, action);

              //Les dates de début de période de paie doivent être supérieures ou égales à la date de début de contrat associée
              FDSNSalarie salarie = rubrique.Dsn.FindSalarie(rubrique);
              if (salarie != null)
              {
                // A contract matches only if both its number and its start date equal items 010
                // and 009 of this block. The first match wins. With no match the check is skipped.
                foreach (FDSNContrat contrat in salarie.Contrats)
                {
                  DateTime? dtConSalarie = DADSUDateHelper.StringToNullableDateTime(contrat.DateDebut);
                  if ((contrat.Numero == noContratSalarie) && (PaieOutils.CompareNullableProperty(debutContratSalarie, dtConSalarie) == 0))
                  {
                    groupeS21G00_40 = contrat.Groupe;
                    break;
                  }
                }
              }
            }
          }
        }

        // Both conditions must hold. A trigger with no contract found, or a contract with no start
        // date, passes.
        if (bTestCoherence && groupeS21G00_40 != null)
        {
          //S21.G00.40.001 Date de début du contrat de travail (2 jours avant S21.G00.51.001)
          DateTime? dateDebutContrat = groupeS21G00_40.FindValeurDonneeSoeur_AsDateTime("S21.G00.40.001", message, rubriquesFiltrees, action);
          if (dateDebutContrat.HasValue)
          {
            //soustraire 2 jours
            dateDebutContrat = dateDebutContrat.Value.AddDays(-2);
            //Les dates de début de période de paie doivent être supérieures ou égales à la date de début de contrat associée
            if (DADSUDateHelper.CompareStringDateTime(dateDebutContrat.Value.ToString("ddMMyyyy"), /*ddMMyyyy*/valeur) > 0)
            {
              // Example: the contract starts on 10/03. The limit becomes 08/03, so a start of
              // 07/03 fails and a start of 08/03 passes.
              rubriqueErreur = CreateRubriqueErreur(rubrique);
              return false;
            }
          }
        }

        return true;
      }
    }
    #endregion
    #region Contrôle: CCH12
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
        //S21.G00.51.001 Date de début de période de paie <= Dernier jour du mois du versement                
        if (!(string.IsNullOrEmpty(valeur)))
        {
          // The declared month comes from the S20.G00.05 ancestor. Without that ancestor, or with
          // an empty month, the value passes.
          RubriqueGroupe rubriqueGroupeS20G0005 = rubrique.FindAncetre("S20.G00.05");
          if (rubriqueGroupeS20G0005 != null)
          {
            //S20.G00.05.005 : Mois de la déclaration
            string moisDeclare = rubriqueGroupeS20G0005.FindValeurDonneeDescendant_AsString("S20.G00.05.005", message, InitRubriquesFiltrees(rubrique), action);
            // The start date must be on or before the last day of the declared month. A later
            // start date is an error.
            if (!string.IsNullOrEmpty(moisDeclare) && DADSUDateHelper.CompareStringDateTime(DADSUDateHelper.DernierJourMois(moisDeclare), valeur)  < 0)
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
    #region Contrôle: SIM11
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
      /// Business warning. It applies only from version 1 onward, on TDS or Complete messages, and
      /// only for Normal declarations.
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
        //S21.G00.51.001 Date de début de période de paie 
        //Avertissement métier
        //La date de début de période de paie doit être postérieure ou égale à la date de début du contrat associé.
        if (!(string.IsNullOrEmpty(valeur)) && ((int)rubrique.Dsn.VersionDSN >= 1))
        {
          //si type de message = TDS  OU type de message = Complete
          if (message == MessageDADSU_Cahier.TDS || message == MessageDADSU_Cahier.Complete)
          {
            //si type de déclaration = Normale 
            if (rubrique.Dsn.TypeDeclaration == TypeDeclarationDADSU_Cahier.Normale)
            {
              List<RubriqueBase> rubriquesFiltrees = InitRubriquesFiltrees(rubrique);
              DateTime? dtDebutPeriodePaie = DADSUDateHelper.StringToNullableDateTime(valeur);
              if (dtDebutPeriodePaie.HasValue)
              {
                //recherche le contrat de travail associé
                FDSNContrat fsdnContrat = rubrique.Dsn.FindContratFromRemunerationEtPrime(rubrique.FindAncetre("S21.G00.51"), message, action, rubriquesFiltrees);
                if (fsdnContrat != null)
                {
                  // A working-time unit code that parses to a number above 21 skips the
                  // warning and passes. A non-numeric code goes on to the date
                  // check.
                  int intUniteMesureQuotiteTravail = 0;
                  if (
                      fsdnContrat.UniteMesureQuotiteTravail != null &&
                      int.TryParse(fsdnContrat.UniteMesureQuotiteTravail, out intUniteMesureQuotiteTravail) &&
                      intUniteMesureQuotiteTravail > 21
                     )
                    return true;

                  DateTime? dtDebutContrat = DADSUDateHelper.StringToNullableDateTime(fsdnContrat.DateDebut);
                  // The comparison is strict. A start on the same day as the contract start
                  // passes. A contract without a parseable start date passes.
                  if (dtDebutContrat.HasValue && DateTime.Compare(dtDebutPeriodePaie.Value, dtDebutContrat.Value) < 0)
                  {
                    rubriqueErreur = CreateRubriqueErreur(rubrique, NatureErreur.Avertissement, "Avertissement métier : La date de début de période de paie doit être postérieure ou égale à la date de début de contrat associé.");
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
