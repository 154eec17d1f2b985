/*
 * Turns an S21.G00.61 group into a record: CreationFiche passes the group to AddChomageSansRupture
 * on the declaration, which has to be a DSNBase for the as-cast to give a usable object.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_61 : SxxGroupe
    {
        #region Constructors
        public S21_G00_61(SxxGroupe parent, XmlElement element)
           : base(parent, element)
        {
        }
        #endregion

        internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
        {
            (dadsu as AlteTra.CalculsDADSU.Main.DSN.DSNBase).AddChomageSansRupture(groupe);
        }
    }
}
