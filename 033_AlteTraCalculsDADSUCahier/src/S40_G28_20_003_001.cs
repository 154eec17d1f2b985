using System;
using System.Xml;
using System.Xml.XPath;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S40_G28_20_003_001 : SxxDonnee
	{
		public S40_G28_20_003_001(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
			Controles.Add(new CCH11(this));
        }
        

		#region Classe pour le Controle 

		[Serializable]
		private class CCH11 : SxxControleDonnee
		{
			internal CCH11(SxxDonnee rubrique) : base(rubrique) { }

			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 1; } }

			protected override bool Validation( string valeur
											  , ref RubriqueErreur rubriqueErreur
											  , RubriqueBase rubrique
											  , MessageDADSU_Cahier message
											  , Action action
											  , bool pourEclatement)
			{
				// This check runs from version V01X07 onward. Earlier versions accept the
				// value unchanged.
				if (rubrique.Dadsu.Version < VersionDADSU_Cahier.V01X07)
					return DONNEE_VALIDE;

				// A null or empty value, or a missing period of activity, skips the comparison and
				// is accepted.
				if (!string.IsNullOrEmpty(valeur))
				{
					FSalariePeriodeActivite fSalariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
					if (fSalariePeriodeActivite != null)
					{
						// CompareStringDateTime compares the two date strings, and only a negative
						// result rejects. A value equal to DateDebut, or any later one, passes.
						if (DADSUDateHelper.CompareStringDateTime(valeur, fSalariePeriodeActivite.DateDebut) < 0)
						{
							rubriqueErreur = CreateRubriqueErreur(rubrique);
							return DONNEE_INVALIDE;
						}
					}
				}
				return DONNEE_VALIDE;
			}
		}
		#endregion
	}
}
