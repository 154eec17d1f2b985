/*
 * Represents the S21.G00.52 group, whose only behaviour is creating an FDSNPrime sheet for it.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main.DSN;
using static AlteTra.CalculsDADSU.Donnees.DADSUEnums;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable()]
    public class S21_G00_52 : SxxGroupe
    {
        public S21_G00_52(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        /// <summary>
        /// The as cast yields null when dadsu is not a DSNBase.
        /// </summary>
        internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
        {
            new FDSNPrime(dadsu as DSNBase, groupe);
        }
    }
}
