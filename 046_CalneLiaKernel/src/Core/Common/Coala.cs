using CalneLia.Kernel.Core.IO;

namespace CalneLia.Kernel.Core.Common;

/// <summary>
/// Root of the Coala objects. WS is the shared write stream the generated code builds its
/// strings in.
/// </summary>
public abstract class Coala
{
	public static CoalaClassOfCoala coalaClass = new CoalaClassOfCoala();

	[System.ThreadStatic]
	private static CoalaWriteStream ws;

	/// <summary>
	/// The calling thread's shared write stream; callers Reset it before building a string.
	/// </summary>
	public static CoalaWriteStream WS
	{
		get
		{
			if (ws == null)
				ws = new CoalaWriteStream();
			return ws;
		}
	}

	/// <summary>
	/// The class object of this object's class.
	/// </summary>
	public abstract CoalaClass ThisClass { get; }

	/// <summary>
	/// Sets the object to its first state; a new instance gets it from its class.
	/// </summary>
	public virtual void Initialize()
	{
	}

	/// <summary>
	/// Equality of the language (=): the same object.
	/// </summary>
	public virtual bool _Equ(Coala other)
	{
		return ReferenceEquals(this, other);
	}

	public bool _NotEqu(Coala other)
	{
		return !_Equ(other);
	}
}

/// <summary>
/// Class object of the Coala root class; the root cannot be instantiated.
/// </summary>
public sealed class CoalaClassOfCoala : CoalaClass
{
	public override object NewInstance()
	{
		throw new System.NotSupportedException("Coala is abstract");
	}
}
