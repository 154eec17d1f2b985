/*
 * Base of the bulletin constant classes. PaquetModel fetches the payroll bulletins model and turns
 * any exception raised while reaching it into null, which every subclass getter checks for.
 */
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using UBK = Valdera.Kernel;
using UBC = Valdera.Kernel.Core;
using UBE = Valdera.Kernel.Expressions;
using US = Valdera.Security.Model;


using SPM = AlteTra.Model;

namespace AlteTra.Model.Bulletins
{
	public class CstBulletins : Main.CstClasse
	{

		protected static SPM.Bulletins.BulletinsManagerModel PaquetModel
		{
			get
			{
				try
				{
					return SPM.Main.PaieModel.Instance.BulletinsModel;
				}
				catch {
					return null;
				}
			}
		}
	}
}
