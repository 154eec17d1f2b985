/*
 * Import helper whose CreeDonnee asks the payroll import manager for a new DSIJ import object and
 * keeps it in _dsijImport before handing it to the base helper.
 */
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

using AlteTra.Model.ImportPaie;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
	internal class DSIJImportHelper : DonneeImportHelper
	{
		IDSIJImport _dsijImport;

		internal DSIJImportHelper(IImport import)
			: base(import)
		{
		}

		protected override DonneeImportObject CreeDonnee()
		{
			_dsijImport = MainManager.ImportPaieManager.CreateDSIJImport();
			return (DonneeImportObject)_dsijImport;
		}
	}
}
