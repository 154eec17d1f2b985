/*
 * Declares rubrique S21.G00.06.001 on the DSN SIREN base and adds one CCH control. Each new value
 * is copied into the enclosing S21.G00.06 group.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	[Serializable()]
	public class S21_G00_06_001 : SxxDonneeSirenDSN
	{
		public S21_G00_06_001(SxxGroupe parent, XmlElement element)
		: base(parent, element)
		{
			Controles.Add(new CCH11(this));
		}

		#region OnValeurChanged
		/// <summary>
		/// With no S21.G00.06 ancestor, the change is not memorised and no error is raised.
		/// </summary>
		public override void OnValeurChanged(RubriqueDonnee rubrique, String oldValeur, String newValeur)
		{
			RubriqueGroupe groupe = rubrique.FindAncetre("S21.G00.06");
			if (groupe != null)
				groupe.MemoriseValeur(rubrique);
		}
		#endregion

		#region CCH.11
		/// <summary>
		/// A CCH control with gravity 1 and index 1, checked only in PHASE1V1.
		/// </summary>
		[Serializable()]
		private class CCH11 : SxxControleDonnee
		{
			internal CCH11(SxxDonnee rubrique)
				: base(rubrique)
			{
			}
	    
			internal override ControleGenerique TypeControle
			{
				get	{ return ControleGenerique.CCH; }
			}

			internal override int Gravite
			{
				get { return 1; }
			}

			protected override int Indice
			{
				get { return 1; }
			}

            /// <summary>
            /// In PHASE1V1, a non-empty value starting with 1 or 2, such as "123456789", creates an
            /// error and fails. An empty value, any other first character, and every other version
            /// pass.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{                        
				if (rubrique.Dsn.VersionDSN == VersionDSN_Cahier.PHASE1V1) {
					if (!string.IsNullOrEmpty(valeur))
                        if (valeur.StartsWith("1") || valeur.StartsWith("2")) {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                }
                return true;
			}
		}
		#endregion
	}
}
