/*
 * Declares the data items of group S47.G20.10, each built from its parent group and XML element
 * through the SxxDonnee constructor. Only S47_G20_10_001_002 adds behaviour. Its constructor
 * registers one CCH control whose Validation compares the item's date with the date read from
 * S47.G20.10.001.001. The control produces an error record when the item's date is not strictly
 * later. The other classes add nothing to their base.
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
	public class S47_G20_10_001_002 : SxxDonnee
	{
		public S47_G20_10_001_002(SxxGroupe parent, XmlElement element) : base(parent, element) 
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
				// Si la date saisie est antérieure ou égale à la date de la rubrique soeur, on invalide.
				DateTime? dateValeur = DADSUDateHelper.StringToNullableDateTime(valeur);
				if (dateValeur.HasValue)
				{
					DateTime? dateReference = rubrique.FindValeurDonneeSoeur_AsDateTime("S47.G20.10.001.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);

					if (dateReference.HasValue 
						&& dateValeur.Value <= dateReference.Value)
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
	public class S47_G20_10_002 : SxxDonnee
	{
		public S47_G20_10_002(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S47_G20_10_003 : SxxDonnee
	{
		public S47_G20_10_003(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S47_G20_10_004 : SxxDonnee
	{
		public S47_G20_10_004(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S47_G20_10_005 : SxxDonnee
	{
		public S47_G20_10_005(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}
}
