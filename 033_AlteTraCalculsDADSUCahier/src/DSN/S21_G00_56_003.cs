/*
 * Amount element of the S21.G00.56 block that records value changes on its S21.G00.56 ancestor.
 * Its mandatory status and presence depend on the sibling type S21.G00.56.002 and on its own
 * amount. The element is mandatory for type "01" or "03". For Controle and Envoi, a non-zero
 * amount keeps it and a parent CodeNature of "02" drops it; otherwise it stays only when
 * mandatory.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable()]
    public class S21_G00_56_003 : SxxDonnee
    {
        public S21_G00_56_003(SxxGroupe parent, System.Xml.XmlElement element) :
          base(parent, element)
        {
        }

        public override void OnValeurChanged(RubriqueDonnee rubrique, String oldValeur, String newValeur)
        {
            RubriqueGroupe blocRef = rubrique.FindAncetre("S21.G00.56");
            if (blocRef != null)
            {
                blocRef.MemoriseValeur(rubrique);
            }
        }
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message,
          List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            String typeRegularisation = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.56.002", message,
              rubriquesFiltrees, action);
            return ((typeRegularisation == "01") || (typeRegularisation == "03"));
        }

        protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            // Any action other than Controle or Envoi always keeps the element. For example, under
            // Controle an amount "0" with type "02" under a parent whose nature is not "02" is
            // excluded. An amount of "12.5" is kept whatever the type.
            if ((action == Action.Controle) || (action == Action.Envoi))
            {
                Decimal? montant = DADSUDecimalHelper.StringToNullableDecimal((rubrique as RubriqueDonnee).Valeur);
                if (montant.HasValue && (montant.Value != 0))
                {
                    return true;
                }
                // The non-zero check comes first, so a parent nature of "02" only removes elements
                // whose amount is zero or missing.
                if (rubrique.Parent.CodeNature == "02")
                {
                    return false;
                }
                else
                {
                    return EstObligatoireConditionnel(rubrique, message, rubriquesFiltrees, action, pourEclatement);
                }
            }
            else
            {
                return true;
            }
        }
    }
}
