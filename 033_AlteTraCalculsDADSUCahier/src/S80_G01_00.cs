/*
 * Defines group S80.G01.00 and its items. When a fiche is created, the group hands itself to
 * AddEtablissement, and an annulled employer attestation forces it to zero occurrences. It gathers
 * population codes from the employee activity periods whose NIC matches its establishment. When a
 * message is split for IP or IRC, it keeps only groups whose NIC is used by an S40.G01.00 group
 * under the same S20.G01.00. The NIC item carries three checks, added as CCH11, CCH14 and CCH15,
 * while the address items add nothing to their base classes.
 */
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S80_G01_00 : SxxGroupe
	{
		public S80_G01_00(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
		{
			dadsu.AddEtablissement(groupe);
		}

		/// <summary>
		/// An annulled AttestationEmployeur gets cardinality (0, 0), so the group may not appear;
		/// every other message and declaration type falls back to the base rule.
		/// </summary>
		internal override SxxCardinalite GetCardinaliteAvecCodePopulation(RubriqueGroupe groupe, MessageDADSU_Cahier message, TypeDeclarationDADSU_Cahier typeDeclaration, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
		{
			if (message == MessageDADSU_Cahier.AttestationEmployeur && typeDeclaration == TypeDeclarationDADSU_Cahier.Annule)
			{
				return new SxxCardinalite(0, 0);
			}

			return base.GetCardinaliteAvecCodePopulation(groupe, message, typeDeclaration, rubriquesFiltrees, action);
		}

		/// <summary>
		/// Appends each distinct non-empty CodePopulation of the activity periods whose
		/// NicEtablissement equals this establishment's NIC; for periods with codes A, A and B, the
		/// list gains A and B once each. A missing establishment or an empty NIC leaves the list
		/// untouched, and true is returned on every path.
		/// </summary>
		protected override bool RemplitCodesPopulationConditionnel(RubriqueGroupe groupe, List<string> codesPopulation, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
		{
			FEtablissement etablissement = groupe.Dadsu.FindEtablissement(groupe);
			if (etablissement != null)
			{
				string nic = etablissement.Nic;
				if (string.IsNullOrEmpty(nic))
				{
					return true;
				}
				foreach (FSalariePeriodeActivite fSalariePeriodeActivite in groupe.Dadsu.GetAllSalariesPeriodesActivite())
				{
					if (fSalariePeriodeActivite.NicEtablissement == nic)
					{
						string codePopulation = fSalariePeriodeActivite.CodePopulation;
						// Contains also skips codes that were already in the list when the method
						// was called, not only those added in this loop.
						if (!string.IsNullOrEmpty(codePopulation) && !codesPopulation.Contains(codePopulation))
						{
							codesPopulation.Add(codePopulation);
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Only a split (pourEclatement) for IP or IRC can exclude the group; every other call
		/// returns true.
		/// </summary>
		protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			if (pourEclatement && (message == MessageDADSU_Cahier.IP || message == MessageDADSU_Cahier.IRC))
			{
				// A Neant declaration keeps the group whatever its NIC.
				if (rubrique.Dadsu.TypeDeclaration == TypeDeclarationDADSU_Cahier.Neant)
				{
					return true;
				}
				
				// An empty NIC also falls through to true, so only a filled NIC can exclude the
				// group.
				string nic = rubrique.FindValeurDonneeDescendant_AsString("S80.G01.00.001.002", message, rubriquesFiltrees, action);
				if (!string.IsNullOrEmpty(nic))
				{
					RubriqueGroupe v20 = rubrique.FindAncetre("S20.G01.00");

					// Scans every S40.G01.00 group under the enclosing S20.G01.00. With NIC 00012
					// here, a group whose S40.G01.00.005 is 00012 keeps this group in the split;
					// if none matches, returning false drops it.
					foreach (RubriqueGroupe versantV40 in v20.FindGroupesDescendants("S40.G01.00", message, rubriquesFiltrees, action))
					{
						string nicVersement = versantV40.FindValeurDonneeDescendant_AsString("S40.G01.00.005", message, rubriquesFiltrees, action);
						if (!string.IsNullOrEmpty(nicVersement) && nicVersement == nic)
						{
							return true;
						}
					}

					return false;
				}
			}
			return true;
		}
	}

	[System.Serializable]
	public class S80_G01_00_001_002 : SxxDonnee
	{
		public S80_G01_00_001_002(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
			// Three checks on the NIC: against the declaration's SIREN, uniqueness among
			// establishments, and presence of activity or fees for that NIC.
			Controles.Add(new CCH11(this));
			Controles.Add(new CCH14(this));
			Controles.Add(new CCH15(this));
		}

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupeOrigine = rubrique.FindAncetre("S80.G01.00");
			if (groupeOrigine != null)
			{
				groupeOrigine.MemoriseValeur(rubrique);
			}
		}

		/// <summary>
		/// Unlike the S70 NIC check, this one names both the group S20.G01.00 and its item
		/// S20.G01.00.001 as the SIREN source.
		/// </summary>
		[System.Serializable]
		private class CCH11 : SxxControleNic
		{
			internal CCH11(SxxDonnee rubrique) : base(rubrique) { }
			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 1; } }
			protected override string NumeroGroupeContientSiren { get { return "S20.G01.00"; } }
			protected override string NumeroRubriqueSiren { get { return "S20.G01.00.001"; } }
		}

		[System.Serializable]
		private class CCH14 : SxxControleDonnee
		{
			internal CCH14(SxxDonnee rubrique) : base(rubrique) { }
			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 4; } }
			/// <summary>
			/// From version V08R09 the value 999 is accepted at once. Otherwise the check fails as
			/// soon as another establishment object, compared by reference, has the same Nic as the
			/// establishment that owns this item. For example, two distinct establishments that
			/// both have Nic 00012 make this check fail for each of them.
			/// </summary>
			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				if (rubrique.Dadsu.Version >= VersionDADSU_Cahier.V08R09 && valeur == "999")
				{
					return true;
				}
				
				// The comparison uses etablissementActif.Nic, the stored establishment NIC, not
				// the valeur being validated.
				FEtablissement etablissementActif = rubrique.Dadsu.FindEtablissement(rubrique);
				foreach (FEtablissement etablissement in rubrique.Dadsu.GetAllEtablissements())
				{
					if (!ReferenceEquals(etablissement, etablissementActif) && etablissement.Nic == etablissementActif.Nic)
					{
						rubriqueErreur = CreateRubriqueErreur(rubrique);
						return false;
					}
				}
				return true;
			}
		}

		[System.Serializable]
		private class CCH15 : SxxControleDonnee
		{
			internal CCH15(SxxDonnee rubrique) : base(rubrique) { }
			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 5; } }
			/// <summary>
			/// Skipped for a Neant declaration, when no establishment is found, or when its
			/// SansSalarie is filled. Otherwise the NIC must appear on an employee activity period
			/// or on a fee-paying establishment, or an error is raised.
			/// </summary>
			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				if (rubrique.Dadsu.TypeDeclaration != TypeDeclarationDADSU_Cahier.Neant)
				{
					FEtablissement etablissementActif = rubrique.Dadsu.FindEtablissement(rubrique);
					if (etablissementActif != null && string.IsNullOrEmpty(etablissementActif.SansSalarie))
					{
						bool existeUnSalarieActif = false;
						foreach (FSalariePeriodeActivite periodeActivite in rubrique.Dadsu.GetAllSalariesPeriodesActivite())
						{
							if (periodeActivite.NicEtablissement == valeur)
							{
								existeUnSalarieActif = true;
								break;
							}
						}

						if (!existeUnSalarieActif)
						{
							// Sauf que l'employeur peut également tenter de
							// justifier correctement une déclaration au titre d’uniquement
							// des honoraires :
							// 1°) par l’indication d’un établissement actif
							// sans salarié ou
							// 2°) par l’indication d’un versant honoraires.
							foreach (FEtablissementVersantHonoraires versant in rubrique.Dadsu.GetAllEtablissementsVersantHonoraires())
							{
								if (versant.Nic == valeur)
								{
									existeUnSalarieActif = true;
									break;
								}
							}
						}

						if (!existeUnSalarieActif)
						{
							rubriqueErreur = CreateRubriqueErreur(rubrique);
							return false;
						}
					}
				}
				return true;
			}
		}
	}

	[System.Serializable]
	public class S80_G01_00_002 : SxxDonnee
	{
		public S80_G01_00_002(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupeOrigine = rubrique.FindAncetre("S80.G01.00");
			if (groupeOrigine != null)
			{
				groupeOrigine.MemoriseValeur(rubrique);
			}
		}
	}

	/// <summary>
	/// Address items of the establishment, with no memorisation override and no check beyond those
	/// of their base classes.
	/// </summary>
	[System.Serializable]
	public class S80_G01_00_003_001 : SxxDonneeAdresseComplement
	{
		public S80_G01_00_003_001(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
	}

	[System.Serializable]
	public class S80_G01_00_003_006 : SxxDonneeAdresseVoie
	{
		public S80_G01_00_003_006(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
	}

	[System.Serializable]
	public class S80_G01_00_003_007 : SxxDonneeAdresseInseeCommune
	{
		public S80_G01_00_003_007(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
	}

	[System.Serializable]
	public class S80_G01_00_003_009 : SxxDonneeAdresseServiceDistribution
	{
		public S80_G01_00_003_009(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
	}

	[System.Serializable]
	public class S80_G01_00_003_010 : SxxDonneeAdresseCodePostal
	{
		public S80_G01_00_003_010(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
	}

	[System.Serializable]
	public class S80_G01_00_003_012 : SxxDonneeAdresseLocalite
	{
		public S80_G01_00_003_012(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
	}

	[System.Serializable]
	public class S80_G01_00_003_013 : SxxDonneeAdresseCodePays
	{
		public S80_G01_00_003_013(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
	}

	[System.Serializable]
	public class S80_G01_00_003_016 : SxxDonneeAdresseCodeDistributionEtranger
	{
		public S80_G01_00_003_016(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
	}

	[System.Serializable]
	public class S80_G01_00_003_017 : SxxDonneeAdresseIdentiteDestinataire
	{
		public S80_G01_00_003_017(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
	}
}
