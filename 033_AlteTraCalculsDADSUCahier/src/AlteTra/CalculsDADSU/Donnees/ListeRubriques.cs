/*
 * A generic list holding only rubriques, typed by the kind of rubrique it contains.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;


namespace AlteTra.CalculsDADSU.Donnees
{
	[Serializable]
	public class ListeRubriques<TRubrique> : List<TRubrique> where TRubrique : RubriqueBase
	{
	}
}
