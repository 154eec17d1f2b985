/*
 * Declares group S21.G00.06; when the fiches are built, it hands its group to the DSN as the
 * company record.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Outils;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable()]
    public class S21_G00_06 : SxxGroupe
    {
        public S21_G00_06(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        /// <summary>
        /// Only a DSNBase receives the group; for any other DADSUBase, or a null one, the call does
        /// nothing.
        /// </summary>
        internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
        {
            DSNBase DSN = dadsu as DSNBase;
            if (DSN != null)
                DSN.SetEntreprise(groupe);
        }
    }
}
