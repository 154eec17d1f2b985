/*
 * Attaches one control to item S40.G30.20.001 that checks code 03 against the contract nature of
 * the employee's activity period. The control reads that period through the declaration object
 * reached from the item. It fails only when the code is 03 and the period's private-law contract
 * nature is not 30.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
   [Serializable]
   public class S40_G30_20_001 : SxxDonnee
   {
      public S40_G30_20_001(SxxGroupe parent, XmlElement element)
         : base(parent, element)
      {
         Controles.Add(new CCH11(this));	// contrôle spécifique
      }

      #region Controles

      /// <summary>
      /// Rubrique S40.G30.20.001
      /// (Présence d'un statut de cadre (03) alors que le contrat de travail n'est pas un contrat d'apprentissage (30))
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
            // Values other than 03, blank ones included, pass without any lookup.
            if (valeur == "03")
            {
               FSalariePeriodeActivite salariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);

               // A null period record passes, and nature 30 passes, but nature 01 paired with code
               // 03 fails.
               if (
                   (salariePeriodeActivite != null)
                   && (salariePeriodeActivite.NatureContratTravailDroitPrive != "30")
                  )
               {
                  // The failure is reported through the ref error and a false return.
                  rubriqueErreur = CreateRubriqueErreur(rubrique);
                  return false;
               }
            }

            return true;
         }
      }

      #endregion
   }
}
