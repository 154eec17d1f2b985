/*
 * Declares the data items of group S47.G45.05 on the SxxDonnee base. Only S47_G45_05_001_002
 * carries logic. A CCH control added in its constructor fails the item when its date is not
 * strictly after the date held in S47.G45.05.001.001. The remaining classes only pass their parent
 * group and XML element to the base.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU;

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable()]
	public class S47_G45_05_001_001 : SxxDonnee
	{
		public S47_G45_05_001_001(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S47_G45_05_001_002 : SxxDonnee
	{
		public S47_G45_05_001_002(SxxGroupe parent, XmlElement element) : base(parent, element) 
		{ 
			this.Controles.Add(new CCH11(this));
		}

		[Serializable()]private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) {}

            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

            internal override int Gravite { get { return 1; } }

            protected override int Indice { get { return 1; } }

            protected override bool Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, Boolean pourEclatement)
            {
				//ERR_DG_S47_G45_5_1_2_CCH_1_0244 :  Incohérence forme juridique et date de naissance de l’exploitant individuel

				// Si début de période inférieure à la date de naissance, on invalide.
				DateTime? debutPeriode = DADSUDateHelper.StringToNullableDateTime(valeur);
				if (debutPeriode.HasValue)
				{
					//Date de naissance :
					DateTime? naissance = rubrique.FindValeurDonneeSoeur_AsDateTime("S47.G45.05.001.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);

					if (naissance.HasValue 
						&& debutPeriode.Value <= naissance)
					{
						rubriqueErreur = CreateRubriqueErreur(rubrique);
						return false;
					}
				}
				return true;
			}
        }
    }

	[Serializable()]
	public class S47_G45_05_002 : SxxDonnee
	{
		public S47_G45_05_002(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S47_G45_05_003_001 : SxxDonnee
	{
		public S47_G45_05_003_001(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S47_G45_05_004_001 : SxxDonnee
	{
		public S47_G45_05_004_001(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}
}
