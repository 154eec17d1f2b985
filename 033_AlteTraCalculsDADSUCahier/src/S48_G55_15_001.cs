/*
 * Defines a data item checked by two version-dependent controls, both registered in the
 * constructor and both reading the salaried activity period that rubrique.Dadsu finds for this
 * item. The first matches the value against a pattern chosen by declaration version, then requires
 * the activity's StatutAgircArrco to be "01" or "02". The second, for versions above V01, rejects
 * the value "90000" when the activity's CodeRegimeViellesse falls in a version-dependent set.
 */
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using System;

namespace AlteTra.CalculsDADSU.Cahier
{
	using System.Text.RegularExpressions;

	[Serializable()]
	public class S48_G55_15_001
		: SxxDonnee
	{
		public S48_G55_15_001(SxxGroupe parent
			, XmlElement element
		)
			: base(parent, element)
		{
			Controles.Add(new CCH11(this));
			Controles.Add(new CCH12(this));
		}

		[Serializable()]
		private class CCH11
			: SxxControleDonnee
		{
			internal CCH11(
				SxxDonnee rubrique
			)
				: base(rubrique)
			{
			}

			internal override ControleGenerique TypeControle
			{
				get
				{
					return ControleGenerique.CCH;
				}
			}

			internal override int Gravite
			{
				get
				{
					return 1;
				}
			}

			protected override int Indice
			{
				get
				{
					return 1;
				}
			}

			/// <summary>
			/// Below V04 the pattern accepts C followed by at least three digits, so C123 matches
			/// and C12 does not; from V04 on only the exact string RETC matches. An empty value, a
			/// non-matching value or a missing activity period passes. A match fails only when
			/// StatutAgircArrco is empty or is anything other than "01" or "02".
			/// </summary>
			protected override bool Validation(
				string valeur
				, ref RubriqueErreur rubriqueErreur
				, RubriqueBase rubrique
				, MessageDADSU_Cahier message
				, Action action
				, bool pourEclatement)
			{
				if(!string.IsNullOrEmpty(valeur))
				{
					//Dans la table des valeurs de la rubrique 'S48.G55.15.001' la valeur prend différente forme en fonction de la version
					Regex expression;
					// Both sides are cast to int, so the test follows the enum's numeric order.
					if((int)rubrique.Dadsu.Version < (int)EVersion.V04)
					{
						expression = new Regex( "^C[0-9]{3,}$" );
					}
					else
					{
						expression = new Regex( "^RETC$" );
					}

					if(expression.IsMatch( valeur ))
					{
						FSalariePeriodeActivite salariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
						if(salariePeriodeActivite != null)
						{
							if(string.IsNullOrEmpty(salariePeriodeActivite.StatutAgircArrco)  || (salariePeriodeActivite.StatutAgircArrco != "01" && salariePeriodeActivite.StatutAgircArrco != "02"))
							{
								rubriqueErreur = CreateRubriqueErreur(rubrique);
								return false;
							}
						}
					}
				}

				return true;
			}
		}

		[Serializable()]
		private class CCH12
			: SxxControleDonnee
		{
			internal CCH12(
				SxxDonnee rubrique
			)
				: base(rubrique)
			{
			}

			internal override ControleGenerique TypeControle
			{
				get
				{
					return ControleGenerique.CCH;
				}
			}

			internal override int Gravite
			{
				get
				{
					return 1;
				}
			}

			protected override int Indice
			{
				get
				{
					return 2;
				}
			}

			protected override bool Validation(
				string valeur
				, ref RubriqueErreur rubriqueErreur
				, RubriqueBase rubrique
				, MessageDADSU_Cahier message
				, Action action
				, bool pourEclatement)
			{
				// Versions up to and including V01 skip the check entirely and pass.
				if(rubrique.Dadsu.Version <= EVersion.V01)
				{
					return true;
				}

				//on vérifie que la dispense d'affiliation ne peut être renseignée que si le code
				//	   adhésion est défini à "Affilié à un régime spécial"
				if(valeur == "90000")
				{
					//on récupère l'activité
					FSalariePeriodeActivite salariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
					if(salariePeriodeActivite != null)
					{
						//on vérifie le code adhésion de l'activité
						if((int)rubrique.Dadsu.Version >= (int)EVersion.V03)
						{
							// At V03 and later only "200" fails; the else branch, reached by
							// versions above V01 but below V03, also rejects "300".
							if(salariePeriodeActivite.CodeRegimeViellesse == "200")
							{
								rubriqueErreur = CreateRubriqueErreur(rubrique);
								return false;
							}
						}
						else
						{
							if(salariePeriodeActivite.CodeRegimeViellesse == "200" || salariePeriodeActivite.CodeRegimeViellesse == "300")
							{
								rubriqueErreur = CreateRubriqueErreur(rubrique);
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
