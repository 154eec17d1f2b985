using System;
using System.Xml;
using System.Xml.XPath;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S40_G28_20_003_002 : SxxDonnee
	{
		public S40_G28_20_003_002(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
			Controles.Add(new CCH11(this));
			Controles.Add(new CCH12(this));
			Controles.Add(new CCH13(this));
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
				// An empty or unparsable value yields no date and is accepted, so the comparison
				// runs only when both dates parse.
				DateTime? dateDebutDUCSJournalier = DADSUDateHelper.StringToNullableDateTime(valeur);
				if (dateDebutDUCSJournalier.HasValue)
				{
					DateTime? dateDebutPeriodeEmploi = rubrique.FindValeurDonneeSoeur_AsDateTime("S40.G28.20.003.001"
																									, message
																									, InitRubriquesFiltrees(rubrique)
																									, action);
					if (dateDebutPeriodeEmploi.HasValue)
					{
						// Both nullables hold values at this point, so the lifted < is a plain
						// date comparison, and an equal start date passes.
						if (dateDebutDUCSJournalier < dateDebutPeriodeEmploi)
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

		#region Classe pour le Controle 

		[Serializable]
		private class CCH12 : SxxControleDonnee
		{
			internal CCH12(SxxDonnee rubrique) : base(rubrique) { }

			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 2; } }

			protected override bool Validation( string valeur
											  , ref RubriqueErreur rubriqueErreur
											  , RubriqueBase rubrique
											  , MessageDADSU_Cahier message
											  , Action action
											  , bool pourEclatement)
			{
				DateTime? valeurDateDebutDUCSJournalier = DADSUDateHelper.StringToNullableDateTime(valeur);
				if (valeurDateDebutDUCSJournalier.HasValue)
				{
					FSalariePeriodeActivite fSalariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
					if (fSalariePeriodeActivite != null)
					{
						// DateFin is parsed the same way. An empty or unparsable DateFin removes
						// the upper bound, and the value passes.
						DateTime? dateFinPeriodeEmplois = DADSUDateHelper.StringToNullableDateTime(fSalariePeriodeActivite.DateFin);
						if (dateFinPeriodeEmplois.HasValue)
						{
							// The comparison is strict, so a value equal to DateFin is still
							// valid.
							if (valeurDateDebutDUCSJournalier > dateFinPeriodeEmplois)
							{
								rubriqueErreur = CreateRubriqueErreur(rubrique);
								return DONNEE_INVALIDE;
							}
						}
					}
				}
				return DONNEE_VALIDE;
			}
		}
		#endregion

		#region Classe pour le Controle 

		[Serializable]
		private class CCH13 : SxxControleDonnee
		{
			internal CCH13(SxxDonnee rubrique) : base(rubrique) { }

			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 3; } }

			protected override bool Validation( string valeur
											  , ref RubriqueErreur rubriqueErreur
											  , RubriqueBase rubrique
											  , MessageDADSU_Cahier message
											  , Action action
											  , bool pourEclatement)
			{
				// Unlike CCH11 and CCH12, this presence check is limited to V02R01 and later.
				if (rubrique.Dadsu.Version < VersionDADSU_Cahier.V02R01)
					return DONNEE_VALIDE;

				string valeurDateDebutDUCSJournalier = rubrique.FindValeurDonneeSoeur_AsString("S40.G28.20.003.001"
																								  , message
																								  , InitRubriquesFiltrees(rubrique)
																								  , action);
				// Only emptiness is compared. A value "X" with an empty sister gives false != true
				// and is rejected; two empty values, or two filled ones, give equal flags and
				// pass.
				if (string.IsNullOrEmpty(valeur) != string.IsNullOrEmpty(valeurDateDebutDUCSJournalier))
				{
					rubriqueErreur = CreateRubriqueErreur(rubrique);
					return DONNEE_INVALIDE;
				}
				return DONNEE_VALIDE;
			}
		}
		#endregion
	}
}
