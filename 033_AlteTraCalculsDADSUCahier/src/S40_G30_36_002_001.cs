using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
   [Serializable]
   public class S40_G30_36_002_001 : SxxDonnee
   {
      public S40_G30_36_002_001(SxxGroupe parent, XmlElement element)
         : base(parent, element)
      {
         Controles.Add(new CCH11(this));  // contrôle spécifique
      }

      #region Controles

      /// <summary>
      /// Rubrique S40.G30.36.002.001
      /// (Contrôle de cohérence entre le taux déclaré différent de 1,
      /// le code S40.G30.36.001 égal à 01 ou 02 
      /// et l'absence de la rubrique S40.G40.00.073.001)
      /// Message 1, Gravité 1 (anomalie)
      /// </summary>
      [Serializable]
      class CCH11 : SxxControleDonnee
      {
         internal CCH11(SxxDonnee rubrique)
            : base(rubrique)
         {
         }

         internal override ControleGenerique TypeControle
         {
            get
            {
               return ControleGenerique.CCH;
            }
         }

         internal override int Gravite
         {
            get
            {
               return 1;
            }
         }

         protected override int Indice
         {
            get
            {
               return 1;
            }
         }

         protected override bool Validation
            (
             string valeur,
             ref RubriqueErreur rubriqueErreur,
             RubriqueBase rubrique,
             MessageDADSU_Cahier message,
             Action action,
             bool pourEclatement
            )
         {
            // Comparing against a decimal 1 keeps the test exact, and decimal equality ignores
            // scale, so a parsed 1.00 still counts as equal to 1.
            decimal un = 1;
            // Declarations at version 3 or higher skip this control entirely and pass.
            if ((short)rubrique.Dadsu.Version >= 3)
               return true;

            // Other message kinds or declaration types pass without the value ever being parsed.
            if ((((message == MessageDADSU_Cahier.Complete) ||
              (message == MessageDADSU_Cahier.TDS)) &&
               ((rubrique.Dadsu.TypeDeclaration == TypeDeclarationDADSU_Cahier.Normale) ||
                (rubrique.Dadsu.TypeDeclaration == TypeDeclarationDADSU_Cahier.Complementaire)))
                )
            {
               decimal? taux = DADSUDecimalHelper.StringToNullableDecimal(valeur);
               // A null parse result passes, as does a rate equal to 1, while a rate such as 0.5
               // goes on to the sibling check.
               if (taux != null)
                  if (taux != un)
                  {
                     string uniteEstablissement = rubrique.FindValeurDonneeSoeur_AsString(
                         "S40.G30.36.001",
                         message,
                         InitRubriquesFiltrees(rubrique),
                         action
                      );
                     // Only codes 01 and 02 in S40.G30.36.001 call for the contract item, and any
                     // other sibling value passes.
                     if ((uniteEstablissement == "01") ||
                         (uniteEstablissement == "02"))
                     {
                        RubriqueGroupe ancetre = rubrique.FindAncetre("S40.G01.00");
                        // With no S40.G01.00 ancestor the contract item cannot be looked up, and
                        // the value passes.
                        if (ancetre != null)
                        {
                           string numeroContrat = ancetre.FindValeurDonneeDescendant_AsString(
                               "S40.G40.00.073.001",
                               message,
                               InitRubriquesFiltrees(rubrique),
                               action
                           );
                           if (string.IsNullOrEmpty(numeroContrat))
                           {
                              rubriqueErreur = CreateRubriqueErreur(rubrique);
                              return false;
                           }
                        }
                     }
                  }
            }

            return true;
         }
      }

      #endregion
   }
}
