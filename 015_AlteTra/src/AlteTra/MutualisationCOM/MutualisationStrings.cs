/*
 * Holds the message used when the desktop application cannot start.
 */
namespace AlteTra.MutualisationCOM
{
	public static class MutualisationStrings
	{
		public static string ApplicationStartFailure = "Lancement de l'application impossible.";
	}
}
