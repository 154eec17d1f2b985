/*
 * Defines group S20_G10_05 and three plain data items under it. The group overrides the
 * cardinality check: an annulled AttestationEmployeur message allows no occurrence. Every other
 * combination of message and declaration type falls through to the inherited rule. The three
 * SxxDonnee subclasses only forward the parent group and XML element to their base.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S20_G10_05 : SxxGroupe
    {

        #region creation

        public S20_G10_05(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #endregion

        #region controle 

        /// <summary>
        /// gestion cardinalité dynamique : aucune occurrence pour une attestation employeur annulée
        /// </summary>
        internal override SxxCardinalite GetCardinaliteAvecCodePopulation(RubriqueGroupe groupe, MessageDADSU_Cahier message, TypeDeclarationDADSU_Cahier typeDeclaration, List<RubriqueBase> rubriquesFiltrees, Action action)
        {
            // Only the pair AttestationEmployeur plus Annule short-circuits to SxxCardinalite(0,
            // 0). An annulled declaration of another message, or a non-annulled attestation, still
            // gets the base rule with its population-code handling.
            if (message == MessageDADSU_Cahier.AttestationEmployeur && typeDeclaration == TypeDeclarationDADSU_Cahier.Annule)
                return new SxxCardinalite(0, 0);
            else
                return base.GetCardinaliteAvecCodePopulation(groupe, message, typeDeclaration, rubriquesFiltrees, action);

        }

        #endregion
    }

    [Serializable]
    public class S20_G10_05_001 : SxxDonnee
    {
        #region creation

        public S20_G10_05_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #endregion
    }

    [Serializable]
    public class S20_G10_05_002 : SxxDonnee
    {
        #region creation

        public S20_G10_05_002(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #endregion
    }


    [Serializable]
    public class S20_G10_05_003 : SxxDonnee
    {
        #region creation

        public S20_G10_05_003(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #endregion
    }
}
