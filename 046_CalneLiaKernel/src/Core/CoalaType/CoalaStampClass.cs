/*
 * Holds the stamp keywords and end marker that all stamps share, and creates the default stamp on
 * first request.
 */
namespace CalneLia.Kernel.Core.CoalaType;

using CalneLia.Kernel.Core.Common;

public sealed class CoalaStampClass : CoalaClass
{
	public static string _end;

	public static CoalaCollection _keywords;

	private static readonly CoalaCollection Litteral__Initialize_1;

	public CoalaStampClass()
	{
		// Each new instance resets the shared keywords and end marker to their literal values.
		_Initialize();
	}

	public CoalaStamp _Default()
	{
		// The first call creates the default stamp and initializes it from the environment; later
		// calls return the same stamp.
		if (CoalaStamp.Default == null)
		{
			CoalaStamp.Default = (CoalaStamp)NewInstance();
			CoalaStamp.Default.InitializeFromEnvironment();
		}
		return CoalaStamp.Default;
	}

	public void _Initialize()
	{
		_keywords = Litteral__Initialize_1;
		_end = ";";
	}

	public override object NewInstance()
	{
		return new CoalaStamp();
	}

	static CoalaStampClass()
	{
		// The creation keyword comes first and the modification keyword second, matching indexes 1
		// and 2 used during stamping.
		Litteral__Initialize_1 = new CoalaCollection();
		Litteral__Initialize_1.Add("Création : ");
		Litteral__Initialize_1.Add("Modification : ");
	}
}
