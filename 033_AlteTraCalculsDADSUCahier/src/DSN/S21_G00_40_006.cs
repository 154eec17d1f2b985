/*
 * Checks the shape of a data item of group S21.G00.40 through one control, CSL11, which rejects
 * values built from runs of repeated characters or starting with a non-alphanumeric character, and
 * reports each value change to the enclosing S21.G00.40 group.
 */
using System;
using System.Xml;
using System.Text.RegularExpressions;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	[System.Serializable]
	public class S21_G00_40_006 : SxxDonnee
	{
		#region Constructeurs

		public S21_G00_40_006(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
            // CSL11 is the only control added to Controles here.
            Controles.Add(new CSL11(this));

        }

        #endregion

        #region OnValeurChanged

        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe rubriqueGroupe = rubrique.FindAncetre("S21.G00.40");
            {
                if (rubriqueGroupe != null)
                    rubriqueGroupe.MemoriseValeur(rubrique);
            }
        }
        #endregion

        #region Controles

        #region Controle CSL-11

        /// <summary>
        /// il faut, verifier que la valeur ne comporte pas 3 caractères identiques consécutifs (hors "i" et chiffres), 4 lettres "i" consécutives ou un caractère spécial a la 1ère position 
        /// </summary>
        [System.Serializable]
        private class CSL11 : SxxControleDonnee
        {
            internal CSL11(SxxDonnee rubrique)
                : base(rubrique)
            { }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CSL; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice { get { return 1; } }

            protected override bool Validation(string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                Action action,
                Boolean pourEclatement)
            {
                Boolean estConforme = true;

				// Null or empty values skip the pattern test and count as conforming.
				if (!String.IsNullOrEmpty(valeur))
					{
					estConforme = !Regex.IsMatch(valeur, "([^iI0-9])\\1\\1|([iI]{4})|(^[^a-zA-Z0-9])");

						if (!estConforme)
						{
							rubriqueErreur = CreateRubriqueErreur(rubrique);
						}
					}
				return estConforme;
            }
        }
        #endregion

        #endregion

    }
}
