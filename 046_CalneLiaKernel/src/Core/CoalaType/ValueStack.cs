namespace CalneLia.Kernel.Core.CoalaType;

using System.Collections.Generic;

/// <summary>
/// Stack of typed values of the Coala interpreter: each value goes with the code of its Coala
/// type (TypeVal), which the generated code compares with its numeric codes.
/// </summary>
public class ValueStack
{
	/// <summary>
	/// A value with the code of its Coala type, as a formula returns it; the codes are the
	/// constants below, which the generated code compares with.
	/// </summary>
	public struct TypeVal
	{
		public const int Nil = 0;
		public const int IntegerGOO = -30005;
		public const int RealGOO = -30006;
		public const int StringGOO = -30007;
		public const int BooleanGOO = -30008;
		public const int ObjetGOO = -30027;
		public const int CoalaCollection = -30027;
		public const int MoneyGOO = -30021;
		public const int DateGOO = -30022;
		public const int TimeGOO = -30032;

		public int Type;
		public object Value;
	}

	private readonly List<object> values = new List<object>();
	private readonly List<int> types = new List<int>();
	private readonly Stack<int> savedCounts = new Stack<int>();

	public int Count
	{
		get { return values.Count; }
	}

	public bool IsEmpty()
	{
		return values.Count == 0;
	}

	public void Push(object value, int type)
	{
		values.Add(value);
		types.Add(type);
	}

	public void PushString(string value)
	{
		Push(value, TypeVal.StringGOO);
	}

	public void PushBool(bool value)
	{
		Push(value, TypeVal.BooleanGOO);
	}

	public void PushInt(int value)
	{
		Push(value, TypeVal.IntegerGOO);
	}

	public void PushObject(object value)
	{
		Push(value, value == null ? TypeVal.Nil : TypeVal.ObjetGOO);
	}

	/// <summary>
	/// Removes and answers the top value.
	/// </summary>
	public object Pop()
	{
		int top = values.Count - 1;
		object value = values[top];
		values.RemoveAt(top);
		types.RemoveAt(top);
		return value;
	}

	public string PopString()
	{
		return (string)Pop();
	}

	public bool PopBool()
	{
		return (bool)Pop();
	}

	public int PopInt()
	{
		return (int)Pop();
	}

	public object PeekValue()
	{
		return values[values.Count - 1];
	}

	/// <summary>
	/// The value at a position counted from the bottom, from 0.
	/// </summary>
	public object PeekValue(int index)
	{
		return values[index];
	}

	public int PeekType()
	{
		return types[types.Count - 1];
	}

	public int PeekType(int index)
	{
		return types[index];
	}

	public void Clear()
	{
		values.Clear();
		types.Clear();
	}

	/// <summary>
	/// Remembers the current height, which Restore comes back to.
	/// </summary>
	public void Save()
	{
		savedCounts.Push(values.Count);
	}

	/// <summary>
	/// Drops what was pushed since the last Save.
	/// </summary>
	public void Restore()
	{
		int count = savedCounts.Count == 0 ? 0 : savedCounts.Pop();
		while (values.Count > count)
			Pop();
	}
}
