/*
 * Wraps one honoraires beneficiary group and reads its identity, address and tax fields by rubric
 * key. On construction it finds the establishment paying it from the nearest S70.G05.00 ancestor
 * group and adds itself to that establishment's list, so the link runs both ways. Label and the
 * two person-type tests are derived from the name and company fields.
 */
using System;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Fiches
{
	[Serializable]
	public class FBeneficiaireHonoraires : FAncetre
	{
		public FBeneficiaireHonoraires(Main.DADSUBase dadsu, RubriqueGroupe groupe)
			: base(dadsu, groupe)
		{
			// The group needs an S70.G05.00 ancestor that the DADSUBase can map to an
			// establishment, since the next line calls a method on the result straight away.
			EtablissementVersantHonoraires = dadsu.GetEtablissementVersantHonorairesOfGroupe(groupe.FindAncetre("S70.G05.00"));
			EtablissementVersantHonoraires.AddBeneficiaireHonoraires(this);
		}

		#region Esemble des propriétés de la fiche

		public FEtablissementVersantHonoraires EtablissementVersantHonoraires { get; private set; }

		public string Siren
		{
			get
			{
				return GetValeur("S70.G10.00.003.001");
			}
		}

		public string Nic
		{
			get
			{
				return GetValeur("S70.G10.00.003.002");
			}
		}

		public string Siret
		{
			get
			{
				// Null parts concatenate as empty strings, so a missing NIC yields just the SIREN:
				// "123456789" + null gives "123456789".
				return Siren + Nic;
			}
		}

		public string RaisonSociale
		{
			get
			{
				return GetValeur("S70.G10.00.003.003");
			}
		}

		public string Nom
		{
			get
			{
				return GetValeur("S70.G10.00.002.001");
			}
		}

		public string Prenom
		{
			get
			{
				return GetValeur("S70.G10.00.002.002");
			}
		}

		public string ProfessionQualite
		{
			get
			{
				return GetValeur("S70.G10.00.001");
			}
		}

		public string ComplementLocalisationConstruction
		{
			get
			{
				return GetValeur("S70.G10.00.004.001");
			}
		}

		public string NumeroExtensionNatureLibelleVoie
		{
			get
			{
				return GetValeur("S70.G10.00.004.006");
			}
		}

		public string InseeCommune
		{
			get
			{
				return GetValeur("S70.G10.00.004.007");
			}
		}

		public string DistributionLocalisationVoie
		{
			get
			{
				return GetValeur("S70.G10.00.004.009");
			}
		}

		public string CodePostal
		{
			get
			{
				return GetValeur("S70.G10.00.004.010");
			}
		}

		public string Localite
		{
			get
			{
				return GetValeur("S70.G10.00.004.012");
			}
		}

		public string CodePays
		{
			get
			{
				return GetValeur("S70.G10.00.004.013");
			}
		}
		public string CodeDistributionEtranger
		{
			get
			{
				return GetValeur("S70.G10.00.004.016");
			}
		}

		public string Destinataire
		{
			get
			{
				return GetValeur("S70.G10.00.004.017");
			}
		}

		public string CodeTauxReduitDispenseRetenueSource
		{
			get
			{
				return GetValeur("S70.G10.00.011");
			}
		}

		public string MontantTVADroitsAuteurs
		{
			get
			{
				return GetValeur("S70.G10.00.013");
			}
		}

		#endregion Esemble des propriétés de la fiche


		public override string Label
		{
			get
			{
				// A company name wins; otherwise the name and first name are joined by a space,
				// which gives a lone space when both are missing.
				if (string.IsNullOrEmpty(RaisonSociale))
				{
					return Nom + " " + Prenom;
				}
				else
				{
					return RaisonSociale;
				}
			}
		}

		public bool EstPersonnePhysique()
		{
			// The two tests exclude each other. A record mixing personal and company fields, or
			// with none of them, is neither.
			return (!string.IsNullOrEmpty(Nom) || !string.IsNullOrEmpty(Prenom)) && string.IsNullOrEmpty(Siren) && string.IsNullOrEmpty(Nic) && string.IsNullOrEmpty(RaisonSociale);
		}

		public bool EstPersonneMorale()
		{
			return (!string.IsNullOrEmpty(Siren) || !string.IsNullOrEmpty(Nic) || !string.IsNullOrEmpty(RaisonSociale)) && string.IsNullOrEmpty(Nom) && string.IsNullOrEmpty(Prenom);
		}
	}
}
