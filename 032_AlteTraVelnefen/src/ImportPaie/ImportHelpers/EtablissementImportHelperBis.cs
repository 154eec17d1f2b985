/*
 * Imports an establishment, identified by its code, together with everything attached to it.
 * RemplitPaieObject fills the establishment, its principal bank, its declaration and DUCS records
 * and its DSN settings, and supplies defaults such as the first APE and the first convention
 * collective when none is set. EstSousObjet sorts child elements into an address, contracts,
 * variables, OETH complements and history lines. History lines that carry variable or fixed data
 * are moved into the variables. TransfertSousObjets imports each group into the establishment.
 * When _doPurge holds, it also passes the existing contracts, OETH complements and history,
 * together with the imported ones, to each helper's Purge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.DeclarationDSN;
using static AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNPaieHelper;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.ImportPaie;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
   internal class EtablissementImportHelperBis: DonneeImportHelperBis
   {
      private ElementsImport _adresse;
      /// <summary>
      /// These lists are filled by EstSousObjet as child elements arrive and are consumed by
      /// TransfertSousObjets.
      /// </summary>
      private readonly List<ElementsImport> _elementsHistorique;
      private readonly List<ElementsImport> _elementsContrat;
      private readonly List<ElementsImport> _elementsVariable;
      private readonly List<ElementsImport> _elementsComplementOETH;
      /// <summary>
      /// Import period bounds; both must be non-null for any purge to run.
      /// </summary>
      private readonly UbiDate _debutPeriode;
      private readonly UbiDate _finPeriode;

      private string _code            => FindValueAsString(DonneesImport.Code);
      private string _siren           => FindValueAsString(DonneesImport.SIREN);
      private string _nic             => FindValueAsString(DonneesImport.NIC);
      private const string _echeanceExigibilite  = DonnesEtablissementParametresDSN.EcheanceExigibilite;

      /// <summary>
      /// True only when both period bounds are present and the action is neither Suite nor
      /// Suppression. For example, a full period with Suppression gives false, so nothing is
      /// purged.
      /// </summary>
      private bool _doPurge
      {
         get
         {
            if (_debutPeriode == null)
            {
               return false;
            }
            if (_finPeriode == null)
            {
               return false;
            }
            if (Action == ActionImportEnum.Suite || Action == ActionImportEnum.Suppression)
            {
               return false;
            }
            return true;
         }
      }

      public EtablissementImportHelperBis(UbiDate debutPeriode, UbiDate finPeriode, ElementsImport elementsParent, IPaieMainManager mainManager, DADSUCahierTechnique dadsuCahierTechnique)
         : base(elementsParent, mainManager, dadsuCahierTechnique)
      {
         _elementsHistorique = new List<ElementsImport>();
         _elementsContrat = new List<ElementsImport>();
         _elementsVariable = new List<ElementsImport>();
         _elementsComplementOETH = new List<ElementsImport>();
         _debutPeriode = debutPeriode;
         _finPeriode = finPeriode;
      }

      public int GetAdresseCount()
      {
         return _adresse == null ? 0 : 1;
      }

      public int GetContratsCount()
      {
         return _elementsContrat.Count;
      }

      public int GetComplementsOETHCount()
      {
         return _elementsComplementOETH.Count;
      }

      public int GetVariablesCount()
      {
         return _elementsVariable.Count;
      }      

      #region Implémentation IElementImportHelper

      protected override bool VerifiePrimaryKey()
      {
         return !string.IsNullOrEmpty(_code);
      }

      protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
      {
         IEtablissement objet = MainManager.DossierManager.CreateEtablissement();
         objet.Code = _code;
         // The new code is registered straight away, so later lookups by code in the same import
         // see this establishment.
         ImportHelper.ListePKEtablissementsByCode.Add(_code, objet.InstanceId);
         return objet;
      }

      protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
      {
         return MainManager.DossierManager.GetEtablissementBySK(_code);
      }

      protected override void RemplitPaieObject()
      {
         IEtablissement etablissement = (IEtablissement)Transactable;
         ISociete societe = MainManager.DossierManager.Societe;
         if (societe != null)
         {
            // A missing company-level main convention, whether null or an empty GUID, is replaced
            // by the first convention collective in the global list.
            if (MainManager.DossierManager.SocieteParametres.IdConventionCollectivePrincipale == null || MainManager.DossierManager.SocieteParametres.IdConventionCollectivePrincipale == Guid.Empty)
            {
               MainManager.DossierManager.SocieteParametres.IdConventionCollectivePrincipale = MainManager.InfosGlobalesManager.GetAllConventionsCollectives().FirstElement.InstanceId;
            }
            // The establishment becomes the principal when the import flags it or when the company
            // has none yet. If several are flagged, the last one imported wins.
            if (FindValueAsBool(DonnesEtablissement.EstEtablissementPrincipal) || societe.IdEtablissementPrincipal==null)
            {
               societe.IdEtablissementPrincipal = etablissement.InstanceId;
            }
         }

         etablissement.RaisonSociale = SetString(DonnesEtablissement.RaisonSociale, etablissement.RaisonSociale);
         SetSIRET(_siren, _nic, etablissement);
         etablissement.IdAPE = SetApe(DonnesEtablissement.CodeAPE, etablissement.Ape, true);

         // An empty APE id coming back from SetApe falls back to the first APE known.
         if (etablissement.IdAPE == Guid.Empty)
         {
            etablissement.IdAPE = MainManager.InfosGlobalesManager.GetAllApes().FirstElement.InstanceId;
         }
         if (etablissement.EtablissementParametres.IdConventionCollectivePrincipale == null || etablissement.EtablissementParametres.IdConventionCollectivePrincipale == Guid.Empty)
         {
            etablissement.EtablissementParametres.IdConventionCollectivePrincipale = MainManager.InfosGlobalesManager.GetAllConventionsCollectives().FirstElement.InstanceId;
         }         
         // SetEnum returns an untyped value, which is cast back to the DSN due-date enum.
         etablissement.EtablissementParametres.EcheanceExigibiliteDSN = (EcheanceExigibiliteDSNEnum)SetEnum(_echeanceExigibilite, etablissement.EtablissementParametres.EcheanceExigibiliteDSN);

         IEtablissementBanque banqPrincipale = etablissement.EtablissementBanquePrincipale;
         // Bank codes are only updated on an existing principal bank; no bank is created here.
         if (banqPrincipale != null)
         {
            banqPrincipale.CodeBIC = SetString(DonnesEtablissementBanque.BIC, banqPrincipale.CodeBIC);
            banqPrincipale.IBANStocke = SetString(DonnesEtablissementBanque.IBAN, banqPrincipale.IBANStocke);
         }

         IEtablissementDeclarations etablisementDeclaration = etablissement.EtablissementDeclarations;
         // The declarations record and its DUCS record are created when missing and linked by id,
         // so the VLU flags always have a target.
         if (etablisementDeclaration == null)
         {
            etablisementDeclaration = MainManager.DeclarationsManager.CreateEtablissementDeclarations();
            etablisementDeclaration.IdEtablissement = etablissement.InstanceId;
         }
         IEtablissementDUCS etablissementDUCS = etablisementDeclaration.EtablissementDUCS;
         if (etablissementDUCS == null)
         {
            etablissementDUCS = MainManager.DeclarationDUCSManager.CreateEtablissementDUCS();
            etablissementDUCS.IdEtablissementDeclarations = etablisementDeclaration.InstanceId;
         }
         etablissementDUCS.ExcluVLU = SetBool(DonnesEtablissementDUCS.ExcluVLU, etablissementDUCS.ExcluVLU);
         etablissementDUCS.EstDeclarantVLU = SetBool(DonnesEtablissementDUCS.EstDeclarantVLU, etablissementDUCS.EstDeclarantVLU);

         InfoEtablissement infoEtablissement = new InfoEtablissement(etablissement, MainManager);
         if (infoEtablissement != null)
         {
            infoEtablissement.TypeDsnMensuelle = (TypeDeclarationDSNEtablissement)SetEnum(DonnesEtablissementDsn.TypeDeclarationDSN, infoEtablissement.TypeDsnMensuelle);
            infoEtablissement.TypeEcheanceDeclaration = (TypeEcheanceDeclarationEtablissement)SetEnum(DonnesEtablissementDsn.EcheanceDSN, infoEtablissement.TypeEcheanceDeclaration);
            infoEtablissement.EtablissementMixte = SetBool(DonnesEtablissementDsn.RegimeMixte,infoEtablissement.EtablissementMixte);
            // The stored DateTime? is converted to UbiDate for SetDate and converted back. A null
            // result leaves Cessation null.
            infoEtablissement.Cessation = SetDate(DonnesEtablissementDsn.DateCessation, UbiDate.FromNullableDateTime(infoEtablissement.Cessation))?.ToDateTime();
            // The four DSN settings set above are passed on through Update.
            infoEtablissement.Update(MainManager);            
         }
      }

      protected override bool EstSousObjet(ElementsImport elements)
      {
         if (elements.Name == DonneesImport.Adresse)
         {
            _adresse = elements; 
         }
         else if (elements.Name == DonneesImport.Contrat)
         {
            _elementsContrat.Add(elements);
         }
         else if (elements.Name == DonneesImport.Historique)
         {
            string dateDebut = null;
            // Keys in Valeurs are addressed in upper case throughout.
            elements.Valeurs.TryGetValue(DonnesEtablissementHisto.DateChangement.ToUpperInvariant(), out dateDebut);
            string dateFin = null;
            elements.Valeurs.TryGetValue(DonnesEtablissementHisto.DateFinValidite.ToUpperInvariant(), out dateFin);
            // A history element that has neither a change date nor an end date is not accepted as
            // a sub-object.
            if (dateDebut == null && dateFin == null)
            {
               return false;
            }
            // Each change line nested two levels below the history element receives that element's
            // non-empty dates, so each line can be imported on its own.
            foreach (ElementsImport elementsChangements in elements.Elements)
            {
               foreach (ElementsImport element in elementsChangements.Elements)
               {
                  if (!string.IsNullOrEmpty(dateDebut))
                  {
                     element.Valeurs.Add(DonnesEtablissementHisto.DateChangement.ToUpperInvariant(), dateDebut);
                  }
                  if (!string.IsNullOrEmpty(dateFin))
                  {
                     element.Valeurs.Add(DonnesEtablissementHisto.DateFinValidite.ToUpperInvariant(), dateFin);
                  }
                  string nom = null;
                  element.Valeurs.TryGetValue("Nom".ToUpperInvariant(), out nom);
                  // A line naming an entreprise variable rubrique or a fixed establishment datum
                  // becomes a variable: its AncienneValeur is renamed Valeur. For example, Nom=X
                  // with AncienneValeur=12 becomes Nom=X with Valeur=12, and the line goes to
                  // _elementsVariable instead of the history.
                  if (RubriqueDonneeEntreprise.AssociationsRubriqueVariable.ContainsValue(nom)
                     || RubriqueDonneeEtablissement.ListeDonneesFixes.Exists( item => item == nom))
                  {
                     string valeur;
                     element.Valeurs.TryGetValue(DonnesHistoriqueDADSU.AncienneValeur.ToUpperInvariant(), out valeur);
                     element.Valeurs.Add("Valeur".ToUpperInvariant(), valeur);
                     element.Valeurs.Remove(DonnesHistoriqueDADSU.AncienneValeur.ToUpperInvariant());
                     _elementsVariable.Add(element);
                  }
                  else
                  {
                     _elementsHistorique.Add(element);
                  }
               }
            }
         }
         else if (elements.Name==DonneesImport.Variable)
         {
            _elementsVariable.Add(elements);
         }
         else if  (elements.Name == DonneesImport.ComplementOETH)
         {
            _elementsComplementOETH.Add(elements);
         }
         else
         {
            return false;
         }

         return true;
      }

      protected override void TransfertSousObjets()
      {
         // Null when the transactable is not an establishment.
         IEtablissement etablissement = Transactable as IEtablissement;

         if (_adresse != null)
         {
            using (EtablissementAdresseImportHelperBis adresseImportHelper = new EtablissementAdresseImportHelperBis(_adresse, MainManager))
            {
               adresseImportHelper.TransfertPaie(etablissement);
            }
         }
         if (_elementsComplementOETH != null)
         {
            // Imported complements are collected so that Purge can compare them with the existing
            // ones.
            List<IComplementOETH> complements = new List<IComplementOETH>();
            foreach (ElementsImport elementsComplement in _elementsComplementOETH)
            {
               using (EtablissementOETHImportHelperBis complementOETHImportHelper = new EtablissementOETHImportHelperBis(elementsComplement, MainManager))
               {
                  complementOETHImportHelper.TransfertPaie(etablissement);
                  if (complementOETHImportHelper.Transactable != null)
                  {
                     IComplementOETH complement = complementOETHImportHelper.Transactable as IComplementOETH;
                     if (complement != null)
                     {
                        complements.Add(complement);
                     }
                  }
               }
            }

            if (_doPurge)
            {
               // Existing complements are taken from the whole DSN store and narrowed to this
               // establishment by id.
               List<IComplementOETH> anciens = new List<IComplementOETH>(MainManager.DeclarationDSNManager.GetAllComplementOETHs());
               anciens = anciens.FindAll(complement => complement.IdEtablissement == etablissement.InstanceId);
               EtablissementOETHImportHelperBis.Purge(anciens, complements);
            }
         }

         // Imported contracts are gathered the same way for the contract purge.
         List<IContratExterne> contrats = new List<IContratExterne>();

         foreach (ElementsImport elementsContrat in _elementsContrat)
         {
            using (EtablissementContratImportHelperBis contratImportHelper = new EtablissementContratImportHelperBis(elementsContrat, MainManager, DadsuCahierTechnique))
            {
               contratImportHelper.TransfertPaie(etablissement);
               if (contratImportHelper.Transactable != null)
               {
                  IContratExterne contrat = contratImportHelper.Transactable as IContratExterne;
                  if (contrat != null)
                  {
                     contrats.Add(contrat);
                  }
               }
            }
         }

         if (_doPurge)
         {
            // Existing contracts come from the establishment's own external contracts, each cast
            // to IContratExterne.
            List<IContratExterne> anciens = new List<IContratExterne>(etablissement.EtablissementContratsExternes.Select(contrat => (IContratExterne)contrat));
            ContratExterneImportHelperBis.Purge(anciens, contrats);
         }

         // Variables are imported without any purge.
         foreach (ElementsImport elementsVariable in _elementsVariable)
         {
            using (EtablissementVariableImportHelperBis variableImportHelper = new EtablissementVariableImportHelperBis(elementsVariable, MainManager))
            {
               variableImportHelper.TransfertPaie(etablissement);
            }
         }

         List<IEtablissementHistorique> lhisto = new List<IEtablissementHistorique>();
         foreach (ElementsImport elementsHistorique in _elementsHistorique)
         {
            // Each history line attaches to the establishment, and the history actually created or
            // found is kept for the purge.
            EtablissementHistoriqueImportHelperBis historiqueImportHelper = new EtablissementHistoriqueImportHelperBis(elementsHistorique, MainManager);
            historiqueImportHelper.TransfertPaie(etablissement);
            if (historiqueImportHelper.Transactable != null)
            {
               IEtablissementHistorique histo = historiqueImportHelper.Transactable as IEtablissementHistorique;
               if (histo != null)
               {
                  lhisto.Add(histo);
               }
            }
         }

         if (_doPurge)
         {
            // The history purge also receives the period bounds and the establishment itself.
            EtablissementHistoriqueImportHelperBis.Purge(_debutPeriode, _finPeriode, etablissement, lhisto);
         }
      }
      #endregion

   }
}
