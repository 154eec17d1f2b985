/*
 * Holds the effective payment date of an S21.G00.22 slip, with a single check delegated to the
 * shared negative-amount helper.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	/// <summary>
	/// Date de versement effectif
	/// </summary>
    /// <remarks>Rubrique saisie, Section indétectable, Codification 431, Type ANS : 10</remarks>
    [Serializable()]
	public class S21_G00_22_005 : SxxDonnee
	{
		public S21_G00_22_005(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

        [Serializable()]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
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

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, Main.MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // The helper returns true unless its first argument parses as a negative decimal
                // and its date comparison fails, so this check simply follows the helper's result.
                if (!S21_G00_ControleHelper.ControlePossibiliteMontantNegatifDateVersement(valeur, ref rubriqueErreur, rubrique, message, action, pourEclatement))
                {
                    // The error is built here because the helper never assigns rubriqueErreur,
                    // even though it receives it by reference.
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }

                return true;
            }
        }
	}
}
