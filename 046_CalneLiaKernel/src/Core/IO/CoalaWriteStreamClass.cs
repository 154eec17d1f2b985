/*
 * Factory for CoalaWriteStream. _On_ seeds the stream from a string through
 * CoalaString.WriteStreamOn, while any other argument or NewInstance gives an empty stream.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;

namespace CalneLia.Kernel.Core.IO;
#nullable disable

public class CoalaWriteStreamClass : CoalaClass
{
	public virtual CoalaWriteStream _On_(object anObject)
	{
		if (anObject is string text)
		{
			return CoalaType.CoalaString.WriteStreamOn(text);
		}
		return new CoalaWriteStream();
	}

	public override object NewInstance()
	{
		return new CoalaWriteStream();
	}
}
