/*
 * Provides string helpers and the string domains. The parsing helpers share a UbiParsePosition:
 * each reads from pos.Index, most skip whitespace first, and each leaves the index past what it
 * consumed, so calls can be chained over one string. The quoting, escaping and comparison helpers
 * serve SQL, XML, URLs and expressions. Domain holds a maximum length, a comparison mode, a
 * character constraint and password and unicode flags, all folded into its key so Make can reuse
 * an instance. Its comparisons switch on the mode, and UbiMemo derives an unlimited variant mapped
 * to the dialect's memo type.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Text;
using System.Web;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Expressions;

namespace Valdera.Kernel.Core
{
	/// <summary>
	/// Static string helpers (parsing, quoting, escaping) and the string domains.
	/// </summary>
	public static class UbiString
	{
		/// <summary>
		/// One shared zero-length array, so callers need not allocate an empty one.
		/// </summary>
		public static readonly string[] EmptyArray = new string[0];

		/// <summary>
		/// 255 characters, nullable, default comparison and no character constraint.
		/// </summary>
		public static readonly Domain DefaultDomain = Domain.Make(255, true);

		//=============================================================================...
		// Parsing, from a position that moves past what was read.

		public static void ParseSpaces(string s, UbiParsePosition pos)
		{
			int i = pos.Index;
			// char.IsWhiteSpace also covers tabs and line ends; at the end of s the index stops at
			// s.Length.
			while (i < s.Length && char.IsWhiteSpace(s[i]))
				i++;
			pos.Index = i;
		}

		/// <summary>
		/// Skips spaces; if str follows, moves past it and returns true.
		/// </summary>
		public static bool ParseOptional(string s, string str, UbiParsePosition pos)
		{
			// Spaces are consumed even when str does not follow, so pos moves on a false return
			// too.
			ParseSpaces(s, pos);
			if (string.CompareOrdinal(s, pos.Index, str, 0, str.Length) == 0 && pos.Index + str.Length <= s.Length)
			{
				pos.Index += str.Length;
				return true;
			}
			return false;
		}

		public static void ParseMandatory(string s, string str, UbiParsePosition pos)
		{
			// The reported index is the one after the skipped spaces.
			if (!ParseOptional(s, str, pos))
				throw new UbiException(UbiCoreStringsBase.StringParsingError + ": '" + str + "' expected at " + pos.Index + " in " + s);
		}

		/// <summary>
		/// Reads an identifier (letters, digits, '_' and '.') after spaces.
		/// </summary>
		public static string ParseWord(string s, UbiParsePosition pos, char[] extraChars = null)
		{
			ParseSpaces(s, pos);
			int start = pos.Index;
			int i = start;
			// Only letters, digits and '_' are taken unless extraChars adds more, so '.' belongs
			// to a word only when it is passed there. When no such character follows, an empty
			// string comes back.
			while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || (extraChars != null && System.Array.IndexOf(extraChars, s[i]) >= 0)))
				i++;
			pos.Index = i;
			return s.Substring(start, i - start);
		}

		/// <summary>
		/// Reads a number (sign, digits, decimal point, exponent) after spaces.
		/// </summary>
		public static string ParseNumber(string s, UbiParsePosition pos)
		{
			ParseSpaces(s, pos);
			int start = pos.Index;
			int i = start;
			if (i < s.Length && (s[i] == '-' || s[i] == '+'))
				i++;
			// Digits and dots are taken in any order and the text is not validated: "1.2.3", a
			// lone "-" or "1e" come back as they are.
			while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.'))
				i++;
			if (i < s.Length && (s[i] == 'e' || s[i] == 'E'))
			{
				i++;
				if (i < s.Length && (s[i] == '-' || s[i] == '+'))
					i++;
				while (i < s.Length && char.IsDigit(s[i]))
					i++;
			}
			pos.Index = i;
			return s.Substring(start, i - start);
		}

		/// <summary>
		/// Reads a string in double quotes, where a backslash escapes the next character.
		/// </summary>
		public static string ParseQuotedString(string s, UbiParsePosition pos)
		{
			ParseMandatory(s, "\"", pos);
			StringBuilder sb = new StringBuilder();
			int i = pos.Index;
			while (i < s.Length && s[i] != '"')
			{
				// A backslash only makes the next character literal, with no translation: \" gives
				// a quote and \n gives the letter n. A backslash as the last character is kept as
				// it is.
				if (s[i] == '\\' && i + 1 < s.Length)
					i++;
				sb.Append(s[i++]);
			}
			// Running out of text before the closing quote throws; otherwise pos ends just past
			// that quote.
			if (i >= s.Length)
				throw new UbiException(UbiCoreStringsBase.StringIsNotClosed + ": " + s);
			pos.Index = i + 1;
			return sb.ToString();
		}

		/// <summary>
		/// Reads a string in single quotes, where two quotes stand for one (SQL style).
		/// </summary>
		public static string ParseSqlQuoted(string s, UbiParsePosition pos)
		{
			ParseMandatory(s, "'", pos);
			StringBuilder sb = new StringBuilder();
			int i = pos.Index;
			while (true)
			{
				if (i >= s.Length)
					throw new UbiException(UbiCoreStringsBase.StringIsNotClosed + ": " + s);
				if (s[i] == '\'')
				{
					// A doubled quote adds one quote and reading goes on, so 'it''s' reads as
					// it's; a single quote ends the string.
					if (i + 1 < s.Length && s[i + 1] == '\'')
					{
						sb.Append('\'');
						i += 2;
						continue;
					}
					break;
				}
				sb.Append(s[i++]);
			}
			pos.Index = i + 1;
			return sb.ToString();
		}

		/// <summary>
		/// Reads up to the next separator not preceded by the escape character, and moves past it.
		/// </summary>
		public static string ParseSeparator(string s, char separator, char escape, UbiParsePosition pos)
		{
			StringBuilder sb = new StringBuilder();
			int i = pos.Index;
			// Spaces are not skipped here, and the escape character is dropped: with ';' and '\',
			// the text a\;b;c gives "a;b" and leaves pos on 'c'.
			while (i < s.Length && s[i] != separator)
			{
				if (s[i] == escape && i + 1 < s.Length)
					i++;
				sb.Append(s[i++]);
			}
			// Math.Min keeps pos at s.Length when the text ends without a separator; an empty
			// field gives "".
			pos.Index = Math.Min(i + 1, s.Length);
			return sb.ToString();
		}

		/// <summary>
		/// Appends value, with separator and escape characters escaped, then the separator.
		/// </summary>
		public static void FormatSeparator(string value, char separator, char escape, StringBuilder buff)
		{
			// A null value is written as an empty field, which ParseSeparator reads back as "" and
			// not null; with ';' and '\', "a;b" is written as a\;b; .
			if (value != null)
			{
				foreach (char c in value)
				{
					if (c == separator || c == escape)
						buff.Append(escape);
					buff.Append(c);
				}
			}
			buff.Append(separator);
		}

		//=============================================================================...
		// Quoting and escaping

		/// <summary>
		/// Quotes for the expression parser and SQL: 'it''s'.
		/// </summary>
		public static string Quote(this string s)
		{
			// Null quotes as ''; as an extension method it can be called as s.Quote().
			return "'" + (s ?? "").Replace("'", "''") + "'";
		}

		public static string QuoteTrim(string s)
		{
			return Quote(s?.Trim());
		}

		public static string SqlEscape(string s)
		{
			// Only doubles the quotes, without adding the surrounding ones; s must not be null.
			return s.Replace("'", "''");
		}

		public static string XmlEscape(this string s, bool escapeQuotes = false)
		{
			if (s == null)
				return "";
			StringBuilder sb = new StringBuilder(s.Length);
			foreach (char c in s)
			{
				switch (c)
				{
					case '&': sb.Append("&amp;"); break;
					case '<': sb.Append("&lt;"); break;
					case '>': sb.Append("&gt;"); break;
					// Quotes are escaped only on request, as inside attribute values: a<"b" gives
					// a&lt;"b", or a&lt;&quot;b&quot; with escapeQuotes.
					case '"': sb.Append(escapeQuotes ? "&quot;" : "\""); break;
					case '\'': sb.Append(escapeQuotes ? "&apos;" : "'"); break;
					default: sb.Append(c); break;
				}
			}
			return sb.ToString();
		}

		public static string UrlEncode(string s)
		{
			// HttpUtility encodes a space as '+'.
			return HttpUtility.UrlEncode(s);
		}

		/// <summary>
		/// Proxy passwords stored with "{crypt}" are not readable here: their encoding is not part
		/// of this code base.
		/// </summary>
		public static string PasswordDecode(string s)
		{
			throw new UbiException("Encoded proxy passwords ({crypt}) are not supported: store the password itself");
		}

		//=============================================================================...
		// Other helpers

		/// <summary>
		/// Java-style substring: from begin up to (not including) end.
		/// </summary>
		public static string SubString(string s, int begin, int end)
		{
			// end is exclusive: ("hello", 1, 3) gives "el".
			return s.Substring(begin, end - begin);
		}

		public static string Truncate(string s, int maxLength)
		{
			// s must not be null here, unlike in the overload below.
			return s.Length > maxLength ? s.Substring(0, maxLength) : s;
		}

		/// <summary>
		/// The first maxLength characters, followed by "..." when cut and addEllipsis; null stays null.
		/// </summary>
		public static string Truncate(this string s, int maxLength, bool addEllipsis)
		{
			// When the text is cut and the ellipsis added, the result is maxLength + 3 long:
			// ("abcdef", 3, true) gives "abc...".
			return s == null || s.Length <= maxLength ? s : s.Substring(0, maxLength) + (addEllipsis ? "..." : "");
		}

		public static string Trim(string s)
		{
			return s?.Trim();
		}

		/// <summary>
		/// Removes the spaces at the end only.
		/// </summary>
		public static string TailTrim(string s)
		{
			// Only ' ' is removed; tabs and line ends stay.
			return s?.TrimEnd(' ');
		}

		public static string PadLeft(string s, int length, char c)
		{
			return s.PadLeft(length, c);
		}

		public static string NullIfEmpty(string s)
		{
			return string.IsNullOrEmpty(s) ? null : s;
		}

		public static bool IsBlankOrEmpty(string s)
		{
			return string.IsNullOrWhiteSpace(s);
		}

		public static bool IsDigitsOnly(string s)
		{
			// Only ASCII 0 to 9 count, unlike char.IsDigit; null and "" give false.
			if (string.IsNullOrEmpty(s))
				return false;
			foreach (char c in s)
				if (c < '0' || c > '9')
					return false;
			return true;
		}

		public static string Capitalize(string s)
		{
			return string.IsNullOrEmpty(s) ? s : char.ToUpperInvariant(s[0]) + s.Substring(1);
		}

		public static string Decapitalize(string s)
		{
			return string.IsNullOrEmpty(s) ? s : char.ToLowerInvariant(s[0]) + s.Substring(1);
		}

		/// <summary>
		/// Keeps letters and digits, every other character becoming '_'.
		/// </summary>
		public static string ToIdentifier(string s)
		{
			StringBuilder sb = new StringBuilder(s.Length);
			// Length is kept and a leading digit stays: "a-b c" gives "a_b_c".
			foreach (char c in s)
				sb.Append(char.IsLetterOrDigit(c) ? c : '_');
			return sb.ToString();
		}

		/// <summary>
		/// Replaces every kind of line end (\r\n, \r, \n) by newline.
		/// </summary>
		public static string ConvertNewlines(string s, string newline)
		{
			// The order matters. \r\n becomes \n first so it is not counted as two line ends, then
			// each lone \r does, then every \n takes the new form, so "a\r\nb\rc" gives a, b and c
			// joined by newline. Null stays null.
			return s?.Replace("\r\n", "\n").Replace('\r', '\n').Replace("\n", newline);
		}

		public static byte[] ToUtfBytes(string s)
		{
			return Encoding.UTF8.GetBytes(s);
		}

		public static string FromUtfBytes(byte[] bytes)
		{
			return Encoding.UTF8.GetString(bytes);
		}

		public static string FromUtfBytes(byte[] bytes, int offset, int length)
		{
			return Encoding.UTF8.GetString(bytes, offset, length);
		}

		public static string[] Array(ICollection collection)
		{
			string[] result = new string[collection.Count];
			// Every element must be a string for CopyTo into a string array.
			collection.CopyTo(result, 0);
			return result;
		}

		//=============================================================================...
		// Comparisons called from expressions

		public static int PrefixCompare(string s, string prefix, bool ignoreCase)
		{
			if (s == null)
				return prefix == null ? 0 : -1;
			// s is cut to the prefix's length, so 0 means s starts with prefix in the current
			// culture: ("abcdef", "abc") gives 0 and ("ab", "abc") a negative number. A null s
			// gives 0 only against a null prefix.
			if (s.Length > prefix.Length)
				s = s.Substring(0, prefix.Length);
			return string.Compare(s, prefix, ignoreCase ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture);
		}

		public static bool StartsWith(string s, string str, bool ignoreCase)
		{
			// These three use the current culture, and a null s is never a match.
			return s != null && s.StartsWith(str, ignoreCase ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture);
		}

		public static bool EndsWith(string s, string str, bool ignoreCase)
		{
			return s != null && s.EndsWith(str, ignoreCase ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture);
		}

		public static bool Contains(string s, string str, bool ignoreCase)
		{
			return s != null && s.IndexOf(str, ignoreCase ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture) >= 0;
		}

		/// <summary>
		/// Matches a pattern where '*' stands for any text and '?' for one character.
		/// </summary>
		public static bool Matches(string s, string pattern, bool ignoreCase)
		{
			if (s == null)
				return false;
			// The pattern is escaped first, so only the escaped '*' and '?' become wildcards and
			// every other character stays literal, and the anchors make it match the whole string:
			// "a*.txt" matches "abc.txt" but not "abc.txt.bak".
			string regex = "^" + System.Text.RegularExpressions.Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$";
			return System.Text.RegularExpressions.Regex.IsMatch(s, regex, ignoreCase ? System.Text.RegularExpressions.RegexOptions.IgnoreCase : System.Text.RegularExpressions.RegexOptions.None);
		}

		/// <summary>
		/// Compares case and accent insensitively.
		/// </summary>
		internal static int CompareCIAI(string s1, string s2)
		{
			// IgnoreNonSpace drops accents, so "Été" and "ete" compare as 0.
			return CultureInfo.InvariantCulture.CompareInfo.Compare(s1, s2, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace);
		}

		//=============================================================================...

		/// <summary>
		/// A string domain: maximum length, comparison mode, character constraint, password and
		/// unicode flags.
		/// </summary>
		[Serializable]
		public class Domain : UbiDomain
		{
			/// <summary>
			/// Only four values exist and every other name is an alias of one of them, so a switch
			/// on CmpEnum sees only CmpDefault, CmpRaw, CmpUpper and Cmp_CIAI.
			/// </summary>
			public enum CmpEnum
			{
				CmpDefault = 0,
				CmpRaw = 1,
				CmpUpper = 2,
				Cmp_CIAI = 3,
				// Names the callers use, by meaning: exact, case insensitive, case and accent
				// insensitive, anything else the default comparison.
				Exact = CmpRaw,
				Case = CmpRaw,
				Sensitive = CmpRaw,
				FullyCaseSensitive = CmpRaw,
				CaseMatters = CmpRaw,
				CmpMatchCase = CmpRaw,
				Ordinal = CmpRaw,
				Bytes = CmpRaw,
				CharByChar = CmpRaw,
				PhysicalCmp = CmpRaw,
				PreciseCmp = CmpRaw,
				ByOrdinalComparison = CmpRaw,
				Cs = CmpRaw,
				CaseAccentSensitive = CmpRaw,
				CaseAccent = CmpRaw,
				CmpPerAscii = CmpRaw,
				CaseInsensitive = CmpUpper,
				CI = CmpUpper,
				Ci = CmpUpper,
				CmpCI = CmpUpper,
				uCI = CmpUpper,
				NoCase = CmpUpper,
				CMP_NoCase = CmpUpper,
				Insensitive = CmpUpper,
				INSENSITIVE = CmpUpper,
				CASE_INSENSITIVE = CmpUpper,
				IgnoreCase = CmpUpper,
				IgCaseSensitive = CmpUpper,
				UnicodeLexicalIgnoreCase = CmpUpper,
				Fold = CmpUpper,
				PASCAL = CmpUpper,
				I = CmpUpper,
				Ignore = CmpUpper,
				CaseAndAccentInsensitive = Cmp_CIAI,
				NonAccentuatedCI = Cmp_CIAI,
				IgnoreAccentsAndASCIIWithIndex = Cmp_CIAI,
				UpperIgnoringAccent = Cmp_CIAI,
				CI_AI_AS = Cmp_CIAI,
				CiAi = Cmp_CIAI,
				DefaultNoAccentsOrCase = Cmp_CIAI,
				Accent = Cmp_CIAI,
				Indiff = Cmp_CIAI,
				Alpha = CmpDefault,
				AlphaNum = CmpDefault,
				AsciiWithSpace = CmpDefault,
				Auto = CmpDefault,
				Backward = CmpDefault,
				Char = CmpDefault,
				Cmp = CmpDefault,
				Cmp3 = CmpDefault,
				CmpAlphabetical = CmpDefault,
				CmpInclusive = CmpDefault,
				Code = CmpDefault,
				Contains = CmpDefault,
				DBCS = CmpDefault,
				DEFAULT = CmpDefault,
				Default = CmpDefault,
				Different = CmpDefault,
				EQ = CmpDefault,
				Eq = CmpDefault,
				EqNull = CmpDefault,
				Equal = CmpDefault,
				Equality = CmpDefault,
				Equals = CmpDefault,
				EqualsOnly = CmpDefault,
				Equiv = CmpDefault,
				GEQ = CmpDefault,
				Ge = CmpDefault,
				GreaterOrEqual = CmpDefault,
				ISOLettersDigits = CmpDefault,
				In = CmpDefault,
				Length = CmpDefault,
				Less = CmpDefault,
				LetterNumberDash = CmpDefault,
				Like = CmpDefault,
				LikeEx = CmpDefault,
				LogiqueOnly = CmpDefault,
				Max = CmpDefault,
				Min = CmpDefault,
				Minimal = CmpDefault,
				NE = CmpDefault,
				NONE = CmpDefault,
				NoCmp = CmpDefault,
				NoComplement = CmpDefault,
				None = CmpDefault,
				ReducedEqNull = CmpDefault,
				Redundant = CmpDefault,
				SameAsDbEngine = CmpDefault,
				Signed = CmpDefault,
				Size = CmpDefault,
				Smart = CmpDefault,
				Text = CmpDefault,
				Unicode = CmpDefault,
				UserChars = CmpDefault,
				ge = CmpDefault
			}

			/// <summary>
			/// Three values with aliases; the constraint is stored in CharConstraint and is part of
			/// the domain key.
			/// </summary>
			public enum CharConstraintEnum
			{
				None = 0,
				Ascii = 1,
				AlphaNum = 2,
				// Names the callers use, by meaning.
				ASCII = Ascii,
				All = None,
				AllCharsAllowed = None,
				AlphaNumeric = AlphaNum,
				Alphanumeric = AlphaNum,
				AlphanumericString = AlphaNum,
				Any = None,
				AnyChar = None,
				AnyCharacter = None,
				AnyString = None,
				Anything = None,
				CharAlphaNum = AlphaNum,
				CharConstraintNone = None,
				CharsAllowed = None,
				ContraintAucun = None,
				DbCharacterSet = Ascii,
				Default = None,
				DefaultConstraint = None,
				Everything = None,
				IsoLatin1 = Ascii,
				Latin = Ascii,
				NONE = None,
				NOTSPEC = None,
				NO_LIMIT = None,
				No = None,
				NoConstraint = None,
				NoLeadingSpace = None,
				OnlyLetterAndDigits = AlphaNum,
				Ordinary = None,
				Printable = Ascii,
				Text = None,
				Unconstrained = None,
				Unicode = None,
				Unlimited = None,
				Unrestricted = None,
				UpperCase512 = None,
				User = None,
				Utf8SQLStrict = None,
				nothing = None
			}

			/// <summary>
			/// Domains built this way are never unicode.
			/// </summary>
			protected internal Domain(string name, int maxLength, CmpEnum cmp, CharConstraintEnum charConstraint, bool isPassword, bool isNullable)
				: this(name, maxLength, cmp, charConstraint, isPassword, isNullable, false)
			{
			}

			/// <summary>
			/// The key's extra part comes from MakeExtra, so a domain with any different setting
			/// gets a different key.
			/// </summary>
			protected internal Domain(string name, int maxLength, CmpEnum cmp, CharConstraintEnum charConstraint, bool isPassword, bool isNullable, bool isUnicode)
				: base(UbiType.String, typeof(string), MakeKey(typeof(string), isNullable, MakeExtra(name, maxLength, cmp, charConstraint, isPassword, isUnicode)), isNullable)
			{
				MaxLength = maxLength;
				Cmp = cmp;
				CharConstraint = charConstraint;
				IsPassword = isPassword;
				IsUnicode = isUnicode;
			}

			private static string MakeExtra(string name, int maxLength, CmpEnum cmp, CharConstraintEnum charConstraint, bool isPassword, bool isUnicode)
			{
				// Writes the optional name and a comma, then maxLength, then the enum names of cmp
				// and charConstraint, then ",password" and ",unicode" when set. Aliases share a
				// value, so Make(..., CmpEnum.CI) and Make(..., CmpEnum.CmpUpper) build the same
				// key.
				return (name != null ? name + "," : "") + maxLength + "," + cmp + "," + charConstraint + (isPassword ? ",password" : "") + (isUnicode ? ",unicode" : "");
			}

			public static Domain Make(int maxLength)
			{
				return Make(maxLength, CmpEnum.CmpDefault, CharConstraintEnum.None, false, true, false);
			}

			public static Domain Make(int maxLength, bool isNullable)
			{
				return Make(maxLength, CmpEnum.CmpDefault, CharConstraintEnum.None, false, isNullable, false);
			}

			public static Domain Make(int maxLength, CmpEnum cmp)
			{
				return Make(maxLength, cmp, CharConstraintEnum.None, false, true, false);
			}

			/// <summary>
			/// Unlike the overloads above, this one makes a non-nullable domain.
			/// </summary>
			public static Domain Make(int maxLength, CmpEnum cmp, CharConstraintEnum charConstraint)
			{
				return Make(maxLength, cmp, charConstraint, false, false, false);
			}

			public static Domain Make(int maxLength, CmpEnum cmp, CharConstraintEnum charConstraint, bool isPassword, bool isNullable)
			{
				return Make(maxLength, cmp, charConstraint, isPassword, isNullable, false);
			}

			/// <summary>
			/// The domain of these settings; one instance per combination.
			/// </summary>
			public static Domain Make(int maxLength, CmpEnum cmp, CharConstraintEnum charConstraint, bool isPassword, bool isNullable, bool isUnicode)
			{
				string key = MakeKey(typeof(string), isNullable, MakeExtra(null, maxLength, cmp, charConstraint, isPassword, isUnicode));
				// name is always null on this path, so domains built with a name, like UbiMemo's,
				// never match here.
				return Lookup(key) as Domain ?? new Domain(null, maxLength, cmp, charConstraint, isPassword, isNullable, isUnicode);
			}

			public int MaxLength { get; }

			public CmpEnum Cmp { get; }

			public CharConstraintEnum CharConstraint { get; }

			public bool IsPassword { get; }

			public bool IsUnicode { get; }

			/// <summary>
			/// Counted in characters, as MaxLength is.
			/// </summary>
			public override int StorageSize => MaxLength;

			public override int EditMaxLength => MaxLength;

			public override bool IsPrimitiveType => true;

			public override object DefaultValue => IsNullable ? null : "";

			public override UbiDomain MakeNullable()
			{
				return IsNullable ? this : Make(MaxLength, Cmp, CharConstraint, IsPassword, true, IsUnicode);
			}

			public override string GetSqlTypeString(SbfSqlDialect dialect)
			{
				return IsUnicode ? dialect.GetUnicodeStringTypeString(MaxLength) : dialect.GetStringTypeString(MaxLength);
			}

			public override object GetSqlValue(UbiCache cache, SbfSqlDialect dialect, UbiSqlResultSet rs, int colIndex)
			{
				// NULL is checked whatever the nullability.
				if (rs.IsNull(colIndex))
					return null;
				return dialect.GetString(rs, colIndex);
			}

			public override void FillDbParameter(SbfSqlDialect dialect, IDbDataParameter parameter)
			{
				dialect.FillStringParameter(parameter, this);
			}

			internal override void PutSqlValue(SbfSqlDialect dialect, object val, IDbDataParameter parameter)
			{
				dialect.PutString((string)val, parameter);
			}

			public override object ParseValue(string s)
			{
				// Text is taken as it is: "" stays "" and does not become null, even on a nullable
				// domain.
				return s;
			}

			public override string FormatSqlValue(SbfSqlDialect dialect, object val)
			{
				return dialect.FormatString((string)val);
			}

			public override string FormatValue(object val)
			{
				// A value that is not a string throws InvalidCastException.
				return (string)val;
			}

			public override object ConvertValue(object val)
			{
				// Uses the object's own ToString, so numbers follow the current culture.
				return val?.ToString();
			}

			public override int CompareValues(object val1, object val2)
			{
				return CompareValues(val1, val2, CmpEnum.CmpDefault);
			}

			/// <summary>
			/// Compares with the given mode; CmpDefault uses this domain's own mode. Null sorts first.
			/// </summary>
			public int CompareValues(object val1, object val2, CmpEnum cmp)
			{
				if (val1 == val2)
					return 0;
				if (val1 == null)
					return -1;
				if (val2 == null)
					return 1;
				if (cmp == CmpEnum.CmpDefault)
					cmp = Cmp;
				string s1 = (string)val1;
				string s2 = (string)val2;
				// CmpRaw compares UTF-16 code units, so "B" < "a" (66 < 97); CmpUpper does the
				// same after upper-casing both; Cmp_CIAI ignores case and accents; the default
				// follows the current culture, where "a" < "B".
				switch (cmp)
				{
					case CmpEnum.CmpUpper:
						return string.CompareOrdinal(s1.ToUpperInvariant(), s2.ToUpperInvariant());
					case CmpEnum.Cmp_CIAI:
						return CompareCIAI(s1, s2);
					case CmpEnum.CmpRaw:
						return string.CompareOrdinal(s1, s2);
					default:
						return string.Compare(s1, s2, StringComparison.CurrentCulture);
				}
			}

			private CompareOptions GetCompareOptions(CmpEnum cmp)
			{
				// CmpUpper maps to OrdinalIgnoreCase here, while CompareValues upper-cases and
				// then compares ordinally; the default mode maps to None.
				switch (cmp == CmpEnum.CmpDefault ? Cmp : cmp)
				{
					case CmpEnum.CmpUpper:
						return CompareOptions.OrdinalIgnoreCase;
					case CmpEnum.Cmp_CIAI:
						return CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace;
					case CmpEnum.CmpRaw:
						return CompareOptions.Ordinal;
					default:
						return CompareOptions.None;
				}
			}

			/// <summary>
			/// StartsWith, EndsWith and Contains with the given comparison mode (CmpDefault: this domain's); a null string never matches.
			/// </summary>
			public bool StartsWith(string s, string value, CmpEnum cmp)
			{
				// These use the invariant culture's CompareInfo, so the default mode here is
				// culture-aware with the invariant culture rather than the current one used by
				// CompareValues; a null value never matches.
				return s != null && value != null && CultureInfo.InvariantCulture.CompareInfo.IsPrefix(s, value, GetCompareOptions(cmp));
			}

			public bool EndsWith(string s, string value, CmpEnum cmp)
			{
				return s != null && value != null && CultureInfo.InvariantCulture.CompareInfo.IsSuffix(s, value, GetCompareOptions(cmp));
			}

			public bool Contains(string s, string value, CmpEnum cmp)
			{
				return s != null && value != null && CultureInfo.InvariantCulture.CompareInfo.IndexOf(s, value, GetCompareOptions(cmp)) >= 0;
			}

			public override object EvalBinary(UbiOperator op, object val1, object val2)
			{
				// Plus and Concat both concatenate, and a null operand counts as empty: null + "a"
				// gives "a" and two nulls give "".
				if (op.Code == UbiOperator.Concat || op.Code == UbiOperator.Plus)
					return (string)val1 + (string)val2;
				throw UbiCore.InternalError("Invalid op: " + op);
			}

			/// <summary>
			/// Only MaxLength appears; the other settings are not written out.
			/// </summary>
			public override string SourceString => "UbiString.Domain.Make(" + MaxLength + ")";

			public override string SDataType => "string";
		}
	}

	/// <summary>
	/// Long texts: a string domain without length limit, stored in the dialect's memo type.
	/// </summary>
	public static class UbiMemo
	{
		public static readonly Domain DefaultDomain = Domain.Make(true);

		[Serializable]
		public sealed class Domain : UbiString.Domain
		{
			/// <summary>
			/// Named "Memo" with int.MaxValue as length, so StorageSize and EditMaxLength are
			/// int.MaxValue.
			/// </summary>
			private Domain(bool isNullable) : base("Memo", int.MaxValue, CmpEnum.CmpDefault, CharConstraintEnum.None, false, isNullable)
			{
			}

			public static Domain Make(bool isNullable)
			{
				// The key is spelled to equal the one the constructor derives through MakeExtra
				// (name, length, comparison and constraint, with no password or unicode part), so
				// a Lookup hit has the same settings.
				return Lookup(MakeKey(typeof(string), isNullable, "Memo," + int.MaxValue + "," + CmpEnum.CmpDefault + "," + CharConstraintEnum.None)) as Domain ?? new Domain(isNullable);
			}

			public override UbiDomain MakeNullable()
			{
				return Make(true);
			}

			public override string GetSqlTypeString(SbfSqlDialect dialect)
			{
				// The dialect's memo type replaces the length-based string type.
				return dialect.MemoTypeString;
			}

			public override string SourceString => "UbiMemo.Domain.Make(" + (IsNullable ? "true" : "false") + ")";
		}
	}
}
