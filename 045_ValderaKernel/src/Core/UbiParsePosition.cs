/*
 * Tracks a scanner's offset and line. StartNewLine must be called at each line start so that
 * Column stays relative to it. Example: calling StartNewLine at index 50 and then setting Index to
 * 57 gives Column 7 and a Line one higher.
 */
using System;

namespace Valdera.Kernel.Core
{
	/// <summary>
	/// Tracks the position of the scanner in the source.
	/// </summary>
	public sealed class UbiParsePosition: UbiValue
	{
		public UbiParsePosition(int index)
		{
			_index = index;
		}

		public UbiParsePosition(UbiParsePosition template)
		{
			if (template!=null)
			{
				_index=template.Index;
				_startOfLineIndex=template.StartOfLineIndex;
				_line= template.Line;
			}
		}

		public int Index
		{
			get { return _index;}
			set { _index=value; }
		}

		public int Line
		{
			get { return _line; }
		}
		
		public int Column
		{
			get { return _index-_startOfLineIndex; }
		}

		public int StartOfLineIndex
		{
			get { return _startOfLineIndex; }
		}

		public void StartNewLine()
		{
			_startOfLineIndex = _index;
			_line++;
		}

		public override int GetHashCode()
		{
			return _index;
		}

		public override bool Equals(object obj)
		{
			UbiParsePosition objpos = obj as UbiParsePosition;
			// A null or non-position argument yields a null int?, which never equals _index, so
			// Equals returns false.
			return (_index == objpos?._index);
		}

		private int _index;
		private int _line;
		private int _startOfLineIndex;
	}
}
