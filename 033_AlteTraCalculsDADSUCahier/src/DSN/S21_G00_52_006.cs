/*
 * Handles a data field of the S21.G00.52 group. When its value changes, the value is stored on the
 * nearest S21.G00.52 ancestor group. A CCH control rejects the field when the premium record that
 * the DSN finds for it has no contract attached. A separate static helper reports whether the
 * sibling code S21.G00.52.001 is one of a fixed set of eight codes, for rules that make a date
 * field required.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Collections.Generic;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN 
{
	[Serializable]
	public class S21_G00_52_006 : SxxDonnee 
	{
		#region Constructors
		public S21_G00_52_006(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		#endregion

		#region Overrides
		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			// Looks up the enclosing S21.G00.52 group; when the field sits outside one, nothing is
			// stored.
			RubriqueGroupe ancetre = rubrique.FindAncetre("S21.G00.52");
			if (ancetre != null)
				ancetre.MemoriseValeur(rubrique);
		}    
		#endregion

		#region Controles associes : CCH
		[Serializable]
		class CCH11 : SxxControleDonnee
		{
			internal CCH11(SxxDonnee rubrique) : base(rubrique)
			{
			}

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

			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, AlteTra.CalculsDADSU.Main.MessageDADSU_Cahier message, Action action, bool pourEclatement)
			{
                FDSNPrime prime = rubrique.Dsn.FindPrime(rubrique);
                // Fails only when a premium is found and it has no contract; finding no premium at
                // all lets the value pass.
                if (prime != null && prime.Contrat == null)
                {
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }
                return true;
			}
		}
		#endregion
	}

    sealed class GroupeS21_G00_52_Helper
    {
        internal static bool RubriqueDateObligatoireSuivantCodePrime(RubriqueBase rubrique, AlteTra.CalculsDADSU.Main.MessageDADSU_Cahier message, SxxBase.Action action, List<RubriqueBase> rubriquesFiltrees)
        {
            // Si le code prime est 026 ou 027 ou 029 ou 031 ou 902 ou 904 ou 905 ou 906 alors on vérifie la présence du champ
            string valeur = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.52.001", message, rubriquesFiltrees, action);
            // Exact string match against eight codes. A null or missing sibling value equals none
            // of them, so the method returns false.
            if (string.Compare(valeur, "026") == 0 || string.Compare(valeur, "027") == 0 || string.Compare(valeur, "029") == 0 || string.Compare(valeur, "031") == 0 || string.Compare(valeur, "902") == 0 || string.Compare(valeur, "904") == 0 || string.Compare(valeur, "905") == 0 || string.Compare(valeur, "906") == 0)
                return true;

            return false;
        }
    }
}
