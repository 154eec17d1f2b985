/*
 * Wraps item S40.G30.11.001 in an SxxDonnee and adds no control of its own.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier
{
   [Serializable]
   public class S40_G30_11_001 : SxxDonnee
   {
      public S40_G30_11_001(SxxGroupe parent, XmlElement element)
         : base(parent, element)
      {
      }
   }
}
