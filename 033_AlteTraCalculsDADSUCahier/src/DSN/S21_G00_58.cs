/*
 * For each occurrence of this group, CreationFiche builds a new FDSNElementRevenuCalculeNet. It is
 * bound to the declaration cast to DSNBase and to the rubric group being processed.
 */
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	/// <summary>
	/// GROUPE REVENU CALCULE NET
	/// </summary>
	[System.Serializable()]
	public class S21_G00_58 : SxxGroupe
	{
		#region Constructeur
		public S21_G00_58(SxxGroupe parent, XmlElement element) : base(parent, element) { }
		#endregion
		#region Surcharges

		internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
		{
			new FDSNElementRevenuCalculeNet(dadsu as DSNBase, groupe);
		}

		#endregion
	}
}
