/*
 * Amount item of the S21.G00.78 group. It decides when a zero amount must still be written, and
 * records each value change on the enclosing S21.G00.78 group.
 */
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// MONTANT DE BASE ASSUJETTIE
    /// </summary>
    [System.Serializable()]
    public class S21_G00_78_004 : SxxDonnee
	{
		#region Constructeur
		public S21_G00_78_004(SxxGroupe parent, XmlElement element) : base(parent, element) { }
		#endregion

		#region Surcharges
		internal override bool ForceMontantZeroNonVide(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
		{
			// From VersionDSN.V05 onward, only the sibling base code S21.G00.78.001 decides. "28"
			// or "48" forces a zero to stay non-empty, and any other code or a missing one does
			// not. Earlier versions use the base rule.
			if (rubrique.Dsn.VersionDSN >= VersionDSN.V05)
			{
				string typeRemunerationBaseAssuj = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.78.001", message, rubriquesFiltrees, action);
				return typeRemunerationBaseAssuj == "28" || typeRemunerationBaseAssuj == "48";
			}

			return base.ForceMontantZeroNonVide(rubrique, message, rubriquesFiltrees, action);
		}
		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupe = rubrique.FindAncetre("S21.G00.78");
			if (groupe != null)
			{
				groupe.MemoriseValeur(rubrique);
			}
		}
		#endregion
	}
}
