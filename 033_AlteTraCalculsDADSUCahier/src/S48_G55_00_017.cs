using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    #region S48.G55.00.017
    /// <summary>
    /// Classe de normalisation de la donnée S48.G55.00.017
    /// </summary>
    [Serializable]
    public class S48_G55_00_017 : SxxDonnee
    {
        #region Constructeur

        public S48_G55_00_017(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #endregion

        #region EstObligatoireConditionnel

        /// <summary>
        /// Presence and obligation share this rule: the reason code must be "26" or "100". A
        /// missing employee gives false for both.
        /// </summary>
        private bool _estDansMessageEtObligatoire(RubriqueBase rubrique,
            MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees,
            SxxBase.Action action, bool pourEclatement)
        {
            var salarie = rubrique.Dadsu.FindSalarie(rubrique);
            return (salarie != null &&
                    (salarie.AEDMotifRuptureContratTravail == "26" ||
                        //Rupture à l'initiative du salarié en vue d'une conclusion d'un CDI en fin de CDD dans la même 
                        //entreprise
                        salarie.AEDMotifRuptureContratTravail == "100"));
            //Rupture à l'initiative du salarié en fin de CDD pour la conclusion d'un CDI dans la même entreprise 
        }

        /// <summary>
        /// The field may appear only when it is also mandatory, so the two overrides must stay in
        /// step.
        /// </summary>
        protected override bool EstDansMessageConditionnel(RubriqueBase rubrique,
            MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees,
            SxxBase.Action action, bool pourEclatement)
        {
            return _estDansMessageEtObligatoire(rubrique, message, rubriquesFiltrees, action, pourEclatement);
        }

        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique,
            MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees,
            SxxBase.Action action, bool pourEclatement)
        {
            return _estDansMessageEtObligatoire(rubrique, message, rubriquesFiltrees, action, pourEclatement);
        }
        #endregion
    }
    #endregion
}
