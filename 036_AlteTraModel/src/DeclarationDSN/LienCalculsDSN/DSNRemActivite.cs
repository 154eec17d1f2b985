using System;
using System.Linq;


namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
	/// <summary>
	/// Permet de manipuler une remunération d'activité : CTID, CodeRemmuneration, UniteActivite
	/// </summary>
	public class DSNRemActivite
	{
		public VersionDSN VersionCT { get; set; }
		public string CodeRemuneration { get; set; }
		public string UniteActivite { get; set; }

		public DSNRemActivite(string paramUnite)
		{
			// Only a setting containing "CT" is parsed; any other string leaves all three
			// properties null.
			if (paramUnite.Contains("CT"))
			{
				// The setting must have at least three comma-separated parts
				// ("version,code,unit"); fewer throws an index error, and extra parts are ignored.
				string[] lParams = paramUnite.Split(',');

				// Première partie , c'est l'id CT
				// On sait que cet élément à cette forme, c'est sur cette base aussi qu'on crée le ctName dans HelperModel.GetDsnListUnitesValues
				// Si on le changeait, il faut aussi le changer là-bas

				VersionCT = DSNPaieHelper.DecodeVersionFromString(lParams[0]);

				// No trimming, so a space after a comma stays part of the code or the unit.
				CodeRemuneration = lParams[1];

				UniteActivite = lParams[2];
			}
		}


	}
}
