/*
 * Builds an indented text trace of calls and saves it as UTF-8. A stack of StringBuilders mirrors
 * nesting: Push opens an empty buffer, FlushData writes one line into the top buffer, and Pop
 * merges the top buffer into the one below. The constructor pushes a root buffer headed "Root",
 * and Save writes whatever buffer is on top, so nested output reaches the file only after the
 * matching Pops.
 */
namespace Valdera.Kernel.Diagnostics
{
	internal class SbfTraceOutputCsv : SbfTraceOutput
	{
		private System.Collections.Generic.Stack<System.Text.StringBuilder> _outputBuilder = new System.Collections.Generic.Stack<System.Text.StringBuilder>();
		private int _popCount = 0;
		private string _sep = "    ";

		public SbfTraceOutputCsv(string sep)
		{
			_sep = sep;
			Push("root");
			_getCurrentBuilder().AppendLine("Root");
		}

		public void Save(string filePath)
		{
			Valdera.Kernel.IO.UbiFile.SaveText(filePath, _getCurrentBuilder().ToString(), System.Text.Encoding.UTF8);
		}

		public void Push(string category)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			_outputBuilder.Push(sb);
			_popCount = 0;
		}

		public void Pop()
		{
			System.Text.StringBuilder sb = _outputBuilder.Pop();
			_getCurrentBuilder().Append(sb.ToString());
			_popCount++;
			// Every second Pop since the last Push adds a line break after the merged text.
			if (_popCount >= 2)
			{
				_getCurrentBuilder().AppendLine();
				_popCount = 0;
			}
		}

		public void Push()
		{
			Push(null);
		}

		public void WriteHeader(int maxLevel)
		{
		}

		public void Flush()
		{
		}

		public void FlushData(int maxLevel, SbfTraceMonitorInfo info)
		{
			FlushData(info.Level, info.SectionCategory, info.SectionName, info.SectionArgs, info.SectionResult, info.EllapseTime);
		}

		private System.Text.StringBuilder _getCurrentBuilder()
		{
			return _outputBuilder.Peek();
		}

		public void FlushData(int level, string category, string methodName, object[] argVals, object retValue, double ellapseTime)
		{
			System.Text.StringBuilder sb = _getCurrentBuilder();

			string strOut = "";
			int i = 0;
			for (; i < level; i++)
				strOut += _sep;

			strOut += category + "." + methodName + "(";

			if (argVals != null)
			{
				i = 0;
				for (; i < argVals.Length; i++)
				{
					if (i > 0)
						strOut += ", " + argVals[i];
					else
						strOut += argVals[i];
				}
			}
			strOut += ") = Résultat(";
			strOut += retValue;
			strOut += ")";

			i = 0;
			// Pads so indentation plus padding always totals 15 separators; for example, level 2
			// gets 13 here, and levels above 15 get none.
			for (; i < (15 - level); i++)
				strOut += _sep;

			i = 0;
			for (; i < level; i++)
				strOut += _sep;

			// The elapsed time is rounded to two decimals.
			strOut += _sep + Valdera.Kernel.Core.UbiDouble.Round(ellapseTime, 2);

			// After this padding, the line is inserted at the front with a leading newline, so
			// within one buffer later calls appear above earlier ones.
			i = 0;
			for (; i < (15 - level); i++)
				strOut += _sep;


			// Insertion au début du StringBuilder
			sb.Insert(0, "\n" + strOut);

		}

	}
}
