/*
 * Imports the DSN signalement for an existing salaried employee's arrêt de travail.
 * VerifiePrimaryKey resolves that stoppage into _arretTravail, which CreatePaieObject and
 * TrouvePaieObject then dereference, so they need it to have run and returned true first. The
 * lookup chooses a reprise signalement when DSNCreationHelper.RepriseASignaler says a resumption
 * must be reported, otherwise an automatic one. No fields are filled afterwards.
 */
using System;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
   internal class DSNArretTravailImportHelperBis: DonneeImportHelperBis
   {
      /// <summary>
      /// Set only in VerifiePrimaryKey and null until a lookup there succeeds.
      /// </summary>
      private ISalarieArretTravailDSN _arretTravail;

      private string _idArretTravail         => FindValueAsString(DonneesImport.IdArretTravail);
      private string _codeUniqueArretTravail => FindValueAsString(DonneesImport.CodeUniqueArretTravail);

      public DSNArretTravailImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
         : base(elementsParent, mainManager)
      {
      }

      protected override bool VerifiePrimaryKey()
      {
         Guid identifiantArretTravail;

         // The unique code is tried first, and only when it parses as a GUID in the "B" format,
         // which is 32 hex digits with hyphens inside braces.
         if (!string.IsNullOrEmpty(_codeUniqueArretTravail) 
            && Guid.TryParseExact(_codeUniqueArretTravail, "B", out identifiantArretTravail))
         {
            _arretTravail = PaieQueriesHelper.GetSalarieArretTravailDSNIdUnique(identifiantArretTravail, MainManager, true);
         }

         // Falls back to the plain identifier when the code is absent, does not parse or matches
         // no stoppage.
         if (_arretTravail == null && _idArretTravail != null)
         {
            _arretTravail = PaieQueriesHelper.GetSalarieArretTravailDSN(_idArretTravail, MainManager, true);
         }

         return _arretTravail != null;
      }

      protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
      {
         return DSNCreationHelper.CreeSignalementArretTravailAuto(_arretTravail, MainManager, true, true, null);
      }

      protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
      {
         // The same stoppage id is searched under one of two natures, so the choice decides which
         // existing signalement is updated.
         if (DSNCreationHelper.RepriseASignaler(_arretTravail, MainManager))
         {
            return PaieQueriesHelper.GetDSNArretTravail(NatureDSN.RepriseArretTravail, _arretTravail.InstanceId, MainManager, true);
         }

         return PaieQueriesHelper.GetDSNArretTravail(NatureDSN.AutoArretTravail, _arretTravail.InstanceId, MainManager, true);
      }

      protected override void RemplitPaieObject()
      {
      }
   }
}
