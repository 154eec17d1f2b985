/*
 * A group type that, when CreationFiche runs for it, registers its RubriqueGroupe on the DADSUBase
 * through AddDeclaration. Nothing else is overridden.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S20_G01_00 : SxxGroupe
    {
        public S20_G01_00(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
        {
            dadsu.AddDeclaration(groupe);
        }
    }
}
