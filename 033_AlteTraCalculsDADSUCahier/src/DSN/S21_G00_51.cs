using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Remuneration group. CreationFiche registers each new record with the DSN through
    /// AddRemuneration, so the declaration passed in must be a DSNBase.
    /// </summary>
    [Serializable]
    public class S21_G00_51 : SxxGroupe
    {
        public S21_G00_51(SxxGroupe parent, XmlElement element)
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
            (dadsu as DSNBase).AddRemuneration(groupe);
        }
    }
}
