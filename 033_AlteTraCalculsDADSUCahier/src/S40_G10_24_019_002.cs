using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S40_G10_24_019_002 : SxxDonnee
	{
		// Categorie : Identification de l'autre établissement

		public S40_G10_24_019_002(SxxGroupe parent, XmlElement element) : base(parent, element)
		{
			Controles.Add(new CCH11(this));
			Controles.Add(new CCH12(this));
			Controles.Add(new CSL11(this));
		}

		static bool _estObligatoire(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
		{
			// La rubrique EtablissementNIC est obligatoire si une rubrique EtablissementSIREN est renseignée

			return !string.IsNullOrEmpty(rubrique.FindValeurDonneeSoeur_AsString("S40.G10.24.019.001", message, rubriquesFiltrees, action));
		}

		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			return _estObligatoire(rubrique, message, rubriquesFiltrees, action);
		}

		#region CCH11 : Présence rubrique EtablissementNIC si les 3 premiers caractères du SIRET sont non sérés et ne sont pas 000
		[System.Serializable]
		class CCH11 : SxxControleDonnee
		{
			internal CCH11(SxxDonnee rubrique) : base(rubrique)
			{
			}

			internal override ControleGenerique TypeControle
			{
				get { return ControleGenerique.CCH; }
			}

			internal override int Gravite
			{
				get { return 1; } // Pas de source documentaire donc non bloquant
			}

			protected override int Indice
			{
				get { return 1; }
			}

			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				// This control only judges a value that is present, so an empty or null value
				// always passes it.
				if (string.IsNullOrEmpty(valeur))
					return true;

				// Example: value 00012 with sibling 019.001 filled passes, while the same value
				// with 019.001 empty reaches CreateRubriqueErreur. The filtered list is rebuilt
				// with InitRubriquesFiltrees because Validation receives none.
				if (_estObligatoire(rubrique, message, InitRubriquesFiltrees(rubrique), action))
					return true;

				rubriqueErreur = CreateRubriqueErreur(rubrique);
				return false;
			}
		}
		#endregion

		#region CCH12 : Présence rubrique EtablissementNIC si les 3 premiers caractères du SIRET sont non sérés et ne sont pas 000
		[System.Serializable]
		class CCH12 : SxxControleNic
		{
			internal CCH12(SxxDonnee rubrique) : base(rubrique)
			{
			}

			internal override ControleGenerique TypeControle
			{
				get { return ControleGenerique.CCH; }
			}

			internal override int Gravite
			{
				get { return 1; } // Pas de source documentaire donc non bloquant
			}

			protected override int Indice
			{
				get { return 2; }
			}

			protected override string NumeroRubriqueSiren
			{
				// The inherited NIC control reads the rubrique number returned here, so this
				// literal has to follow any renumbering of the sibling field.
				get { return "S40.G10.24.019.001"; } // Champ SIREN de l'autre établissement
			}
		}
		#endregion

		#region CSL11 : Forme des valeurs NIC
		[System.Serializable]
		class CSL11 : SxxControleChaineAZero
		{
			internal CSL11(SxxDonnee rubrique) : base(rubrique)
			{
			}

			internal override ControleGenerique TypeControle
			{
				get { return ControleGenerique.CSL; }
			}

			internal override int Gravite
			{
				get { return 1; } // Pas de source documentaire donc non bloquant
			}

			protected override int Indice
			{
				get { return 1; }
			}

			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				// Same version gate as the other CSL11 controls: from V01_12 on, any value is
				// accepted without running the base check.
				if (rubrique.Dadsu.Version >= Cahier.Version._20131220_V01_12)
					return true;

				return base.Validation(valeur, ref rubriqueErreur, rubrique, message, action, pourEclatement);
			}
		}
		#endregion Controles
	}
}
