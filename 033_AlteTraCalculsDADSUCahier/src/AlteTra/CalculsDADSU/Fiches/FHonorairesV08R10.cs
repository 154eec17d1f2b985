/*
 * Reads an honoraires record in the V08R10 layout, where the beneficiary's identity sits in the
 * S70.G01 block of the group. The record is labelled by company name or, failing that, by name and
 * first name.
 */
using System;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Fiches
{
	[Serializable]
	public class FHonorairesV08R10 : FAncetre
	{
		public FHonorairesV08R10(Main.DADSUBase dadsu, RubriqueGroupe groupe)
			: base(dadsu, groupe)
		{
		}

		#region Ensemble des propriétés de la fiche

		/// <summary>
		/// Identifies the paying establishment by its NIC only.
		/// </summary>
		public string NicEtablissement
		{
			get
			{
				return GetValeur("S70.G01.00.014");
			}
		}

		public string ActiviteBeneficiaire
		{
			get
			{
				return GetValeur("S70.G01.00.005");
			}
		}

		public string NomBeneficiaire
		{
			get
			{
				return GetValeur("S70.G01.00.002.001");
			}
		}

		public string PrenomBeneficiaire
		{
			get
			{
				return GetValeur("S70.G01.00.002.002");
			}
		}

		public string RaisonSocialeBeneficiaire
		{
			get
			{
				return GetValeur("S70.G01.00.001");
			}
		}

		public string SirenBeneficiaire
		{
			get
			{
				return GetValeur("S70.G01.00.003.001");
			}
		}

		public string NicBeneficiaire
		{
			get
			{
				return GetValeur("S70.G01.00.003.002");
			}
		}

		#endregion Ensemble des propriétés de la fiche

		public override string Label
		{
			get
			{
				// An empty company name falls back to "Nom Prenom", which is a lone space when
				// both are missing.
				if (string.IsNullOrEmpty(RaisonSocialeBeneficiaire))
				{
					return NomBeneficiaire + " " + PrenomBeneficiaire;
				}
				else
				{
					return RaisonSocialeBeneficiaire;
				}
			}
		}

	}
}
