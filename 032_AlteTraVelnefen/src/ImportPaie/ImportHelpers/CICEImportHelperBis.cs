/*
 * Imports a CICE declaration record whose key is the exercice and titre read from the import
 * values. That key is used to find an existing record or to create one, and the reference
 * projection month is then filled in.
 */
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.Main;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
   internal class CICEImportHelperBis: DonneeImportHelperBis
   {
      /// <summary>
      /// Expression-bodied, so the import values are read again on every access rather than stored.
      /// </summary>
      private int? _exercice => FindValueAsInt(DonneesImport.Exercice);

      private string _titre => FindValueAsString(DonneesImport.Titre);

      public CICEImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
         : base(elementsParent, mainManager)
      {
      }

      protected override bool VerifiePrimaryKey()
      {
         // Both key parts must be present, because CreatePaieObject and TrouvePaieObject read
         // _exercice.Value with no null check and would throw on a missing exercice.
         return _exercice.HasValue && !string.IsNullOrEmpty(_titre);
      }

      protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
      {
         ICICE cice = MainManager.DeclarationCICEManager.CreateCICE();
         cice.Exercice = _exercice.Value;
         cice.Titre = _titre;
         return cice;
      }

      protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
      {
         return MainManager.DeclarationCICEManager.GetCICEBySK(_exercice.Value, _titre);
      }

      protected override void RemplitPaieObject()
      {
         ICICE cice = (ICICE)Transactable;
         // SetDate receives both the import key and the current month, and its result replaces the
         // stored value.
         cice.MoisReferenceProjection = SetDate(DonneesImport.MoisReferenceProjection, cice.MoisReferenceProjection);
      }
   }
}
