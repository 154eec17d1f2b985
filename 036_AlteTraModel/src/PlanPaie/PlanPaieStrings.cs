/*
 * Concrete, sealed subclass of PlanPaieBaseStrings with only an empty public constructor.
 */
using System.Resources;

namespace AlteTra.Model.PlanPaie
{
	public sealed class PlanPaieStrings : PlanPaieBaseStrings
	{
		public PlanPaieStrings()
		{
		}
	}
}
