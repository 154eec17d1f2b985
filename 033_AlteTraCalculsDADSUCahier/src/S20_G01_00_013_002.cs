/*
 * Data item with no controls, whose conditional requirement depends only on the message kind.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;


namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S20_G01_00_013_002 : SxxDonnee
	{
        public S20_G01_00_013_002(SxxGroupe parent, XmlElement element) : base(parent,element)
        {
        }

        /// <summary>
        /// Returns true for exactly the seven message kinds listed and false for any other. The
        /// rubric, filtered list, action and pourEclatement arguments are not used.
        /// </summary>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message,
                                                           List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            return
                message == MessageDADSU_Cahier.Complete ||
                message == MessageDADSU_Cahier.TDS ||
                message == MessageDADSU_Cahier.IRC ||
                message == MessageDADSU_Cahier.IP ||
                message == MessageDADSU_Cahier.HonorairesSeuls ||
                message == MessageDADSU_Cahier.MSA ||
                message == MessageDADSU_Cahier.AttestationEmployeur;
        }
	}
}
