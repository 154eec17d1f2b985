/*
 * Defines group S70.G01.00 and its items. When a fiche is created for the group, CreationFiche
 * passes the group to AddHonorairesV08R10 on the DADSU. Every item below overrides OnValeurChanged
 * to climb to the nearest S70.G01.00 ancestor and have it memorise the changed item, doing nothing
 * when no such ancestor exists. None of these items adds a check or a conditional requirement.
 */
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S70_G01_00 : SxxGroupe
	{
		public S70_G01_00(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		/// <summary>
		/// Delegates fiche creation wholly to dadsu.AddHonorairesV08R10 with the group itself, so
		/// the fiche's content depends on what that method reads from the group.
		/// </summary>
		internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
		{
			dadsu.AddHonorairesV08R10(groupe);
		}
	}

	[System.Serializable]
	public class S70_G01_00_001 : SxxDonnee
	{
		public S70_G01_00_001(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		/// <summary>
		/// Memorises into S70.G01.00, not S70.G10.00, so moving an item between the two groups'
		/// files means changing this ancestor number too.
		/// </summary>
		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupeOrigine = rubrique.FindAncetre("S70.G01.00");
			if (groupeOrigine != null)
			{
				groupeOrigine.MemoriseValeur(rubrique);
			}
		}
	}

	[System.Serializable]
	public class S70_G01_00_002_001 : SxxDonneeIdentiteNom
	{
		/// <summary>
		/// This is the only constructor here that passes extra arguments, true and true, to its
		/// base SxxDonneeIdentiteNom; the first-name item below uses a two-argument base.
		/// </summary>
		public S70_G01_00_002_001(SxxGroupe parent, XmlElement element)
			: base(parent, element, true, true)
		{
		}

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupeOrigine = rubrique.FindAncetre("S70.G01.00");
			if (groupeOrigine != null)
			{
				groupeOrigine.MemoriseValeur(rubrique);
			}
		}
	}

	[System.Serializable]
	public class S70_G01_00_002_002 : SxxDonneeIdentitePrenom
	{
		public S70_G01_00_002_002(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupeOrigine = rubrique.FindAncetre("S70.G01.00");
			if (groupeOrigine != null)
			{
				groupeOrigine.MemoriseValeur(rubrique);
			}
		}
	}

	/// <summary>
	/// Identifier items of the group. The group memorises them like the others, but unlike their
	/// S70.G10.00 counterparts they carry no SIREN or NIC check.
	/// </summary>
	[System.Serializable]
	public class S70_G01_00_003_001 : SxxDonnee
	{
		public S70_G01_00_003_001(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupeOrigine = rubrique.FindAncetre("S70.G01.00");
			if (groupeOrigine != null)
			{
				groupeOrigine.MemoriseValeur(rubrique);
			}
		}
	}

	[System.Serializable]
	public class S70_G01_00_003_002 : SxxDonnee
	{
		public S70_G01_00_003_002(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupeOrigine = rubrique.FindAncetre("S70.G01.00");
			if (groupeOrigine != null)
			{
				groupeOrigine.MemoriseValeur(rubrique);
			}
		}
	}

	[System.Serializable]
	public class S70_G01_00_005 : SxxDonnee
	{
		public S70_G01_00_005(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupeOrigine = rubrique.FindAncetre("S70.G01.00");
			if (groupeOrigine != null)
			{
				groupeOrigine.MemoriseValeur(rubrique);
			}
		}
	}

	[System.Serializable]
	public class S70_G01_00_014 : SxxDonnee
	{
		public S70_G01_00_014(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupeOrigine = rubrique.FindAncetre("S70.G01.00");
			if (groupeOrigine != null)
			{
				groupeOrigine.MemoriseValeur(rubrique);
			}
		}
	}
}
