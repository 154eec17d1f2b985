/*
 * Declares rubrique S21.G00.11.001 on the DSN NIC base. It memorises each change in its S21.G00.11
 * group and supplies the company SIREN for the NIC check.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	[Serializable()]
	public class S21_G00_11_001 : SxxDonneeNicDSN
	{
		public S21_G00_11_001(SxxGroupe parent, XmlElement element)
		: base(parent, element)
		{
		}

		#region OnValeurChanged
		/// <summary>
		/// Without an S21.G00.11 ancestor, the change is not memorised.
		/// </summary>
		public override void OnValeurChanged(RubriqueDonnee rubrique, String oldValeur, String newValeur)
		{
			RubriqueGroupe groupe = rubrique.FindAncetre("S21.G00.11");
			if (groupe != null)
				groupe.MemoriseValeur(rubrique);
		}
		#endregion
		
	    /// <summary>
	    /// Returns null while the DSN has no company record.
	    /// </summary>
	    protected override string SirenAssocie(DSNBase dsn)
        {
            FDSNEntreprise entreprise =	dsn.GetEntreprise();
            return entreprise != null ? entreprise.Siren : null;
        }
	}
}
