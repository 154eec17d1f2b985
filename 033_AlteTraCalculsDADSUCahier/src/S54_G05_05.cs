using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using static AlteTra.CalculsDADSU.Cahier.SxxBase;

namespace AlteTra.CalculsDADSU.Cahier
{
    [System.Serializable]
    // 4-3-7)  Section II - Groupe Anomalies complémentaires G05.05
    public class S54_G05_05 : SxxGroupe
    {
        public S54_G05_05(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }

        /// <summary>
        /// Shared rule behind both overrides, so the group is mandatory exactly when it belongs in
        /// the message.
        /// </summary>
        private bool _estPresentEtObligatoire(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            // For every other message type the group is neither present nor mandatory.
            if ((message == MessageDADSU_Cahier.Complete) || (message == MessageDADSU_Cahier.TDS))
            {
                // Recherche le S40.G01.00 au dessus
                RubriqueGroupe S40G01 = rubrique.FindAncetre("S40.G01.00");
                // A rubric outside any S40.G01.00 falls through to false.
                if (S40G01 != null)
                {
                    // dans ce S40.G01.00 chercher le S40.G20.00.018
                    // Si S40.G20.00.018.004 est la valeur 157 alors
                    //      le S54.G05.05 est obligatoire.
                    if (S40G01.FindValeurDonneeDescendant_AsString("S40.G20.00.018.004", message, rubriquesFiltrees, action) == "157")
                    {
                        return true;
                    }
                }
            }
            // Any value other than "157", including a missing one, ends here.
            return false;
        }
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            return _estPresentEtObligatoire(rubrique, message, rubriquesFiltrees, action, pourEclatement);
        }

        /// <summary>
        /// Uses the same rule as EstObligatoireConditionnel, so changing the helper changes both
        /// decisions together.
        /// </summary>
        protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            return _estPresentEtObligatoire(rubrique, message, rubriquesFiltrees, action, pourEclatement);
        }
    }
}
