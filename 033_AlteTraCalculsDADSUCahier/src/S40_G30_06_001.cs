/*
 * Attaches three consistency controls to item S40.G30.06.001, each judged within the enclosing
 * S40.G01.00 group. CCH11 rejects a value that is repeated in another S40.G30.06 group. CCH12 ties
 * codes 01, 02 and 03 to the contract nature of the employee's activity period, or to
 * S40.G10.08.002.002. CCH13 allows at most one S40.G30.06 group carrying any of the codes 01, 02
 * or 03. Each control reports a failure by filling the ref rubriqueErreur and returning false, and
 * the Indice values 1 to 3 tell the three apart.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
   [Serializable]
   public class S40_G30_06_001 : SxxDonnee
   {
      public S40_G30_06_001(SxxGroupe parent, XmlElement element)
         : base(parent, element)
      {
         // All three controls stay attached to the item, so a single value can fail more than one
         // of them, each under its own Indice.
         Controles.Add(new CCH11(this));	// contrôle spécifique
         Controles.Add(new CCH12(this));	// contrôle spécifique
         Controles.Add(new CCH13(this));	// contrôle spécifique
      }

      #region Controles

      /// <summary>
      /// Rubrique S40.G30.06.001 et S40.G30.06.001
      /// Message 1, Gravité 1 (anomalie) - Deux rubriques doivent avoir une valeur distincte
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

         /// <summary>
         /// Indice 1 numbers this duplicate check first among the three controls on the item.
         /// </summary>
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
            // Blank values are not checked for duplicates and always pass.
            if (!string.IsNullOrEmpty(valeur))
            {
               RubriqueGroupe ancetre = rubrique.FindAncetre("S40.G01.00");
               // With no S40.G01.00 ancestor there is nothing to compare against, so the value
               // passes.
               if (ancetre != null)
               {
                  List<RubriqueGroupe> rubriquesGroupes =
                     ancetre.FindGroupesDescendantsContenantValeur(
                        "S40.G30.06",
                        "S40.G30.06.001",
                        valeur,
                        message,
                        InitRubriquesFiltrees(rubrique),
                        action
                     );
                  // A count of 1 passes, while two S40.G30.06 groups that both hold, say, 05 give
                  // a count of 2 and fail.
                  if (rubriquesGroupes.Count > 1)
                  {
                     // The error is returned through the ref parameter, and false tells the caller
                     // the control failed.
                     rubriqueErreur = CreateRubriqueErreur(rubrique);
                     return false;
                  }
               }
            }

            return true;
         }
      }

      /// <summary>
      /// Rubrique S40.G30.06.001 et S40.G10.08.002.001
      /// (L'employeur déclare un type de contrat de travail - groupe S40.G30.06.001 - de type travail à temps partiel 
      /// (01) ou intermittent (02) alors qu'il indique auparavant - groupe S40.G10.08.002)
      /// Message 1, Gravité 1 (anomalie)
      /// </summary>
      [Serializable]
      class CCH12 : SxxControleDonnee
      {
         internal CCH12(SxxDonnee rubrique)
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

         /// <summary>
         /// Indice 2 distinguishes this contract-nature check from CCH11 and CCH13 on the same
         /// item.
         /// </summary>
         protected override int Indice
         {
            get
            {
               return 2;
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
            // Every branch below sits inside this test, so an item with no S40.G01.00 ancestor
            // passes even when its code is 01, 02 or 03.
            RubriqueGroupe ancetre = rubrique.FindAncetre("S40.G01.00");
            if (ancetre != null)
            {
               // Code 01 requires the activity period's private-law contract nature to be 04, and
               // a null period record passes.
               if (valeur == "01")
               {
                  FSalariePeriodeActivite salariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);

                  if (
                      (salariePeriodeActivite != null)
                      && (salariePeriodeActivite.NatureContratTravailDroitPrive != "04")
                     )
                  {
                     rubriqueErreur = CreateRubriqueErreur(rubrique);
                     return false;
                  }
               }
               else if (valeur == "02")
               {
                  // Code 02 mirrors the 01 case but expects contract nature 05, so nature 04
                  // paired with code 02 fails.
                  FSalariePeriodeActivite salariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);

                  if (
                      (salariePeriodeActivite != null)
                      && (salariePeriodeActivite.NatureContratTravailDroitPrive != "05")
                     )
                  {
                     rubriqueErreur = CreateRubriqueErreur(rubrique);
                     return false;
                  }
               }
               else if (valeur == "03")
               {
                  if (
                      ancetre.FindValeurDonneeDescendant_AsString(
                         "S40.G10.08.002.002",
                         message,
                         InitRubriquesFiltrees(rubrique),
                         action
                        ) != "100"
                     )
                  {
                     rubriqueErreur = CreateRubriqueErreur(rubrique);
                     return false;
                  }
               }
            }

            // Any other code, an empty value included, passes this control.
            return true;
         }
      }

      /// <summary>
      /// Rubrique S40.G30.06.001 et S40.G30.06.001
      /// Message 1, Gravité 1 (anomalie)
      /// Si pour une personne compte tenu de son CCN (groupe S40.G10.08.002), 
      /// plusieurs versions (même code statut CCN et Convention collective d'établissement - S40.G10.08.002.001) du groupe S40.G30.06 
      /// (Emploi salarie ou TNS) ont été déclarées sans date de fin de versement de salaire et de fin de contrat (S40.G30.06.001 à vide), 
      /// le contrôle n'est considéré KO que si la valeur de ces versions (rubrique S40.G30.06.001) est égale à 01, 02, ou 03.
      /// </summary>
      [Serializable]
      class CCH13 : SxxControleDonnee
      {
         internal CCH13(SxxDonnee rubrique)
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

         /// <summary>
         /// Indice 3 marks this as the third control on the item, after the duplicate and
         /// contract-nature checks.
         /// </summary>
         protected override int Indice
         {
            get
            {
               return 3;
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
            // Only the codes 01, 02 and 03 are examined, and every other value, blank included,
            // passes.
            if ((valeur == "01") || (valeur == "02") || (valeur == "03"))
            {
               RubriqueGroupe ancetre = rubrique.FindAncetre("S40.G01.00");
               if (ancetre != null)
               {
                  // The search counts groups whose S40.G30.06.001 holds any of the three codes,
                  // not only this item's own code. For example, one group with 01 and another with
                  // 03 give a count of 2.
                  List<RubriqueGroupe> rubriquesGroupes = ancetre.FindGroupesDescendantsContenantValeurs(
                     "S40.G30.06",
                     "S40.G30.06.001",
                     new string[] { "01", "02", "03" },
                     message,
                     InitRubriquesFiltrees(rubrique),
                     action
                  );

                  // More than one such group under the same ancestor fails, so a single group
                  // carrying one of these codes is allowed.
                  if (rubriquesGroupes.Count > 1)
                  {
                     // The failure is handed back through the ref error, and the method returns
                     // false.
                     rubriqueErreur = CreateRubriqueErreur(rubrique);
                     return false;
                  }
               }
            }

            return true;
         }
      }

      #endregion
   }
}
