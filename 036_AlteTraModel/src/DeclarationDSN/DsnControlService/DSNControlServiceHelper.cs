/*
 * Two string constants naming PASRAU control versions: one complete name and one prefix.
 */
namespace AlteTra.Model.DeclarationDSN.DsnControlService
{
	public static class DSNControlServiceHelper
	{
		public const string VersionControlePasrauV1 = "PASRAUV01";
		public const string VersionControlePasrauPrefixe = "PASRAU_";
	}
}
