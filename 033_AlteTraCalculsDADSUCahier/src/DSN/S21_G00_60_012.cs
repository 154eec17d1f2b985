/*
 * Checks an S21.G00.60 field against the sibling reason S21.G00.60.001: the field must be filled
 * exactly when the reason is one of "04", "05" or "06".
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Collections.Generic;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN 
{
	[Serializable]
	public class S21_G00_60_012 : SxxDonnee 
	{
		#region Constructors
		public S21_G00_60_012(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		#endregion

		#region Controles associes : CCH
		[Serializable]
		class CCH11 : SxxControleDonnee
		{
			internal CCH11(SxxDonnee rubrique) : base(rubrique)
			{
			}

			#region private static 
			// Motifs d’arrêt acceptant Calcul mise en ATT à 0,5 jour
			private static readonly List<string> _MotifAutorise = new List<string>
			{
				 "04","05","06"
			}; 
			#endregion private static 

			internal override ControleGenerique TypeControle
			{
				get { return ControleGenerique.CCH; }
			}

			internal override int Gravite
			{
				get { return 1; }
			}

			protected override int Indice
			{
				get { return 1; }
			}

			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
			{
				// The reason is read on every call, because both a filled value and an empty one
				// need it.
				string motifArret = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.60.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
				// Two error cases: a value with reason "01" fails, and an empty value with reason
				// "05" fails. A value with "05", an empty value with "01", and an empty value with
				// no reason all pass.
				if ( (!string.IsNullOrEmpty(valeur)&&!_MotifAutorise.Contains(motifArret)) ||
                     (string.IsNullOrEmpty(valeur)&&_MotifAutorise.Contains(motifArret)) )
				{
					rubriqueErreur = CreateRubriqueErreur(rubrique);
					return false;
				}
				return true;
			}
		}
		#endregion
    }
}
