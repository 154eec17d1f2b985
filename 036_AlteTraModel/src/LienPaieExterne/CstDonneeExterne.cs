/*
 * Base of the external data name classes: exposes the Code property name of the generic external
 * data model and a script testing that column for equality with a given string.
 */
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;

namespace AlteTra.Model.LienPaieExterne
{

	public class CstDonneeExterne : CstLienPaieExterne
	{



		private static DonneeExterneModel EntiteModel
		{
			get
			{
				return CstLienPaieExterne.PaquetModel?.DonneeExterneModel;
			}
		}



		public static string Code
		{
			get
			{
				return EntiteModel?.CodeProperty.Name;
			}
		}


		public static string ScriptEgalCode(string code)
		{
			return CstClasse.ScriptEgalString(CstDonneeExterne.Code, code);
		}




	}
}
