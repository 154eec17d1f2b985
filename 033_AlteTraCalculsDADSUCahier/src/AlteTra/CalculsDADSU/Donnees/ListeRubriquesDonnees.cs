/*
 * A list typed to hold only data rubriques.
 */
using System;
using AlteTra.CalculsDADSU.Cahier;

namespace AlteTra.CalculsDADSU.Donnees
{
	[Serializable]
	public class ListeRubriquesDonnees : ListeRubriques<RubriqueDonnee>
	{
	}
}
