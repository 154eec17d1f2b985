/*
 * Declares the S21.G00.51.009 field, which the payroll-date checks use as the contract start date
 * for matching contracts.
 */
#region namespace
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System.Xml;
#endregion
namespace AlteTra.CalculsDADSU.Cahier.DSN
{
  [System.Serializable()]
  public class S21_G00_51_009 : SxxDonnee
  {
    #region constructeur
    
    public S21_G00_51_009(SxxGroupe parent, XmlElement element):
    
      base(parent, element)
    {
      
            }
    #endregion
  }
}
