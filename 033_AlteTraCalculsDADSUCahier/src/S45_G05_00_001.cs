/*
 * Rejects an S45.G05.00 group that repeats another one. When this item is non-empty, its value and
 * the sisters S45.G05.00.002 to S45.G05.00.005 are compared with the same five items of every
 * other S45.G05.00 group under the S45.G01.00 ancestor. Each value change also hands the item to
 * its S45.G05.00 ancestor through MemoriseValeur.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

using SxxBase = AlteTra.CalculsDADSU.Cahier.SxxBase;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S45_G05_00_001 : SxxDonnee
	{
		public S45_G05_00_001(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
		{
			Controles.Add(new CCH11(this));
		}

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			// Without an S45.G05.00 ancestor, the change is not recorded.
			RubriqueGroupe contrat = rubrique.FindAncetre("S45.G05.00");
			if (contrat != null)
			{
				contrat.MemoriseValeur(rubrique);
			}
		}

		[System.Serializable]
		class CCH11 : SxxControleDonnee
		{
			internal CCH11(SxxDonnee rubrique) : base(rubrique) { }

			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 1; } }

			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				if (!string.IsNullOrEmpty(valeur))
				{
					string datedeb = valeur;
					// The sister values are read once for this group and reused in every
					// comparison below.
					string natureQuotite = rubrique.FindValeurDonneeSoeur_AsString("S45.G05.00.002", message, InitRubriquesFiltrees(rubrique), action);
					string quotite = rubrique.FindValeurDonneeSoeur_AsString("S45.G05.00.003", message, InitRubriquesFiltrees(rubrique), action);
					string unitedecompte = rubrique.FindValeurDonneeSoeur_AsString("S45.G05.00.004", message, InitRubriquesFiltrees(rubrique), action);
					string oqcodefin = rubrique.FindValeurDonneeSoeur_AsString("S45.G05.00.005", message, InitRubriquesFiltrees(rubrique), action);

					RubriqueGroupe nirGroupe = rubrique.FindAncetre("S45.G01.00");
					if (nirGroupe != null)
					{
						// Only groups under this S45.G01.00 ancestor are searched. Without that
						// ancestor, the item passes.
						var groupes = nirGroupe.FindGroupesDescendants("S45.G05.00", message, InitRubriquesFiltrees(rubrique), action);
						foreach (RubriqueGroupe groupe in groupes)
						{
							// The group holding this item is skipped; otherwise it would be
							// compared with itself and reported.
							if (groupe == rubrique.Parent)
								continue;
							string datedebLigneCourante = groupe.FindValeurDonneeDescendant_AsString("S45.G05.00.001", message, InitRubriquesFiltrees(rubrique), action);
							string natureQuotiteLigneCourante = groupe.FindValeurDonneeDescendant_AsString("S45.G05.00.002", message, InitRubriquesFiltrees(rubrique), action);
							string quotiteLigneCourante = groupe.FindValeurDonneeDescendant_AsString("S45.G05.00.003", message, InitRubriquesFiltrees(rubrique), action);
							string unitedecompteLigneCourante = groupe.FindValeurDonneeDescendant_AsString("S45.G05.00.004", message, InitRubriquesFiltrees(rubrique), action);
							string oqcodefinLigneCourante = groupe.FindValeurDonneeDescendant_AsString("S45.G05.00.005", message, InitRubriquesFiltrees(rubrique), action);
							// Uses plain string equality on all five fields. A null on both sides
							// counts as equal, "1" and "01" differ, and a single differing field
							// is enough to pass.
							if ((datedeb == datedebLigneCourante)
								&& (natureQuotite == natureQuotiteLigneCourante)
								&& (quotite == quotiteLigneCourante)
								&& (unitedecompte == unitedecompteLigneCourante)
								&& (oqcodefin == oqcodefinLigneCourante))
							{
								rubriqueErreur = this.CreateRubriqueErreur(rubrique);
								return false;
							}
						}
					}
				}
				return true;
			}
		}
	}
}
