using System;

namespace Valdera.Kernel.Http
{
	/// <summary>
	/// Walks through the tokens of a string split on any of the delimiter characters, empty
	/// tokens left out.
	/// </summary>
	public class UbiTokenizer
	{
		private readonly string[] _tokens;
		private int _index = -1;

		public UbiTokenizer(string s, string delimiters)
		{
			_tokens = (s ?? "").Split(delimiters.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
		}

		public bool MoveNext()
		{
			if (_index < _tokens.Length)
				_index++;
			return _index < _tokens.Length;
		}

		public string CurrentToken => _index >= 0 && _index < _tokens.Length ? _tokens[_index] : null;
	}
}
