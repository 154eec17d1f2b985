/*
 * Declares the S21.G00.51.019 field and decides whether it belongs in the message from its own
 * amount and the block's module type.
 */
#region namespace
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System.Collections.Generic;
using System.Xml;
#endregion
namespace AlteTra.CalculsDADSU.Cahier.DSN
{
  [System.Serializable()]
  public class S21_G00_51_019 : SxxDonnee
  {
    #region constructeur
    
    public S21_G00_51_019(SxxGroupe parent, XmlElement element):
    
      base(parent, element)
    {
      
            }
    #endregion
    #region méthodes redéfinies
    #region EstDansMessageConditionnel
    protected override bool EstDansMessageConditionnel
    (
    RubriqueBase rubrique,
    
    MessageDADSU_Cahier message,
    
    List<RubriqueBase> rubriquesFiltrees,
    
    SxxBase.Action action,
    
    bool pourEclatement
    )
    {

            // Only the Controle and Envoi actions filter the field; every other action keeps it.
            if (action == SxxBase.Action.Controle || action == SxxBase.Action.Envoi)
            {
                RubriqueDonnee typePercu = rubrique as RubriqueDonnee;

                // A value whose parsed amount is zero or absent is kept when the module type
                // S21.G00.51.011 contains 001, which also matches longer codes holding that
                // substring. Otherwise the field is kept only if EstObligatoireConditionnel says
                // so. A nonzero amount is always kept.
                if(DADSUDecimalHelper.StringToNullableDecimal((typePercu.Valeur)).GetValueOrDefault() == 0)
                {
                    string typeModule = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.51.011", message, rubriquesFiltrees, action);

                    if(!string.IsNullOrEmpty(typeModule) && typeModule.Contains("001"))
                    return true;
                    else 
                    return EstObligatoireConditionnel(rubrique, message, rubriquesFiltrees, action, pourEclatement);
                }
                else
                return true;
            }
            
            return true;
    }
    #endregion

    #endregion
  }
}
