/*
 * Names the date property of the external contract event model, and builds a script on every
 * access that compares that date with null through CstClasse.ScriptEgalDate.
 */
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.LienPaieExterne
{

	public class CstContratExterneEvenement : CstDonneeExterne
	{



		private static ContratExterneEvenementModel EntiteModel
		{
			get
			{
				return CstLienPaieExterne.PaquetModel?.ContratExterneEvenementModel;
			}
		}



		public static string Date
		{
			get
			{
				return EntiteModel?.DateProperty.Name;
			}
		}


		public static string DateIsNull
		{
			get
			{
				return CstClasse.ScriptEgalDate(CstContratExterneEvenement.Date, null);
			}
		}




	}
}
