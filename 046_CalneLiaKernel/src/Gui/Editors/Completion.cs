/*
 * Holds code-completion entries made of a one-letter prefix ("K" for keyword, "V" for variable), a
 * name and a type. ToString renders an entry as "(K) name (type)". Entries sort by name alone, but
 * equality also needs the type to match.
 */
using System;

namespace CalneLia.Kernel.Gui.Editors
{
	public class Completion : IComparable
	{
		protected string prefix;
		protected string name;
		protected string type;
		public string Name {get{return name;}}
		
		public Completion(string prefix, string name, string type)
		{
			this.prefix = prefix;
			this.name   = name;
			this.type   = type;
		}
		public override string ToString()
		{
			return string.Format("({0}) {1} ({2})", prefix, name, type);
		}
		
		public int CompareTo(object obj)
		{
			if (obj!=null && obj is Completion)
			{
				Completion temp = (Completion) obj;
				return name.CompareTo(temp.Name);
			}
			// Null or non-Completion arguments return 1, so this entry sorts after them.
			return 1;
		}
		
		public override bool Equals(object obj)
		{
			if (obj!=null && obj is Completion)
			{
				Completion temp = (Completion) obj;
				// The prefix is ignored here, so a keyword and a variable with the same name and
				// type count as equal.
				return temp.Name == Name && (temp.type==type);
			}
			return false;
		}
	}
	
	public class KeywordCompletion : Completion
	{
		public KeywordCompletion(string name, string type):base("K", name, type) {}
	}
	
	public class VariableCompletion : Completion
	{
		public VariableCompletion(string name, string type):base("V", name, type) {}
	}
	
	
}
