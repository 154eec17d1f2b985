/*
 * Resolves, on each access, the table name, the instance name and two declaration-exclusion
 * property names of the external fund model. Each getter returns null when the external-pay model
 * package cannot be obtained.
 */
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;

namespace AlteTra.Model.LienPaieExterne
{

	public class CstCaisseExterne : CstDonneeExterne
	{



		private static CaisseExterneModel EntiteModel
		{
			get
			{
				return CstLienPaieExterne.PaquetModel?.CaisseExterneModel;
			}
		}

		public static string TableName
		{
			get
			{
				return EntiteModel?.TableName;
			}
		}

		public static string InstanceName
		{
			get
			{
				return EntiteModel?.Name;
			}
		}

		public static string NePasDeclarerDADSU
		{
			get
			{
				return EntiteModel?.NePasDeclarerDADSUProperty.Name;
			}
		}


		public static string NePasDeclarerDSN
		{
			get
			{
				return EntiteModel?.NePasDeclarerDSNProperty.Name;
			}
		}



	}
}
