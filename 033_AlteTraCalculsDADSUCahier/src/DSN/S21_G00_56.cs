/*
 * Hands each S21.G00.56 group to the declaration's AddRegularisationPAS when a record is created;
 * the declaration must be a DSNBase, since the cast result is used unchecked.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using System;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_56 : SxxGroupe
    {
        public S21_G00_56(SxxGroupe parent, System.Xml.XmlElement element) :
          base(parent, element)
        {
        }

        internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
        {
            DSNBase dsnn = dadsu as DSNBase;
            dsnn.AddRegularisationPAS(groupe);
        }
    }
}
