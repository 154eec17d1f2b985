using System;
using System.Xml;
using System.Collections.Generic;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G28_05_029_005 : SxxDonnee
    {
        public S40_G28_05_029_005(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            this.Controles.Add(new CCH11(this));
        }

        /// <summary>
        /// Returns true only when the sibling amount is present and non-zero. For example, 1200
        /// gives true, while 0 or no value gives false.
        /// </summary>
        private static bool _estObligatoire(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            Nullable<decimal> teRemnumerationSoumiseCsgCrds = rubrique.FindValeurDonneeSoeur_AsDecimal("S40.G28.05.029.004", message, rubriquesFiltrees, action);
            if (teRemnumerationSoumiseCsgCrds.HasValue)
            {
                return teRemnumerationSoumiseCsgCrds.Value != 0M;
            }
            return false;
        }

        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            return _estObligatoire(rubrique, message, rubriquesFiltrees, action);
        }

        [Serializable()]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            { }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // An empty value passes here; the case where the item is required but left empty
                // is not tested by this check.
                if (string.IsNullOrEmpty(valeur))
                {
                    return true;
                }

                // cohérence avec C401.
                if (_estObligatoire(rubrique, message, SxxBase.InitRubriquesFiltrees(rubrique), action))
                {
                    return true;
                }

                // Reached when the item has a value but 004 is absent or zero.
                rubriqueErreur = CreateRubriqueErreur(rubrique);
                return false;
            }
        }
    }
}
