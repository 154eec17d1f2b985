/*
 * For this group, CreationFiche creates no form object of its own. It registers the rubric group
 * with the declaration, cast to DSNBase, through AddBaseAssujettie.
 */
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	/// <summary>
	/// GROUPE BASE ASSUJETTIE
	/// </summary>
	[System.Serializable()]
	public class S21_G00_78 : SxxGroupe
	{
		#region Constructeur
		public S21_G00_78(SxxGroupe parent, XmlElement element) : base(parent, element) { }
		#endregion

		#region Surcharges

		internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
		{
			(dadsu as DSNBase).AddBaseAssujettie(groupe);
		}

		#endregion
	}
}
