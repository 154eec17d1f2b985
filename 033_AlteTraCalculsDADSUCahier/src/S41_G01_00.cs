/*
 * Group that, when the base class asks it to build its record, registers a new employee activity
 * period with the declaration for the rubric group it receives.
 */
using System.Xml;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S41_G01_00 : SxxGroupe
	{
        #region Constructeurs

		public S41_G01_00(SxxGroupe parent, XmlElement element) : base(parent, element)
		{
		}

		#endregion Constructeurs

        #region Fonctions

		internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
		{
			dadsu.AddSalariePeriodeActivite(groupe);
		}

		#endregion Fonctions
	}
}
