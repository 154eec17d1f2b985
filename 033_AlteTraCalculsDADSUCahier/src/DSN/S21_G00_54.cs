/*
 * Registers each S21.G00.54 group with the declaration through AddAutreEltRevenuBrut when a record
 * is created, and skips registration when the declaration object is not a DSNBase.
 */
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Donnees;
using System;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_54 : SxxGroupe
    {
        public S21_G00_54(SxxGroupe parent, System.Xml.XmlElement element) :
          base(parent, element)
        {
        }

        internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
        {
            DSNBase dsnn = dadsu as DSNBase;
            if (dsnn != null)
            {
                dsnn.AddAutreEltRevenuBrut(groupe);
            }
        }
    }
}
