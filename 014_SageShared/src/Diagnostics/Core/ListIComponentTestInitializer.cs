/*
 * Typed list of configuration nodes, so XmlSerializer can deserialize child tests.
 */
using System;
using System.Collections.Generic;

namespace Sage.Shared.Diagnostics.Core
{
	[Serializable()]
	public class ListIComponentTestInitializer: List<CComponentTestInitializer>
	{
	}
}
