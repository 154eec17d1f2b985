/*
 * Declares the S21.G00.51.008 field and makes it conditionally mandatory according to the message
 * type.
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
  public class S21_G00_51_008 : SxxDonnee
  {
    #region constructeur
    
    public S21_G00_51_008(SxxGroupe parent, XmlElement element):
    
      base(parent, element)
    {
      
            }
    #endregion
    #region méthodes redéfinies
    #region EstObligatoireConditionnel
    /// <summary>
    /// Returns true only for a Complete message. For any other message, TDS included, it returns
    /// false, whatever the rubrique, filters, action or pourEclatement flag.
    /// </summary>
    protected override bool EstObligatoireConditionnel
    (
    RubriqueBase rubrique,
    
    MessageDADSU_Cahier message,
    
    List<RubriqueBase> rubriquesFiltrees,
    
    SxxBase.Action action,
    
    bool pourEclatement
    )
    {
            if (message == MessageDADSU_Cahier.Complete)
                return true;
            return false;
    }
    #endregion

    #endregion
  }
}
