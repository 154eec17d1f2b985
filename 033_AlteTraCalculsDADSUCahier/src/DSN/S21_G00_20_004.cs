using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	/// <summary>
	/// Identifiant RIB ou IBAN
	/// </summary>
    /// <remarks>
    /// Rubrique saisie, Section indétectable, Codification S10.G00.30.006 (S10.G00.30.007), Type AN MAX : 50
    /// Rubrique saisie, Section indétectable, Codification 474, Type AN MAX : 34
    /// </remarks>
    [Serializable()]
	public class S21_G00_20_004 : SxxDonneeIbanFranceDSN
	{
		public S21_G00_20_004(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

        /// <summary>
        /// On mémorise la modification dans RubriqueGroupe pour ne pas avoir à effectuer de recherche récursive dans les enfants
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Memorises the bank identifier on the enclosing S21.G00.20 group; outside one the
            // edit is not recorded.
            RubriqueGroupe groupeAdhesion = rubrique.FindAncetre("S21.G00.20");
            if (groupeAdhesion != null)
                groupeAdhesion.MemoriseValeur(rubrique);
        }
	}
}
