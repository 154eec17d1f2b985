using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
   [Serializable]
   public class S40_G30_36_001 : SxxDonnee
   {
      public S40_G30_36_001(SxxGroupe parent, XmlElement element)
         : base(parent, element)
      {
      }
   }
}
