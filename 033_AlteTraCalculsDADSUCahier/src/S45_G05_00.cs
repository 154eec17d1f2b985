/*
 * The CreationFiche override hands this group to dadsu.AddContratOrganisme. The group adds no
 * presence or obligation rules.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using SxxBase = AlteTra.CalculsDADSU.Cahier.SxxBase;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S45_G05_00 : SxxGroupe
	{
		public S45_G05_00(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
		{
		}

		internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
		{
			dadsu.AddContratOrganisme(groupe);
		}
	}
}
