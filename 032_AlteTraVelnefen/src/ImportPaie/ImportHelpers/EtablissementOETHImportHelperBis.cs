/*
 * Imports one OETH complement under a company site and deletes the ones no longer present. The key
 * is the pair TypeAccord and CodeAccord, read again from the current row on every access. Lookup
 * matches that pair plus the parent's id, creation links the new complement to the parent, and the
 * fill step copies the count and the year. Purge is a separate static step that takes the
 * complements present before the import and those imported.
 */
using System.Collections.Generic;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
   /// <summary>
   /// Imports one disability-employment complement (OETH) of a company site, keyed by agreement type and code.
   /// </summary>
   internal class EtablissementOETHImportHelperBis: DonneeImportHelperBis
   {
      private string _typeAccord => FindValueAsString("TypeAccord");

      private string _codeAccord => FindValueAsString("CodeAccord");

      public EtablissementOETHImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
         : base(elementsParent, mainManager)
      {
      }

      protected override bool VerifiePrimaryKey()
      {
         // Both parts of the key must be non-empty; if either part is missing, the row fails the
         // check.
         return !string.IsNullOrEmpty(_typeAccord) && !string.IsNullOrEmpty(_codeAccord);
      }

      protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
      {
         IComplementOETH complement = MainManager.DeclarationDSNManager.CreateComplementOETH();
         complement.IdEtablissement = parent.InstanceId;
         complement.TypeAccord = _typeAccord;
         complement.CodeAccord = _codeAccord;
         return complement;
      }

      protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
      {
         // Linear scan over every complement: the first one with the same parent and key is
         // returned, and null means none exists yet.
         foreach (IComplementOETH complement in MainManager.DeclarationDSNManager.GetAllComplementOETHs())
         {
            if (complement.IdEtablissement == parent.InstanceId && complement.TypeAccord == _typeAccord && complement.CodeAccord == _codeAccord)
            {
               return complement;
            }
         }
         return null;
      }

      protected override void RemplitPaieObject()
      {
         IComplementOETH complement = (IComplementOETH)Transactable;
         complement.NombreBOETH = SetNullableDecimal("NombreBOETH", complement.NombreBOETH);
         long? annee;
         // AnneeRattachement changes only when SetValueAsLong returns true; otherwise the stored
         // year stays as it was.
         if (SetValueAsLong("AnneeRattachement", out annee))
         {
            complement.AnneeRattachement = annee;
         }
      }

      /// <summary>
      /// Supprime les compléments du site qui n'ont pas été importés.
      /// </summary>
      internal static void Purge(List<IComplementOETH> anciens, List<IComplementOETH> importes)
      {
         // A complement is kept only if an imported one has the same InstanceId, so an empty
         // importes list deletes every old complement. Both lists must be non-null.
         foreach (IComplementOETH complement in anciens)
         {
            if (!importes.Exists(item => item.InstanceId == complement.InstanceId))
            {
               complement.Delete();
            }
         }
      }
   }
}
