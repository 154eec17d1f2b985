using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_85
        :
        SxxGroupe
    {
        #region "Constructors"
        public S21_G00_85(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
        #endregion

        #region "Fiche"
        /// <summary>
        /// The group itself builds no record; it hands the group to the DSN so the workplace record
        /// is built there. Any other kind of declaration is ignored silently.
        /// </summary>
        internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
        {
            //La fiche n'est pas construite par la rubrique car ce sont les rubriques sous jacentes qui les méthodes pour construire la fiche  
            DSNBase dsn = dadsu as DSNBase;
            if (dsn != null)
                dsn.AddEtablissementTavail(groupe);
        } 
        #endregion
    }
}
