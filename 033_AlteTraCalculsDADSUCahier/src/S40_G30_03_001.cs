/*
 * Checks that an S40.G30.03.001 value appears in at most one S40.G30.03 group under the enclosing
 * S40.G01.00 group. The constructor adds the nested CCH11 control to the inherited Controles list.
 * That control's Validation climbs to the ancestor and collects the descendant groups holding the
 * same value. It reports an error when more than one group matches.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
   [Serializable]
   public class S40_G30_03_001 : SxxDonnee
   {
      public S40_G30_03_001(SxxGroupe parent, XmlElement element)
         : base(parent, element)
      {
         Controles.Add(new CCH11(this));	// contrôle spécifique
      }

      #region Controles

      /// <summary>
      /// Rubrique S40.G30.03.001 et S40.G30.03.001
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

         /// <summary>
         /// Severity 1 marks a failure of this control as an anomaly, as stated in the summary.
         /// </summary>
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
            // A null or empty value is never compared, so a blank item always passes this control.
            if (!string.IsNullOrEmpty(valeur))
            {
               RubriqueGroupe ancetre = rubrique.FindAncetre("S40.G01.00");
               // With no S40.G01.00 ancestor there is no scope to search, and the value passes.
               if (ancetre != null)
               {
                  List<RubriqueGroupe> rubriquesGroupes =
                     ancetre.FindGroupesDescendantsContenantValeur(
                        "S40.G30.03",
                        "S40.G30.03.001",
                        valeur,
                        message,
                        InitRubriquesFiltrees(rubrique),
                        action
                     );
                  // A count of 1 passes, while two S40.G30.03 groups both holding, say, 12 give a
                  // count of 2 and fail.
                  if (rubriquesGroupes.Count > 1)
                  {
                     // The error is handed back through the ref parameter, and the false return
                     // signals the failure to the caller.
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
