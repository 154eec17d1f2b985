/*
 * Adds one date-order control. This item, read as a date, must not be earlier than the date in the
 * sister item S45.G01.00.001.001.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using SxxBase = AlteTra.CalculsDADSU.Cahier.SxxBase;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S45_G01_00_001_002 : SxxDonnee
	{
		public S45_G01_00_001_002(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
		{
			Controles.Add(new CCH11(this));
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
				DateTime? dtFin = DADSUDateHelper.StringToNullableDateTime(valeur);
				if (dtFin.HasValue)
				{
					DateTime? dtDebut = rubrique.FindValeurDonneeSoeur_AsDateTime("S45.G01.00.001.001", message, InitRubriquesFiltrees(rubrique), action);
					// Equal dates pass, and the check is skipped when either date helper yields no
					// value. For example, a value one day before the sister date fails.
					if (dtDebut.HasValue && dtFin.Value < dtDebut.Value)
					{
						rubriqueErreur = this.CreateRubriqueErreur(rubrique);
						return false;
					}
				}
				return true;
			}
		}
	}
}
