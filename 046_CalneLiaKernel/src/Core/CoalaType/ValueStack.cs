namespace CalneLia.Kernel.Core.CoalaType;

using System.Collections.Generic;

/// <summary>
/// Stack of typed values of the Coala interpreter: each value goes with the code of its Coala
/// type (TypeVal), which the generated code compares with its numeric codes.
/// </summary>
public class ValueStack
{
	/// <summary>
	/// Codes of the Coala value types.
	/// </summary>
	public enum TypeVal
	{
		Nil = 0,
		IntegerGOO = -30005,
		RealGOO = -30006,
		StringGOO = -30007,
		BooleanGOO = -30008,
		ObjetGOO = -30009,
		CoalaCollection = -30010,
		MoneyGOO = -30021,
		DateGOO = -30022,
		TimeGOO = -30032
	}

	private readonly List<object> values = new List<object>();
	private readonly List<int> types = new List<int>();
	private readonly Stack<int> savedCounts = new Stack<int>();

	public int Count
	{
		get { return values.Count; }
	}

	public void Push(object value, int type)
	{
		values.Add(value);
		types.Add(type);
	}

	public void Push(object value, TypeVal type)
	{
		Push(value, (int)type);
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
