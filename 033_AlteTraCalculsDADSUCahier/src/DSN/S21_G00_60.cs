/*
 * Turns an S21.G00.60 group into a record: CreationFiche passes the group to AddArretTravail on
 * the declaration, which must be a DSNBase because the as-cast otherwise yields null.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_60 : SxxGroupe
    {
        #region Constructors
        public S21_G00_60(SxxGroupe parent, XmlElement element)
           : base(parent, element)
        {
        }
        #endregion

        internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
        {
            (dadsu as AlteTra.CalculsDADSU.Main.DSN.DSNBase).AddArretTravail(groupe);
        }
    }
}
