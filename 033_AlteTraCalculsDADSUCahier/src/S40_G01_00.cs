/*
 * Describes the S40.G01.00 group. Creating its record adds a salaried activity period to the DADSU
 * through AddSalariePeriodeActivite. When a message is split, the group belongs to the IRC message
 * only if it has an S44.G03.00 descendant, and to the IP message only if it has an S45.G01.00
 * descendant.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using System.Collections.Generic;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S40_G01_00 : SxxGroupe
    {
        public S40_G01_00(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        internal override void CreationFiche(Main.DADSUBase dadsu, AlteTra.CalculsDADSU.Donnees.RubriqueGroupe groupe)
        {
            dadsu.AddSalariePeriodeActivite(groupe);
        }

        private bool _estDansMessageIRC(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            return (rubrique.ExistsGroupeDescendant("S44.G03.00", message, rubriquesFiltrees, action));
        }
        private bool _estDansMessageIP(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            return (rubrique.ExistsGroupeDescendant("S45.G01.00", message, rubriquesFiltrees, action));
        }

        /// <summary>
        /// When pourEclatement is false, or the message is neither IRC nor IP, the group stays in
        /// the message; only the split into IRC or IP depends on its descendants.
        /// </summary>
        override protected bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            if (pourEclatement)
            {
                switch (message)
                {
                    case MessageDADSU_Cahier.IRC:
                        return (_estDansMessageIRC(rubrique, message, rubriquesFiltrees, action));
                    case MessageDADSU_Cahier.IP:
                        return (_estDansMessageIP(rubrique, message, rubriquesFiltrees, action));
                }
            }
            return (true);
        }
    }
}
