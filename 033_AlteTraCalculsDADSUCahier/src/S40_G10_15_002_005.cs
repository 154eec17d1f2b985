using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
	/// <summary>
	/// Commentaire nc14 Commentaire relatif au nombre de trimestres de surcote acquis au 01/01/2011 (S40.G01.10 nc14) 
	/// </summary>
	[Serializable]
	public class S40_G10_15_002_005 : SxxDonnee
	{
		#region Constructeur

		public S40_G10_15_002_005(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

        #endregion

        #region Méthodes privées

        /// <summary>
        /// The sibling is compared as a string, so only "9999" exactly makes the field required; a
        /// missing sibling, or any other text, leaves it optional.
        /// </summary>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, System.Collections.Generic.List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            string nbTrim = rubrique.FindValeurDonneeSoeur_AsString("S40.G10.15.002.004", message, rubriquesFiltrees, action);
            return nbTrim == "9999";
        }

        #endregion

    }
}
