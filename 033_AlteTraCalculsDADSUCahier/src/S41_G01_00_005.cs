/*
 * Data item that, on every value change, has its nearest S41.G01.00 ancestor group memorise the
 * changed rubric. When no such ancestor exists, the change is not recorded anywhere.
 */
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S41_G01_00_005 : SxxDonnee
	{
        #region Constructeurs

		public S41_G01_00_005(SxxGroupe parent, XmlElement element) : base(parent, element)
		{
		}

		#endregion Constructeurs
        
        #region Fonctions

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe rubriqueAncetre = rubrique.FindAncetre("S41.G01.00");
			if (rubriqueAncetre != null)
				rubriqueAncetre.MemoriseValeur(rubrique);
		}
		
		#endregion Fonctions
	}
}
