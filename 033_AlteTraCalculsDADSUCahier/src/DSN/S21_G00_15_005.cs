using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	/// <summary>
	/// Date d'adhésion au contrat en cours
	/// </summary>
    /// <remarks>Rubrique saisie, Section indétectable, Codification 040, Type ANS : 10</remarks>
    [Serializable()]
	public class S21_G00_15_005 : SxxDonnee
	{
		public S21_G00_15_005(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

        /// <summary>
        /// On mémorise la modification dans RubriqueGroupe pour ne pas avoir à effectuer de recherche récursive dans les enfants
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Memorisation and table refresh apply only from DSN version 2 on.
            if ((short)rubrique.Dsn.VersionDSN >= 2)
            {
                RubriqueGroupe groupeAdhesion = rubrique.FindAncetre("S21.G00.15");
                // Without an enclosing S21.G00.15 group, only the dynamic table is refreshed.
                if (groupeAdhesion != null)
                    groupeAdhesion.MemoriseValeur(rubrique);

                rubrique.Dsn.UpdateTableDynamique("DYN_DSN_AdhesionPrevoyance", null);
            }
        }
	}
}
