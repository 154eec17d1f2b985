/*
 * Hands each S21.G00.55 group to the declaration's AddComposantVersement when a record is created;
 * the cast result is used directly, so the declaration must be a DSNBase.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using System;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_55 : SxxGroupe
    {
        public S21_G00_55(SxxGroupe parent, System.Xml.XmlElement element) :
          base(parent, element)
        {
        }

        internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
        {
            DSNBase dsnn = dadsu as DSNBase;
            dsnn.AddComposantVersement(groupe);
        }
    }
}
