/*
 * Declares the data items S48_G10_05_012_006 and S48_G10_05_012_007. The 006 item registers a CCH
 * control that rejects a date falling after the DebutPeriode of rubrique.Dadsu, while 007 adds
 * nothing to its base.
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
	public class S48_G10_05_012_006 : SxxDonnee
	{
		public S48_G10_05_012_006(SxxGroupe parent, XmlElement element) : base(parent, element) 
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
				//ERR_DG_S48_G10_05_12_6_7_CCH_1_0006 :  Incohérence date et type d’enregistrement - Date de fin de la période inconnue (S48.G10.05.012.006 > S48-G05-02-004)                                         
				DateTime? finDePeriode = DADSUDateHelper.StringToNullableDateTime(valeur);
				if (finDePeriode.HasValue)
				{
					//Date de la période pour le message actif :
					if (finDePeriode > rubrique.Dadsu.DebutPeriode)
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
	public class S48_G10_05_012_007 : SxxDonnee
	{
		public S48_G10_05_012_007(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}
}
