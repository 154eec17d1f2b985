using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S42_G05_05 : SxxGroupe
	{
        #region Constructeurs

		public S42_G05_05(SxxGroupe parent, XmlElement element) : base(parent, element)
		{
		}

		#endregion Constructeurs
        
        #region Fonctions

		/// <summary>
		/// Outside the Controle and Envoi actions, the group always counts as present. During those
		/// two actions it counts as present only when that descendant holds a value.
		/// </summary>
		protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
            return ((action != SxxBase.Action.Controle && action != SxxBase.Action.Envoi) || !string.IsNullOrEmpty(rubrique.FindValeurDonneeDescendant_AsString("S42.G05.05.001.002", message, rubriquesFiltrees, action)));
		}

		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			return !string.IsNullOrEmpty(rubrique.FindValeurDonneeDescendant_AsString("S42.G05.05.001.002", message, rubriquesFiltrees, action));
		}

		#endregion Fonctions
	}
}
