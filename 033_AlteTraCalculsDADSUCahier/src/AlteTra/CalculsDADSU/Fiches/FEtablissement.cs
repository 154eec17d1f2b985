/*
 * Reads an establishment's identity, activity and training-tax fields from its group. It also
 * carries an in-memory Code and a flag that exists only during a search. Three keys are not fixed:
 * they are looked up per cahier version through SxxConstantes using Dadsu.Version. BeginRecherche
 * and EndRecherche must bracket any use of Erreur_S40_G40_00_063_001_CCH11.
 */
using System;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Fiches
{
	[Serializable]
	public class FEtablissement : FAncetre
	{
		public FEtablissement(Main.DADSUBase dadsu, RubriqueGroupe groupe)
			: base(dadsu, groupe)
		{
		}

		#region Ensemble des propriétés de la fiche

		/// <summary>
		/// Code unique pour l'établissement (permet de retrouver l'établissement à partir d'un code plus petit)
		/// </summary>
		private string _code;
		/// <summary>
		/// Stored in a field rather than in the group; nothing in this class assigns it.
		/// </summary>
		public string Code
		{
			get
			{
				return _code;
			}
			set
			{
				_code = value;
			}
		}

		public string Siren
		{
			get
			{
				return GetValeur("S80.G01.00.001.001");
			}
		}

		public string Nic
		{
			get
			{
				return GetValeur("S80.G01.00.001.002");
			}
		}

		public string RaisonSociale
		{
			get
			{
				return GetValeur("S80.G01.00.002");
			}
		}

		public string SansSalarie
		{
			get
			{
				return GetValeur("S80.G01.00.004.002");
			}
		}

		public string Naf
		{
			get
			{
				return GetValeur("S80.G01.00.006");
			}
		}


		public string CodeNatureCotisationOrganismePrevoyance
		{
			get
			{
				return GetValeur("S80.G45.05.002");
			}
		}

		public string CodeAssujettissementTaxeApprentissage
		{
			get
			{
				return GetValeur(Cahier.SxxConstantes.GetDonnee_CodeAssujettissementContributionApprentissage(Dadsu.Version));
			}
		}

		public string CodeAssujettissementContributionSupplementaireApprentissage
		{
			get
			{
				return GetValeur(Cahier.SxxConstantes.GetDonnee_CodeAssujettissementContributionSupplementaireApprentissage(Dadsu.Version));
			}
		}

		public string CodeAssujettissementFormationProfessionnelleContinue
		{
			get
			{
				return GetValeur(Cahier.SxxConstantes.GetDonnee_CodeAssujettissementFormationContinue(Dadsu.Version));
			}
		}

		public string AssujettiParticipationEffortConstruction
		{
			get
			{
				return GetValeur("S80.G62.00.008");
			}
		}

		#endregion Ensemble des propriétés de la fiche


		public override string Label
		{
			get
			{
				return RaisonSociale;
			}
		}

		/// <summary>
		/// Depth of open searches. Calls may nest: two BeginRecherche calls and then one
		/// EndRecherche leave depth 1 and keep the flag.
		/// </summary>
		private int _nbRecherches;
		public void BeginRecherche()
		{
			_nbRecherches++;
		}

		public void EndRecherche()
		{
			// When the depth reaches zero the cached flag is reset to null, so the next search
			// starts undecided.
			if (--_nbRecherches <= 0)
			{
				_erreur_S40_G40_00_063_001_CCH11 = null;
			}
		}

		private bool _rechercheEnCours()
		{
			return _nbRecherches > 0;
		}

		private bool? _erreur_S40_G40_00_063_001_CCH11;
		public bool? Erreur_S40_G40_00_063_001_CCH11
		{
			get
			{
				// Outside a search the getter yields null and the setter ignores its value.
				if (_rechercheEnCours()) { return _erreur_S40_G40_00_063_001_CCH11; }
				else return null;
			}
			set
			{
				if (_rechercheEnCours()) { _erreur_S40_G40_00_063_001_CCH11 = value; }
			}
		}

	}
}
