/*
 * Defines the serializable data items of group S70.G10.00, plus plain items named S70_G10_05_*,
 * S70_G10_10_* and S70_G10_15_*, each built from a parent group and an XML element. Most
 * S70.G10.00 items override OnValeurChanged so that a change climbs to the nearest S70.G10.00
 * ancestor, which then memorises the changed item. S70_G10_00_004_017 and the G10_05, G10_10 and
 * G10_15 items have no such override. The beneficiary record that the DADSU finds for the item
 * decides which items are required: the first name when it reports a natural person, the three
 * identifier items when it reports a legal person. Checks are attached by adding objects to
 * Controles in constructors.
 */
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	/// <summary>
	/// First-name item of the beneficiary: it is required only for a natural person, and CCH12
	/// flags a beneficiary that is neither kind.
	/// </summary>
	[System.Serializable]
	public class S70_G10_00_002_002 : SxxDonneeIdentitePrenom
	{
		/// <summary>
		/// Registers CCH12 in Controles at construction, so every instance carries it.
		/// </summary>
		public S70_G10_00_002_002(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
			Controles.Add(new CCH12(this));
		}

		/// <summary>
		/// Looks up the nearest ancestor group numbered S70.G10.00 and asks it to memorise this
		/// item; most S70.G10.00 items below repeat this override and report their changes to the
		/// same group.
		/// </summary>
		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupeOrigine = rubrique.FindAncetre("S70.G10.00");
			// No matching ancestor means the item sits outside an S70.G10.00 group; the change is
			// then not memorised and nothing else happens.
			if (groupeOrigine != null)
			{
				groupeOrigine.MemoriseValeur(rubrique);
			}
		}

		/// <summary>
		/// Required only when the beneficiary found for this item reports EstPersonnePhysique; the
		/// three identifier items below test EstPersonneMorale instead, so the two sets of items
		/// follow different tests.
		/// </summary>
		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			return rubrique.Dadsu.FindBeneficiaireHonoraires(rubrique).EstPersonnePhysique();
		}

		[System.Serializable]
		private class CCH12 : SxxControleDonnee
		{
			internal CCH12(SxxDonnee rubrique) : base(rubrique) { }
			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 2; } }
			/// <summary>
			/// An error is created only for a found beneficiary that answers false to both
			/// EstPersonneMorale and EstPersonnePhysique; when FindBeneficiaireHonoraires returns
			/// null the check passes.
			/// </summary>
			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				FBeneficiaireHonoraires beneficiaire = rubrique.Dadsu.FindBeneficiaireHonoraires(rubrique);
				if (beneficiaire != null && !beneficiaire.EstPersonneMorale() && !beneficiaire.EstPersonnePhysique())
				{
					rubriqueErreur = CreateRubriqueErreur(rubrique);
					return false;
				}
				return true;
			}
		}
	}

	/// <summary>
	/// First identifier item, required for a legal-person beneficiary. Its CSL12 check takes all of
	/// its validation from SxxControleSiren; only the type, gravity 1 and index 2 are set here.
	/// </summary>
	[System.Serializable]
	public class S70_G10_00_003_001 : SxxDonnee
	{
		public S70_G10_00_003_001(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
			Controles.Add(new CSL12(this));
		}

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupeOrigine = rubrique.FindAncetre("S70.G10.00");
			if (groupeOrigine != null)
			{
				groupeOrigine.MemoriseValeur(rubrique);
			}
		}

		/// <summary>
		/// Same legal-person test as 003_002 and 003_003, evaluated each time against the
		/// beneficiary found for the item passed in.
		/// </summary>
		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			return rubrique.Dadsu.FindBeneficiaireHonoraires(rubrique).EstPersonneMorale();
		}

		[System.Serializable]
		private class CSL12 : SxxControleSiren
		{
			internal CSL12(SxxDonnee rubrique) : base(rubrique) { }
			internal override ControleGenerique TypeControle { get { return ControleGenerique.CSL; } }
			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 2; } }
		}
	}

	/// <summary>
	/// Second identifier item; CCH11 inherits its validation from SxxControleNic and only names
	/// where the matching SIREN is found.
	/// </summary>
	[System.Serializable]
	public class S70_G10_00_003_002 : SxxDonnee
	{
		public S70_G10_00_003_002(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
			Controles.Add(new CCH11(this));
		}

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupeOrigine = rubrique.FindAncetre("S70.G10.00");
			if (groupeOrigine != null)
			{
				groupeOrigine.MemoriseValeur(rubrique);
			}
		}

		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			return rubrique.Dadsu.FindBeneficiaireHonoraires(rubrique).EstPersonneMorale();
		}

		[System.Serializable]
		private class CCH11 : SxxControleNic
		{
			internal CCH11(SxxDonnee rubrique) : base(rubrique) { }
			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 1; } }
			protected override string NumeroRubriqueSiren { get { return "S70.G10.00.003.001"; } }
		}
	}

	/// <summary>
	/// Third identifier item: it has the same legal-person requirement as the other two but no
	/// check of its own.
	/// </summary>
	[System.Serializable]
	public class S70_G10_00_003_003 : SxxDonnee
	{
		public S70_G10_00_003_003(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupeOrigine = rubrique.FindAncetre("S70.G10.00");
			if (groupeOrigine != null)
			{
				groupeOrigine.MemoriseValeur(rubrique);
			}
		}

		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			return rubrique.Dadsu.FindBeneficiaireHonoraires(rubrique).EstPersonneMorale();
		}
	}

	/// <summary>
	/// Address items of the beneficiary. Format rules come from their Adresse base classes, and
	/// each one here only adds memorisation into the S70.G10.00 group.
	/// </summary>
	[System.Serializable]
	public class S70_G10_00_004_001 : SxxDonneeAdresseComplement
	{
		public S70_G10_00_004_001(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupeOrigine = rubrique.FindAncetre("S70.G10.00");
			if (groupeOrigine != null)
			{
				groupeOrigine.MemoriseValeur(rubrique);
			}
		}
	}

	[System.Serializable]
	public class S70_G10_00_004_006 : SxxDonneeAdresseVoie
	{
		public S70_G10_00_004_006(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupeOrigine = rubrique.FindAncetre("S70.G10.00");
			if (groupeOrigine != null)
			{
				groupeOrigine.MemoriseValeur(rubrique);
			}
		}
	}

	[System.Serializable]
	public class S70_G10_00_004_007 : SxxDonneeAdresseInseeCommune
	{
		public S70_G10_00_004_007(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupeOrigine = rubrique.FindAncetre("S70.G10.00");
			if (groupeOrigine != null)
			{
				groupeOrigine.MemoriseValeur(rubrique);
			}
		}
	}

	[System.Serializable]
	public class S70_G10_00_004_009 : SxxDonneeAdresseServiceDistribution
	{
		public S70_G10_00_004_009(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupeOrigine = rubrique.FindAncetre("S70.G10.00");
			if (groupeOrigine != null)
			{
				groupeOrigine.MemoriseValeur(rubrique);
			}
		}
	}

	[System.Serializable]
	public class S70_G10_00_004_010 : SxxDonneeAdresseCodePostal
	{
		public S70_G10_00_004_010(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupeOrigine = rubrique.FindAncetre("S70.G10.00");
			if (groupeOrigine != null)
			{
				groupeOrigine.MemoriseValeur(rubrique);
			}
		}
	}

	[System.Serializable]
	public class S70_G10_00_004_012 : SxxDonneeAdresseLocalite
	{
		public S70_G10_00_004_012(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupeOrigine = rubrique.FindAncetre("S70.G10.00");
			if (groupeOrigine != null)
			{
				groupeOrigine.MemoriseValeur(rubrique);
			}
		}
	}

	[System.Serializable]
	public class S70_G10_00_004_013 : SxxDonneeAdresseCodePays
	{
		public S70_G10_00_004_013(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupeOrigine = rubrique.FindAncetre("S70.G10.00");
			if (groupeOrigine != null)
			{
				groupeOrigine.MemoriseValeur(rubrique);
			}
		}
	}

	[System.Serializable]
	public class S70_G10_00_004_016 : SxxDonneeAdresseCodeDistributionEtranger
	{
		public S70_G10_00_004_016(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupeOrigine = rubrique.FindAncetre("S70.G10.00");
			if (groupeOrigine != null)
			{
				groupeOrigine.MemoriseValeur(rubrique);
			}
		}
	}

	/// <summary>
	/// Unlike the other address items, this one has no OnValeurChanged override, so this class does
	/// not memorise its changes into S70.G10.00.
	/// </summary>
	[System.Serializable]
	public class S70_G10_00_004_017 : SxxDonneeAdresseCodeDistributionEtranger
	{
		public S70_G10_00_004_017(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
	}

	/// <summary>
	/// Plain items that only memorise their changes into S70.G10.00; no check or conditional
	/// requirement is set here.
	/// </summary>
	[System.Serializable]
	public class S70_G10_00_011 : SxxDonnee
	{
		public S70_G10_00_011(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupeOrigine = rubrique.FindAncetre("S70.G10.00");
			if (groupeOrigine != null)
			{
				groupeOrigine.MemoriseValeur(rubrique);
			}
		}
	}

	[System.Serializable]
	public class S70_G10_00_013 : SxxDonnee
	{
		public S70_G10_00_013(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupeOrigine = rubrique.FindAncetre("S70.G10.00");
			if (groupeOrigine != null)
			{
				groupeOrigine.MemoriseValeur(rubrique);
			}
		}
	}

	/// <summary>
	/// Items of the G10_05, G10_10 and G10_15 series add nothing to SxxDonnee: no check, no
	/// memorisation and no conditional requirement.
	/// </summary>
	[System.Serializable]
	public class S70_G10_05_001 : SxxDonnee
	{
		public S70_G10_05_001(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
	}

	[System.Serializable]
	public class S70_G10_05_002 : SxxDonnee
	{
		public S70_G10_05_002(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
	}

	[System.Serializable]
	public class S70_G10_10_001 : SxxDonnee
	{
		public S70_G10_10_001(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
	}

	[System.Serializable]
	public class S70_G10_10_002 : SxxDonnee
	{
		public S70_G10_10_002(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
	}

	[System.Serializable]
	public class S70_G10_15_001 : SxxDonnee
	{
		public S70_G10_15_001(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
	}

	[System.Serializable]
	public class S70_G10_15_002 : SxxDonnee
	{
		public S70_G10_15_002(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
	}
}
