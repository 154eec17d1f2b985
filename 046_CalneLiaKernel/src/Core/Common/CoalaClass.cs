namespace CalneLia.Kernel.Core.Common;

/// <summary>
/// Class object of a Coala class: the single shared instance a Coala object returns from
/// ThisClass, which makes new instances and answers class-side questions.
/// </summary>
public abstract class CoalaClass
{
	/// <summary>
	/// A new, empty instance of the class.
	/// </summary>
	public abstract object NewInstance();

	/// <summary>
	/// The Coala name of the class: the C# class name without its "Class" suffix.
	/// </summary>
	public virtual string _NomClasseCoala()
	{
		string name = GetType().Name;
		return name.EndsWith("Class") ? name.Substring(0, name.Length - 5) : name;
	}

	/// <summary>
	/// The name of the class, as shown to the user.
	/// </summary>
	public virtual string _Name()
	{
		return _NomClasseCoala();
	}
}
