/*
 * Declares the S21.G00.51.004 field of a remuneration block; the constructor only hands the parent
 * group and XML element to SxxDonnee.
 */
#region namespace
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System.Xml;
#endregion
namespace AlteTra.CalculsDADSU.Cahier.DSN
{
  [System.Serializable()]
  public class S21_G00_51_004 : SxxDonnee
  {
    #region constructeur
    
    public S21_G00_51_004(SxxGroupe parent, XmlElement element):
    
      base(parent, element)
    {
      
            }
    #endregion
  }
}
