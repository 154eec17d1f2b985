using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	/// <summary>
	/// Code type de contrat
	/// </summary>
    /// <remarks>Rubrique saisie, Section indétectable, Codification 338, Type AN : 3</remarks>
    [Serializable()]
	public class S21_G00_20_002 : SxxDonnee
	{
		public S21_G00_20_002(SxxGroupe parent, XmlElement element)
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
