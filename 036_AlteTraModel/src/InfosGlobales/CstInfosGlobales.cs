/*
 * Base for the Cst classes: yields PaieModel.Instance.InfosGlobalesModel, or null whenever
 * reaching it throws any exception.
 */
namespace AlteTra.Model.InfosGlobales
{
	using AlteTra.Model.Main;

	using Valdera.Kernel;
	using Valdera.Kernel.Meta;

	public class CstInfosGlobales : CstClasse
	{
		protected static InfosGlobalesManagerModel PaquetModel
		{
			get
			{
				try
				{
					return PaieModel.Instance.InfosGlobalesModel;
				}
				catch { return null; }
			}
		}
	}
}
