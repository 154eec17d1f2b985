using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	/// <summary>
	/// Date de fin de périodicité
	/// </summary>
    /// <remarks>Rubrique saisie, Section indétectable, Codification 604, Type ANS : 10</remarks>
    [Serializable()]
	public class S21_G00_22_004 : SxxDonnee
	{
		public S21_G00_22_004(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

        /// <summary>
        /// On mémorise la modification dans RubriqueGroupe pour ne pas avoir à effectuer de recherche récursive dans les enfants
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Memorises on the enclosing S21.G00.22 slip; outside one the edit is not recorded.
            RubriqueGroupe groupeAdhesion = rubrique.FindAncetre("S21.G00.22");
            if (groupeAdhesion != null)
                groupeAdhesion.MemoriseValeur(rubrique);
        }

        /// <summary>
        /// The end of periodicity must not precede its start.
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
                string dateDebutPeriodicite = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.22.003", message, SxxBase.InitRubriquesFiltrees(rubrique), action);

                // comparaison de la date de déb de périodicité
                if (DADSUDateHelper.CompareStringDateTime(valeur, dateDebutPeriodicite) < 0)
                {
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }

                return true;
            }
        }
	}
}
