/*
 * Declares the data items of group S47.G55.05. S47_G55_05_002_002 registers a CCH control that
 * compares its own date with the date of S47.G55.05.002.001. It reports an error when its date is
 * the same day or earlier. Every other class is a plain SxxDonnee built from its parent group and
 * XML element.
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
	public class S47_G55_05_001 : SxxDonnee
	{
		public S47_G55_05_001(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S47_G55_05_002_001 : SxxDonnee
	{
		public S47_G55_05_002_001(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S47_G55_05_002_002 : SxxDonnee
	{
		public S47_G55_05_002_002(SxxGroupe parent, XmlElement element) : base(parent, element) 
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
				//ERR_DG_S47_G55_5_1_2_CCH_1_0108 :  Incohérence forme juridique et date de naissance de l’exploitant individuel

				// Si début de période inférieure à la date de naissance, on invalide.
				DateTime? debutPeriode = DADSUDateHelper.StringToNullableDateTime(valeur);
				if (debutPeriode.HasValue)
				{
					//Date de naissance :
					DateTime? naissance = rubrique.FindValeurDonneeSoeur_AsDateTime("S47.G55.05.002.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);

					// Both dates must be present, otherwise the method returns true. Example: with
					// a reference of 1965-09-30, a value of 1965-09-30 fails and 1965-10-01
					// passes.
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
	public class S47_G55_05_003_001 : SxxDonnee
	{
		public S47_G55_05_003_001(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S47_G55_05_004_001 : SxxDonnee
	{
		public S47_G55_05_004_001(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S47_G55_05_005_001 : SxxDonnee
	{
		public S47_G55_05_005_001(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}
}
