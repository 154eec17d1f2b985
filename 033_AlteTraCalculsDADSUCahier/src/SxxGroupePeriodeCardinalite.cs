/*
 * Holds the cardinality resolved for one message and periodicity, plus optional
 * per-population-code cardinalities, as filled by
 * SxxGroupeCardinalite.CreateSxxGroupePeriodeCardinalite. GetCardinalite answers for a list of
 * population codes by merging their entries, or falls back to the overall cardinality.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class SxxGroupePeriodeCardinalite
	{
		#region Proprietes

		private MessageDADSU_Cahier _message;
		private PeriodiciteDADSU_Cahier _periodicite;

		private SxxCardinalite _cardinalite;
		private Dictionary<string, SxxCardinalite> _cardinaliteCodesPopulationAutorises;

		private SxxGroupePeriodeCardinalite() { }

		internal MessageDADSU_Cahier Message { get { return _message; } }
		internal PeriodiciteDADSU_Cahier Periodicite { get { return _periodicite; } }
		
		internal SxxCardinalite Cardinalite
		{
			get { return _cardinalite; }
			set { _cardinalite = value; }
		}
		internal Dictionary<string, SxxCardinalite> CardinaliteCodesPopulationAutorises
		{
			get { return _cardinaliteCodesPopulationAutorises; }
			set { _cardinaliteCodesPopulationAutorises = value; }
		}

		#endregion

		#region Construction et Initialisation

		internal SxxGroupePeriodeCardinalite(MessageDADSU_Cahier message, PeriodiciteDADSU_Cahier periodicite)
		{
			_message = message;
			_periodicite = periodicite;
			_cardinalite = null;
			_cardinaliteCodesPopulationAutorises = null;
		}

		#endregion

		#region Méthodes

		/// <summary>
		/// GetCardinalite reads the per-code dictionary without a null check whenever it gets a
		/// non-empty code list, so it relies on this being true in that case.
		/// </summary>
		internal bool ExisteFiltreCodePopulation()
		{
			return ((_cardinaliteCodesPopulationAutorises != null) && (_cardinaliteCodesPopulationAutorises.Count > 0));
		}

		internal SxxCardinalite GetCardinalite(List<string> codesPopulation)
		{
			if ((codesPopulation != null) && (codesPopulation.Count > 0))
			{
				SxxCardinalite resultCardinalite = null;
				foreach (string codePopulation in codesPopulation)
				{
					SxxCardinalite cardinaliteSousCardi = null;
					// Codes with no entry are skipped. Example: with entries for 13 and 40, the
					// codes 13, 40 and 99 give a new object built from 13's entry with 40's merged
					// in, and 99 is ignored.
					if (((CardinaliteCodesPopulationAutorises.TryGetValue(codePopulation, out cardinaliteSousCardi))) && (cardinaliteSousCardi != null))
					{
						if (resultCardinalite == null)
							resultCardinalite = new SxxCardinalite(cardinaliteSousCardi);
						else
							resultCardinalite.Merge(cardinaliteSousCardi);
					}
				}

				// When none of the requested codes has an entry, the answer is a new 0:0
				// cardinality rather than the overall one.
				if (resultCardinalite == null)
					return new SxxCardinalite(0, 0);
				else
					return resultCardinalite;
			}
			else if (_cardinalite != null)
				return _cardinalite;
			else
				return new SxxCardinalite();
		}

		#endregion
	}
}
