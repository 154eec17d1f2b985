/*
 * Exposes the instance name and the employee link property name of the employee external contract
 * model; the model accessor is internal, so other code in this assembly can use it.
 */
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.LienPaieExterne
{

	public class CstSalarieContratExterne : CstDonneeExterne
	{



		internal static SalarieContratExterneModel EntiteModel
		{
			get
			{
				return CstLienPaieExterne.PaquetModel?.SalarieContratExterneModel;
			}
		}

		public static string InstanceName
		{
			get
			{
				return EntiteModel?.Name;
			}
		}

		public static string IdSalarie
		{
			get
			{
				return EntiteModel?.IdSalarieProperty.Name;
			}
		}




	}
}
