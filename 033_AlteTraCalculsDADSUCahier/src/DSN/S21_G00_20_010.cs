using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	/// <summary>
	/// Montant versé
	/// </summary>
    /// <remarks>Rubrique saisie, Section indétectable, Codification 409, Type N MAX : 14</remarks>
    [Serializable()]
	public class S21_G00_20_010 : SxxDonnee
	{
		public S21_G00_20_010(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

        /// <summary>
        /// On mémorise la modification dans RubriqueGroupe pour ne pas avoir à effectuer de recherche récursive dans les enfants
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Memorises on the enclosing S21.G00.20 group; outside one the edit is not recorded.
            RubriqueGroupe groupeAdhesion = rubrique.FindAncetre("S21.G00.20");
            if (groupeAdhesion != null)
                groupeAdhesion.MemoriseValeur(rubrique);
        }
	}
}
