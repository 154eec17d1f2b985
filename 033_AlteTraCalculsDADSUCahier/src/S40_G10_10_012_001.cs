/*
 * Makes S40_G10_10_012_001 both required and allowed only for salary activity periods with
 * population code "43". One static helper feeds both the conditional obligation override and the
 * CCH11 control, so the two rules stay in step.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S40_G10_10_012_001 : SxxDonnee
    {
        public S40_G10_10_012_001(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
            Controles.Add(new CCH11(this));
        }
        /// <summary>
        /// Returns false when no activity period is found, so the item is then neither required nor
        /// allowed to hold a value.
        /// </summary>
        static bool _estObligatoire(RubriqueBase rubrique)
        {
            // Obligatoire si le code population est égal à 43
            FSalariePeriodeActivite salariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
            return salariePeriodeActivite != null && salariePeriodeActivite.CodePopulation == "43";
        }
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            return _estObligatoire(rubrique);
        }
        [Serializable]
        class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action,
                bool pourEclatement)
            {
                // An empty value is left to the obligation rule above.
                if (string.IsNullOrEmpty(valeur))
                    return true;
                if (_estObligatoire(rubrique))
                    return true;
                // A filled value reaches this point only when the population code is not "43" or
                // no period exists.
                rubriqueErreur = CreateRubriqueErreur(rubrique);
                return false;
            }
        }
    }
}
