/*
 * Sealed, instantiable subclass of EditionsBaseStrings; its constructor adds no behaviour.
 */
namespace AlteTra.Model.Dossier.Editions
{
    public sealed class EditionsStrings : EditionsBaseStrings
    {
		#region Constructor
        public EditionsStrings()
        {
        }
        #endregion
    }
}
