/*
 * Expands text templates: characters are copied from a read stream to a write stream, and each
 * <name> tag is replaced by a string variable or handled by a method. A string is passed through a
 * per-character encoding table. A collection holding a method name and an optional int code is
 * dispatched by reflection to one of the Fct methods. Format_ adds a format directory, loads
 * suffix.cfg and encoding.cfg from the first directory holding each, and registers the built-in
 * function tags. Function arguments in parentheses after a tag are preprocessed too, so calls
 * nest, and Section_ writes into the stream set through S, so S must be assigned first.
 */
using System.Windows.Forms;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Gui.Editors;


namespace CalneLia.Kernel.Model.Common
{
	public class EasyDoc : Coala
	{

		protected CoalaCollection formatDirectories;  // Collection of CoalaFileNames
		/// <summary>
		/// Maps tag names either to STEXT strings or to function descriptor collections;
		/// PreprocessFrom_to_ looks names up here.
		/// </summary>
		protected CoalaDictionary variables;
		/// <summary>
		/// Has 256 slots indexed by character code plus one; a null slot means the character is
		/// written unchanged.
		/// </summary>
		protected CoalaCollection encodingTable;

		/// <summary>
		/// Nesting depth of FctNoEncodingFrom_on_ calls; substituted strings are encoded only while
		/// it is zero.
		/// </summary>
		protected int noEncoding;
		protected string suffix;

		protected CoalaStream s;
		/// <summary>
		/// Scratch buffer for tag names; it is reset at each '&lt;', so nested preprocessing calls
		/// share and overwrite it.
		/// </summary>
		protected CoalaWriteStream workStream;

		/// <summary>
		/// One-entry cache for FctReadFileFrom_on_, holding the name and text of the file read
		/// last.
		/// </summary>
		protected CoalaFilename lastFileName;
		protected string lastFileContents;

		public CoalaStream S
		{
			get { return s; }
			set { s = value; }
		}

		public string Suffix
		{
			get { return suffix; }
		}

		/// <summary>
		/// A null directory is ignored. Each call re-reads both config files across all directories
		/// added so far and registers the function tags again.
		/// </summary>
		public void Format_(CoalaFilename aFormatDirectory)
		{
			if (aFormatDirectory != null)
			{
				formatDirectories.Add(aFormatDirectory);
				ReadConfig();
				InitFunctions();
			}
		}

		public CoalaCollection Formats()
		{
			return formatDirectories;
		}

		/// <summary>
		/// A rooted name is opened directly; other names are tried in each format directory in the
		/// order added, and the first that opens wins. On failure an error is reported and nothing
		/// is written.
		/// </summary>
		public virtual void Section_(string sectionName)
		{
			CoalaFilename directory;
			CoalaStream stream = null;

			if (CoalaString.IsPathRooted(sectionName))
			{
				directory = new CoalaFilename(sectionName);
				stream = directory._ReadStream();
			}
			else
			{
				directory = null;
				foreach (CoalaFilename item in formatDirectories)
				{
					stream = item.Construct_(sectionName)._ReadStream();
					if (stream != null)
					{
						directory = item;
						break;
					}
				}
			}
			if (stream == null)
			{
				ErrorMessage_("cannot open section file : " + (directory != null ? directory.AsString() : sectionName));
				return;
			}
			PreprocessFrom_to_(stream, s);
			stream.Close();
		}

		/// <summary>
		/// The association is fetched after storing so that its type can be marked as text.
		/// </summary>
		public void Set_to_(string varName, string aString)
		{
			variables.AtPut(varName, aString);
			CoalaAssociation asso = variables.AssociationAt(varName);
			if (asso != null) asso.SetCoalaType_(ObjectConstantes.STEXT);
		}

		/// <summary>
		/// SetArg_to_(3, "x") stores "x" under "$3", taken from the literal list with a 1-based
		/// At_. SetArg_to_(12, "y") builds the name "$12" instead.
		/// </summary>
		public void SetArg_to_(int indArg, string aString)
		{
			CoalaCollection varNames = Litteral_SetArg_to__1;
			string varName = null;
			if (indArg <= 10) varName = (string)varNames.At_(indArg); else varName = "$" + indArg;
			variables.At_put_coalaType_(varName, aString, ObjectConstantes.STEXT);
		}

		/// <summary>
		/// Format directories start empty, so no config or function tags exist until Format_ is
		/// called.
		/// </summary>
		public override void Initialize()
		{
			variables = new CoalaDictionary(4000);
			encodingTable = new CoalaCollection(256, true);
			noEncoding = 0;
			suffix = string.Empty;
			s = null;
			workStream = CoalaString.WriteStreamOn(string.Empty);
			lastFileName = null;
			lastFileContents = null;
			formatDirectories = new CoalaCollection();
		}

		/// <summary>
		/// For a write stream, only the characters before its current position are encoded; for a
		/// string, the whole string is. If '&amp;' is mapped to "&amp;amp;", then "a&amp;b" becomes
		/// "a&amp;amp;b".
		/// </summary>
		public void Encode_on_(object text, CoalaStream ws)
		{
			string str;
			int ind1;
			int ind2;
			int c;
			if (text is CoalaWriteStream)
			{
				CoalaWriteStream ts = (CoalaWriteStream)text;
				str = ts.Collection();
				ind2 = ts.Position();  // long de collection
				ind1 = 0;
			}
			else
			{
				str = (string)text;
				ind1 = 0;
				ind2 = str.Length;
			}

			while (ind1 < ind2)
			{
				c = str[ind1];
				string encodedString = (string)encodingTable.At_(CoalaCharacter.AsciiValue(c) + 1);
				if (encodedString != null) ws.NextPutAll_(encodedString); else ws.NextPut_(c);
				ind1++;
			}
		}

		/// <summary>
		/// A tag ends at '&gt;', a carriage return or the end of input, and the ending character is
		/// consumed. An unknown name reports an error and emits nothing. varName is read before
		/// dispatch, because functions call ReadFunctionArgs_, which reenters this method and
		/// resets workStream.
		/// </summary>
		public virtual void PreprocessFrom_to_(CoalaStream rs, CoalaStream ws)
		{
			int c = rs.Next();
			while (c != -1)
			{
				if (c == '<')
				{
					workStream.Reset();
					bool firstFlag = true;
					string varName;
					object obj;
					do
					{
						if (firstFlag) firstFlag = false; else workStream.NextPut_(c);
						c = rs.Next();
					}
					while (c != '>' && c != CoalaCharacter.Cr && c != -1);
					varName = workStream.Contents();
					object varValue = variables.At_(varName);

					if (varValue == null)
					{
						ErrorMessage_("unknown variable or function : <" + varName + ">");
						obj = string.Empty;
					}
					else
					{
						obj = varValue;
					}
					if (obj is CoalaCollection)   // a function
					{
						CoalaCollection function = (CoalaCollection)obj;
						// A one-element descriptor calls its method with (rs, ws); a two-element
						// descriptor passes its stored int code first.
						if (function.Size() == 1) ReflectionHelper.Perform(this, (string)function.First(), new object[2] { rs, ws });
						if (function.Size() == 2) ReflectionHelper.Perform(this, (string)function.First(), new object[3] { (int)function.At_(2), rs, ws });

					}
					else
					{
						string value = (string)obj;
						if (noEncoding == 0) Encode_on_(value, ws);
						else ws.NextPutAll_(value);
					}
				}
				else
				{
					ws.NextPut_(c);
				}
				c = rs.Next();
			}
		}

		/// <summary>
		/// The expanded arguments are searched for "%%BoundingBox:" by a 1-based index, where 0
		/// means not found and the default box is used. Code 0 prints all four values separated by
		/// spaces, and 1 to 4 prints one value. Code 5 prints right minus left and 6 top minus
		/// bottom: with coords 10 20 110 220, code 5 gives 100 and code 6 gives 200.
		/// </summary>
		public void FctBoundingBox_from_on_(int code, CoalaStream rs, CoalaStream ws)
		{
			string lineArgs = ReadFunctionArgs_(rs);
			CoalaCollection coords = new CoalaCollection();
			string target = "%%BoundingBox:";
			int position = CoalaString.IndexOfSubCollection_startingAt_(lineArgs, target, 1);
			if (position == 0)
			{
				coords.AddAll_(Litteral_FctBoundingBox_from_on__1);
			}
			else
			{
				CoalaReadStream stream = CoalaString.ReadStreamOn(lineArgs);
				stream.Skip_(position + target.Length);
				for (int i = 1; i <= 4; i++)
				{
					stream.SkipSeparators();
					coords.Add(stream.ReadDouble());
				};
			}
			if (code == 0)
			{
				foreach (double coord in coords)
				{
					ws.Print_(coord);
					ws.Space();
				}
			}
			else if (code <= 4) ws.Print_((double)coords.At_(code));
			else if (code == 5) ws.Print_((double)coords.At_(3) - (double)coords.At_(1));
			else if (code == 6) ws.Print_((double)coords.At_(4) - (double)coords.At_(2));
		}

		/// <summary>
		/// The arguments are expanded first, and then the whole result goes through the encoding
		/// table.
		/// </summary>
		public void FctEncodeFrom_on_(CoalaStream rs, CoalaStream ws)
		{
			string lineArgs = ReadFunctionArgs_(rs);
			Encode_on_(lineArgs, ws);
		}

		/// <summary>
		/// The counter is raised only while the arguments are expanded, so substitutions inside
		/// them are written raw. The result is then written without encoding.
		/// </summary>
		public void FctNoEncodingFrom_on_(CoalaStream rs, CoalaStream ws)
		{
			noEncoding++;
			string lineArgs = ReadFunctionArgs_(rs);
			noEncoding--;
			ws.NextPutAll_(lineArgs);
		}

		/// <summary>
		/// An argument starting with the path separator is opened directly; otherwise each format
		/// directory is tried in order. The first file that opens has its own tags expanded into
		/// ws. If none opens, the error names the last path tried.
		/// </summary>
		public void FctReadConfigFileFrom_on_(CoalaStream rs, CoalaStream ws)
		{
			string lineArgs = ReadFunctionArgs_(rs);
			CoalaFilename filename = new CoalaFilename(lineArgs);
			CoalaStream stream;
			if (lineArgs.Length > 0 && lineArgs[0] == CoalaFilename.Separator())
			{
				stream = (new CoalaFilename(lineArgs))._ReadStream();
				if (stream != null)
				{
					PreprocessFrom_to_(stream, ws);
					stream.Close();
					return;
				}
			}
			else
			{
				foreach (CoalaFilename item in formatDirectories)
				{
					filename = item.Construct_(lineArgs);
					stream = filename._ReadStream();
					if (stream != null)
					{
						PreprocessFrom_to_(stream, ws);
						stream.Close();
						return;
					}
				}
			}
			ErrorMessage_("cannot open configuration file : " + filename.AsString());
		}

		/// <summary>
		/// A file that cannot be opened yields empty contents, which are cached just like real
		/// contents. The cache is reused only when the new filename compares equal to lastFileName
		/// under !=.
		/// </summary>
		public void FctReadFileFrom_on_(CoalaStream rs, CoalaStream ws)
		{
			CoalaFilename filename = new CoalaFilename(ReadFunctionArgs_(rs));
			if (filename != lastFileName)
			{
				lastFileName = filename;
				CoalaStream stream = filename._ReadStream();
				if (stream == null)
				{
					lastFileContents = string.Empty;
				}
				else
				{
					lastFileContents = stream.UpToEnd();
					stream.Close();
				}
			}
			ws.NextPutAll_(lastFileContents);
		}

		public void InitFunctions()
		{
			// Tag "<" maps to itself, so the input "<<>" reads the name "<" and emits a single
			// "<".
			variables.Add(new CoalaAssociation("#encode", Litteral_InitFunctions_1));
			variables.Add(new CoalaAssociation("#noencoding", Litteral_InitFunctions_2));
			variables.Add(new CoalaAssociation("#file", Litteral_InitFunctions_3));
			variables.Add(new CoalaAssociation("#configfile", Litteral_InitFunctions_4));
			variables.Add(new CoalaAssociation("#bbox", Litteral_InitFunctions_5));
			variables.Add(new CoalaAssociation("#bboxleft", Litteral_InitFunctions_6));
			variables.Add(new CoalaAssociation("#bboxbottom", Litteral_InitFunctions_7));
			variables.Add(new CoalaAssociation("#bboxright", Litteral_InitFunctions_8));
			variables.Add(new CoalaAssociation("#bboxtop", Litteral_InitFunctions_9));
			variables.Add(new CoalaAssociation("#bboxwidth", Litteral_InitFunctions_10));
			variables.Add(new CoalaAssociation("#bboxheight", Litteral_InitFunctions_11));
			variables.Add(new CoalaAssociation("<", "<"));   // permet <<nom fonction>>
		}

		/// <summary>
		/// The next character must be '('; otherwise an error is reported, that character is
		/// consumed, and an empty string is returned. Text up to the matching ')' is kept with
		/// inner parentheses, so "(a(b)c)" yields "a(b)c". The buffer is then reset and refilled
		/// with the preprocessed text. If input ends first, the part collected so far is used.
		/// </summary>
		public string ReadFunctionArgs_(CoalaStream rs)
		{
			if (rs.Next() != '(')
			{
				ErrorMessage_("syntax error : ( expected");
				return string.Empty;
			}
			int c;
			int parenthesisLevel = 1;
			CoalaStream argsWs = CoalaString.WriteStreamOn(string.Empty);
			do
			{
				c = rs.Next();
				if (c == '(') parenthesisLevel++;
				else if (c == ')') parenthesisLevel--;
				if (parenthesisLevel != 0 && c != -1) argsWs.NextPut_(c);
			}
			while ((c != ')' || parenthesisLevel != 0) && c != -1);
			string args = argsWs.Contents();
			argsWs.Reset();
			PreprocessFrom_to_(CoalaString.ReadStreamOn(args), argsWs);
			return argsWs.Contents();
		}

		/// <summary>
		/// Echoes the expanded argument followed by "()".
		/// </summary>
		public void VariableInteractiveFrom_on_(CoalaStream rs, CoalaStream ws)
		{
			string name = ReadFunctionArgs_(rs);
			ws.NextPutAll_(name);
			ws.NextPutAll_("()");
		}

		public virtual void ReadConfig()
		{
			ReadConfigSuffix();
			ReadConfigEncoding();
		}

		/// <summary>
		/// Only the first directory containing encoding.cfg is read. Each line holds a character, a
		/// separator and a replacement. With a space separator the rest of the line is taken, so
		/// "&amp; &amp;amp;" maps '&amp;' to "&amp;amp;". Any other separator closes the value and
		/// the next character is skipped, so "&lt;|[|" maps '&lt;' to "[". A later line for the
		/// same character overwrites an earlier one.
		/// </summary>
		public void ReadConfigEncoding()
		{
			CoalaFilename directory;
			CoalaExternalStream stream = null;
			directory = null;
			foreach (CoalaFilename item in formatDirectories)
			{
				stream = item.Construct_("encoding.cfg")._ReadStream();
				if (stream != null)
				{
					directory = item;
					break;
				}
			}
			if (directory == null)
			{
				return;
			}

			stream.SetLineEndConvention();
			while (!stream.AtEnd())
			{
				int entry = stream.Next();
				string encodedString;
				int separator = stream.Next();
				if (separator == CoalaCharacter.Space)
				{
					encodedString = stream.UpTo_(CoalaCharacter.Cr);
				}
				else
				{
					// value delimited by the separator character, then skip the line end
					encodedString = stream.UpTo_(separator);
					stream.Next();
				}
				encodingTable.At_put_(CoalaCharacter.AsciiValue(entry) + 1, encodedString);
			}
			stream.Close();
		}

		/// <summary>
		/// The suffix is the first line of suffix.cfg in the first directory holding one; it stays
		/// empty if none is found.
		/// </summary>
		public void ReadConfigSuffix()
		{
			CoalaExternalStream stream = null;
			CoalaFilename directory = null;
			
				foreach (CoalaFilename item in formatDirectories)
				{
					stream = item.Construct_("suffix.cfg")._ReadStream();
					if (stream != null)
					{
						directory = item;
						break;
					}
				}
			if (directory == null) return;
			suffix = stream.UpTo_((char)CoalaCharacter.Cr);
			stream.Close();
		}

		/// <summary>
		/// The message goes to the editor output, and processing continues afterwards.
		/// </summary>
		public void ErrorMessage_(string aString)
		{
			GlobalContext.Cr();
			EditeurGlobalContext._Show("Doc : ");
			EditeurGlobalContext._Show(aString);
		}

		public virtual void ResetFastAccess()
		{
		}

		/// <summary>
		/// Items keep argument order; this class reads them with 1-based At_.
		/// </summary>
		private static CoalaCollection NewLitteral(params object[] items)
		{
			CoalaCollection collection = new CoalaCollection();
			foreach (object item in items) collection.Add(item);
			return collection;
		}

		private static readonly CoalaCollection Litteral_SetArg_to__1 = NewLitteral("$1", "$2", "$3", "$4", "$5", "$6", "$7", "$8", "$9", "$10");

		/// <summary>
		/// FctBoundingBox_from_on_ uses these values when its arguments hold no bounding-box tag.
		/// </summary>
		private static readonly CoalaCollection Litteral_FctBoundingBox_from_on__1 = NewLitteral(0d, 0d, 595.276, 841.89);

		private static readonly CoalaCollection Litteral_InitFunctions_1 = NewLitteral("fctEncodeFrom:on:");

		private static readonly CoalaCollection Litteral_InitFunctions_2 = NewLitteral("fctNoEncodingFrom:on:");

		private static readonly CoalaCollection Litteral_InitFunctions_3 = NewLitteral("fctReadFileFrom:on:");

		private static readonly CoalaCollection Litteral_InitFunctions_4 = NewLitteral("fctReadConfigFileFrom:on:");

		/// <summary>
		/// The second element is the code that selects which bounding-box value is printed.
		/// </summary>
		private static readonly CoalaCollection Litteral_InitFunctions_5 = NewLitteral("fctBoundingBox:from:on:", 0);

		private static readonly CoalaCollection Litteral_InitFunctions_6 = NewLitteral("fctBoundingBox:from:on:", 1);

		private static readonly CoalaCollection Litteral_InitFunctions_7 = NewLitteral("fctBoundingBox:from:on:", 2);

		private static readonly CoalaCollection Litteral_InitFunctions_8 = NewLitteral("fctBoundingBox:from:on:", 3);

		private static readonly CoalaCollection Litteral_InitFunctions_9 = NewLitteral("fctBoundingBox:from:on:", 4);

		private static readonly CoalaCollection Litteral_InitFunctions_10 = NewLitteral("fctBoundingBox:from:on:", 5);

		private static readonly CoalaCollection Litteral_InitFunctions_11 = NewLitteral("fctBoundingBox:from:on:", 6);

		public static EasyDocClass easyDocClass = new EasyDocClass();

		public override CoalaClass ThisClass
		{
			get
			{
				return easyDocClass;
			}
		}
	}

	public class EasyDocClass : CoalaClass
	{
		/// <summary>
		/// The instance is created through NewInstance and then given Format_, so its config and
		/// function tags are loaded.
		/// </summary>
		public virtual EasyDoc _Format_(CoalaFilename formatDirectory)
		{
			EasyDoc docHandler = (EasyDoc)NewInstance();
			docHandler.Format_(formatDirectory);
			return docHandler;
		}

		public override object NewInstance()
		{
			return new EasyDoc();
		}
	}
}
