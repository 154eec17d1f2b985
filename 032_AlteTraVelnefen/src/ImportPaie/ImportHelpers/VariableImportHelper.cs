using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.ImportPaie;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;
using AlteTra.Velnefen.DeclarationDADSU;
using AlteTra.Velnefen.Salaries;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
	/// <summary>
	/// Helper pour l'import des variables
	/// </summary>
	internal class VariableImportHelper : DonneeImportHelper
	{
		private IVariableImport _variableImport;
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="import"></param>
		internal VariableImportHelper ( IImport import ) : base (import)
		{
					
		}

		/// <summary>
		/// Creer la variable import temporaire
		/// </summary>
		/// <returns></returns>
		protected override DonneeImportObject CreeDonnee()
		{
			// The created object is kept in _variableImport as well as returned, so the helper
			// keeps the typed reference while the caller works with the DonneeImportObject base
			// type.
			_variableImport = MainManager.ImportPaieManager.CreateVariableImport ();

			// This cast assumes the manager returns an object that derives from
			// DonneeImportObject; otherwise it throws InvalidCastException.
			return (DonneeImportObject) _variableImport;
		}
	}
}
