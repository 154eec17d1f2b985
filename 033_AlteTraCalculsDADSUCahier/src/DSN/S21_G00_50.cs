using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_50 : SxxGroupe
    {
        /// <summary>
        /// Payment group. CreationFiche registers each new record with the DSN through AddPaie, so
        /// the declaration must be a DSNBase.
        /// </summary>
        public S21_G00_50(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        /// <summary>
        /// Réalise un traitement avant la création d'une fiche liée à cette donnée
        /// </summary>
        /// <param name="dadsu">DADSU associée</param>
        /// <param name="groupe">Groupe de la fiche</param>
        internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
        {
            (dadsu as AlteTra.CalculsDADSU.Main.DSN.DSNBase).AddPaie(groupe);
        }
    }
}
