/*
 * Creates sets: NewInstance returns an empty set sized for two entries, and withAll_ returns a set
 * filled from a collection.
 */
namespace CalneLia.Kernel.Core.CoalaType;

using System.Collections;
using CalneLia.Kernel.Core.Common;

public sealed class CoalaSetClass : CoalaClass
{
	public override object NewInstance()
	{
		return new CoalaSet();
	}

	public CoalaSet withAll_(ICollection aCollection)
	{
		return new CoalaSet(aCollection);
	}
}
