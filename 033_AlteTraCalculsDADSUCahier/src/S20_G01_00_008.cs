/*
 * Defines a data item checked by two controls. The first is a NIC control inherited from
 * SxxControleNic, which is pointed at rubric S20.G01.00.001 for the SIREN. The second is an
 * SxxControleChaineAZero control that applies only to versions before V02R01. Each value change is
 * also recorded on the nearest S20.G01.00 ancestor group.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S20_G01_00_008 : SxxDonnee
	{
        public S20_G01_00_008(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
            Controles.Add(new CCH11(this));
            // Both controls report Indice 1 but differ in type: one is CCH and the other is CSL.
            Controles.Add(new CSL11(this));
        }

        #region ICahierChangeValeur Membres

        /// <summary>
        /// Only the rubric argument is used, and it is passed whole to MemoriseValeur; the old and
        /// new values are not read here.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Pour les contrôles en masse, il est nécessaire de mémoriser la valeur pour chaque établissement
            RubriqueGroupe RubriqueGrpEtablissement = rubrique.FindAncetre("S20.G01.00");
            if (RubriqueGrpEtablissement != null)
            {
                RubriqueGrpEtablissement.MemoriseValeur(rubrique);
            }
        }
        #endregion

        #region private classes
        /// <summary>
        /// Contrôle d'un numéro NIC
        /// </summary>
        [Serializable]
        private class CCH11 : SxxControleNic
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            { }

            #region SxxControleDonnee Membres
            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }
            internal override int Gravite
            {
                get { return 1; }
            }
            protected override int Indice { get { return 1; } }
            /// <summary>
            /// This property is the only input this class gives the base NIC control; apart from
            /// it, the class sets only the type, gravity and index.
            /// </summary>
            protected override string NumeroRubriqueSiren
            {
                get { return "S20.G01.00.001"; }
            }
            #endregion
        }

        /// <summary>
        /// Contrôle de chaîne à zéro pour les versions antérieures à V02X01
        /// </summary>
        [Serializable]
        private class CSL11 : SxxControleChaineAZero
        {
            internal CSL11(SxxDonnee rubrique)
                : base(rubrique)
            { }

            #region SxxControleDonnee Membres
            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CSL; }
            }
            internal override int Gravite
            {
                get { return 1; }
            }
            protected override int Indice { get { return 1; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur,
                                               RubriqueBase rubrique, MessageDADSU_Cahier message,
                                               Action action, bool pourEclatement)
            {
                // From V02R01 on, the value passes without calling the base check; earlier
                // versions get the base rule unchanged.
                if (rubrique.Dadsu.Version >= VersionDADSU_Cahier.V02R01)
                    return true;
                return base.Validation(valeur, ref rubriqueErreur, rubrique, message, action, pourEclatement);
            }
            #endregion
        }
        #endregion
    }
}
