/*
 * Declares the data items of group S47.G40.05 on the SxxDonnee base. S47_G40_05_001_002 registers
 * one CCH control at construction. Its Validation parses the item's own value as a date and reads
 * the date from S47.G40.05.001.001. It sets rubriqueErreur and returns false when the item's date
 * is on or before that one. Every other class only forwards its parent group and XML element to
 * the base constructor.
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
	public class S47_G40_05_001_001 : SxxDonnee
	{
		public S47_G40_05_001_001(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S47_G40_05_001_002 : SxxDonnee
	{
		public S47_G40_05_001_002(SxxGroupe parent, XmlElement element) : base(parent, element) 
		{ 
			// The control is added in the constructor, so every instance of this item carries it.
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
				//ERR_DG_S47_G40_5_1_2_CCH_1_0282 :  Incohérence forme juridique et date de décès de l’exploitant individuel

				// Si début de période inférieure à la date de décès, on invalide.
				DateTime? finPeriode = DADSUDateHelper.StringToNullableDateTime(valeur);
				if (finPeriode.HasValue)
				{
					//Date de déces :
					DateTime? deces = rubrique.FindValeurDonneeSoeur_AsDateTime("S47.G40.05.001.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);

					if (deces.HasValue 
						&& finPeriode.Value <= deces)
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
	public class S47_G40_05_002 : SxxDonnee
	{
		public S47_G40_05_002(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S47_G40_05_006 : SxxDonnee
	{
		public S47_G40_05_006(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S47_G40_05_007 : SxxDonnee
	{
		public S47_G40_05_007(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S47_G40_05_008_001 : SxxDonnee
	{
		public S47_G40_05_008_001(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S47_G40_05_009_001 : SxxDonnee
	{
		public S47_G40_05_009_001(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S47_G40_05_011 : SxxDonnee
	{
		public S47_G40_05_011(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}
}
