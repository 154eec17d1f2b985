/*
 * Imports the declaration emitter settings, handled only for DADSU. The emitter is either an
 * establishment of the dossier, given by its code, or a third-party declarant, given by code or
 * company name, and never both. RemplitPaieObject points the DADSU emitter parameters, and the DSN
 * emitter parameters with them, at the principal establishment, a fixed establishment or the
 * third-party declarant. Address and contact children are captured by EstSousObjet and transferred
 * by TransfertSousObjets, which uses the _etablissement or _tiers set while filling.
 */
using System;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Util;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
   internal class EmetteurDeclarationImportHelperBis: DonneeImportHelperBis
   {
      private string _code                 => FindValueAsString(DonneesImport.Code);

      private string _raisonSociale        => FindValueAsString(DonneesImport.RaisonSociale);

      private string _codeEtablissement    => FindValueAsString(DonneesImport.CodeEtablissement);

      /// <summary>
      /// Computed in VerifiePrimaryKey and read again by RemplitPaieObject and TransfertSousObjets.
      /// </summary>
      private bool _estEtablissement;

      private IEtablissement _etablissement;
      private ITiersDeclarant _tiers;

      private readonly TypeDeclarationEnum _typeDeclaration;

      private ElementsImport _adresse;
      private ElementsImport _contact;

      public EmetteurDeclarationImportHelperBis(TypeDeclarationEnum typeDeclaration, ElementsImport elementsParent, IPaieMainManager mainManager)
         : base(elementsParent, mainManager)
      {
         _typeDeclaration = typeDeclaration;
      }

      public int GetAdresseCount()
      {
         // Only the last address element is kept, so the count is 0 or 1.
         return _adresse == null ? 0 : 1;
      }

      public int GetContactCount()
      {
         return _contact == null ? 0 : 1;
      }

      protected override bool VerifiePrimaryKey()
      {
         //on n'a pas le droit aux deux valeurs renseignées, il faut l'un ou l'autre.
         _estEtablissement = !string.IsNullOrEmpty(_codeEtablissement) && ImportHelper.GetPKEtablissement(_codeEtablissement, MainManager).HasValue;
         // Exclusive or: the key is valid when exactly one side holds. For example, a known
         // establishment code plus a raison sociale gives true ^ true = false and is rejected. An
         // unknown establishment code with no code and no raison sociale gives false ^ false =
         // false, which is also rejected.
         return (!string.IsNullOrEmpty(_code) || !string.IsNullOrEmpty(_raisonSociale)) ^ _estEtablissement;
      }

      protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
      {
         IParametrageDeclarationEtablissement objet = null;
         // Only DADSU has a case, so any other declaration type yields null.
         switch (_typeDeclaration)
         {
            case TypeDeclarationEnum.DADSU:
               objet = MainManager.DeclarationDADSUManager.CreateParametrageDADSUEmetteur();
               break;
         }

         return objet;
      }

      protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
      {
         // The dossier holds a single DADSU emitter parameter object, so the key values play no
         // part in the lookup.
         switch (_typeDeclaration)
         {
            case TypeDeclarationEnum.DADSU:
               return MainManager.DeclarationDADSUManager.ParametrageDADSUEmetteur;
            default:
               return null;
         }
      }

      /// <summary>
      /// Each caller sets exactly one source, either the principal flag, a fixed establishment id
      /// or a third-party id, and clears the others. The salarié flag is false in every call here.
      /// </summary>
      private static void RemplitParametrageEmetteur(IParametrageDeclarationEtablissement parametrageEmetteur, bool etablissementPrincipal, bool etablissementSalarie, Guid? idEtablissementFixe, Guid? idTiers)
      {
         parametrageEmetteur.PrendreEtablissementPrincipal = etablissementPrincipal;
         parametrageEmetteur.PrendreEtablissementSalarie = etablissementSalarie;
         parametrageEmetteur.IdEtablissementFixe = idEtablissementFixe;
         parametrageEmetteur.IdTiersDeclarant = idTiers;
      }

      protected override void RemplitPaieObject()
      {
         IParametrageDeclarationEtablissement parametrageEmetteur = (IParametrageDeclarationEtablissement)Transactable;
         IParametrageDSNEmetteur parametrageDSNEmetteur = null;
         // For DADSU, the DSN emitter parameters are given the same source, and they are created
         // when the dossier has none.
         if (parametrageEmetteur is IParametrageDADSUEmetteur)
         {
            parametrageDSNEmetteur =  MainManager.DeclarationDSNManager.ParametrageDSNEmetteur ?? MainManager.DeclarationDSNManager.CreateParametrageDSNEmetteur();
         }

         if (_estEtablissement)
         {
            // If the code no longer resolves, nothing is set and the method still returns, which
            // leaves _etablissement null.
            _etablissement = MainManager.DossierManager.GetEtablissementBySK(_codeEtablissement);
            if (_etablissement != null)
            {
               // The principal establishment is referenced by the flag rather than by a fixed id.
               if (_etablissement == MainManager.DossierManager.EtablissementPrincipal)
               {
                  RemplitParametrageEmetteur(parametrageEmetteur, true, false, null, null);

                  if (parametrageDSNEmetteur != null)
                  {
                     RemplitParametrageEmetteur(parametrageDSNEmetteur, true, false, null, null);
                  }
               }
               else
               {
                  RemplitParametrageEmetteur(parametrageEmetteur, false, false, _etablissement.InstanceId, null);

                  if (parametrageDSNEmetteur != null)
                  {
                     RemplitParametrageEmetteur(parametrageDSNEmetteur, false, false, _etablissement.InstanceId, null);
                  }

               }
            }

            return;
         }

         // The dossier's single third-party declarant is reused or created. Its name, SIREN and
         // NIC are then set from the import.
         _tiers = MainManager.DeclarationsManager.TiersDeclarant;

         if (_tiers == null)
         {
            _tiers = MainManager.DeclarationsManager.CreateTiersDeclarant();
         }

         _tiers.RaisonSociale = SetString(DonneesImport.RaisonSociale, _tiers.RaisonSociale);
         _tiers.Siren = SetString(DonneesImport.SIREN, _tiers.Siren);
         _tiers.Nic = SetString(DonneesImport.NIC, _tiers.Nic);

         RemplitParametrageEmetteur(parametrageEmetteur, false, false, null, _tiers.InstanceId);

         if (parametrageDSNEmetteur != null)
         {
            RemplitParametrageEmetteur(parametrageDSNEmetteur, false, false, null, _tiers.InstanceId);
         }

      }

      protected override bool EstSousObjet(ElementsImport elements)
      {
         if (elements.Name == DonnesAdresse.Adresse)
         {
            // A later Adresse element replaces an earlier one, and the same holds for Contact.
            _adresse = elements;
         }
         else if (elements.Name == DonnesAdresse.Contact)
         {
            _contact = elements;
         }
         else
         {
            return false;
         }

         return true;
      }

      protected override void TransfertSousObjets()
      {
         // An address is imported only for the third-party declarant. None is transferred for an
         // establishment emitter.
         if (_adresse != null && !_estEtablissement)
         {
            using (var adresseImportHelper = new EmetteurDeclarationAdresseImportHelperBis(_typeDeclaration, _adresse, MainManager))
            {
               adresseImportHelper.TransfertPaie(_tiers);
            }
         }

         if (_contact != null)
         {
            using (var contactImportHelper = new EmetteurDeclarationContactImportHelperBis(_typeDeclaration, _contact, MainManager))
            {
               // The contact attaches to the resolved establishment, or else to _tiers. For an
               // establishment emitter whose code did not resolve, _tiers is only set if an
               // earlier fill assigned it.
               contactImportHelper.TransfertPaie((IPaieTransactable)_etablissement ?? _tiers);
            }
         }


      }
   }
}
