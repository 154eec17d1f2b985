/*
 * Declares the S21.G00.51.005 field, which the payroll-date checks read as the gross amount; the
 * constructor adds no checks.
 */
#region namespace
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System.Xml;
#endregion
namespace AlteTra.CalculsDADSU.Cahier.DSN
{
  [System.Serializable()]
  public class S21_G00_51_005 : SxxDonnee
  {
    #region constructeur
    
    public S21_G00_51_005(SxxGroupe parent, XmlElement element):
    
      base(parent, element)
    {
      
            }
    #endregion
  }
}
