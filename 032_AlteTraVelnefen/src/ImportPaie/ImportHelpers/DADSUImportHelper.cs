using AlteTra.Model.ImportPaie;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
	/// <summary>
	/// Donnée d'import de type DADSU
	/// </summary>
	internal class DADSUImportHelper : DonneeImportHelper
	{
        private IDADSUImport _dadsuImport = null;
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="import">Le contexte d'import</param>
		internal DADSUImportHelper( AlteTra.Model.ImportPaie.IImport import ) : base ( import ) {}

        /// <summary>
        /// Crée un objet de type DADSU
        /// </summary>
        /// <returns></returns>
        protected override DonneeImportObject CreeDonnee()
        {
            // Each call replaces the kept record, so only the latest one remains.
            _dadsuImport = MainManager.ImportPaieManager.CreateDADSUImport();
            // The explicit cast throws InvalidCastException if the created object does not derive
            // from DonneeImportObject.
            return (DonneeImportObject)_dadsuImport;
        }
	}
}
