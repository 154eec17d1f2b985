/*
 * Represents an establishment paying honoraires. Only its NIC comes from the group; Code and
 * RaisonSociale are plain fields filled from outside. Each FBeneficiaireHonoraires built under it
 * appends itself through AddBeneficiaireHonoraires, so the list is complete only after all
 * beneficiaries are constructed.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Fiches
{
	[Serializable]
	public class FEtablissementVersantHonoraires : FAncetre
	{
		/// <summary>
		/// Name of the beneficiary list; its value equals the name of the BeneficiairesHonoraires
		/// property.
		/// </summary>
		public const string ListeBeneficiairesHonoraires_Name = "BeneficiairesHonoraires";
		public List<FBeneficiaireHonoraires> BeneficiairesHonoraires { get; private set; }
		public FEtablissementVersantHonoraires(Main.DADSUBase dadsu, RubriqueGroupe groupe)
			: base(dadsu, groupe)
		{
			BeneficiairesHonoraires = new List<FBeneficiaireHonoraires>();
		}

		#region Ensemble des propriétés de la fiche

		/// <summary>
		/// Code unique pour l'établissement : SIREN + NIC (permet de retrouver l'établissement à partir d'un code plus petit)
		/// </summary>
		private string _code;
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

		public string Nic
		{
			get
			{
				return GetValeur("S70.G05.00.001");
			}
		}

		private string _raisonSociale;
		public string RaisonSociale
		{
			get
			{
				return _raisonSociale;
			}
			set
			{
				_raisonSociale = value;
			}
		}

		#endregion


		internal void AddBeneficiaireHonoraires(FBeneficiaireHonoraires beneficiaire)
		{
			BeneficiairesHonoraires.Add(beneficiaire);
		}

		/// <summary>
		/// Null until RaisonSociale is assigned.
		/// </summary>
		public override string Label
		{
			get
			{
				return RaisonSociale;
			}
		}
	}
}
