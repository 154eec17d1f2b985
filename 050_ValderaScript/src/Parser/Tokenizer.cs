/*
 * Splits source text into tokens one line at a time, and takes date, time and number separators
 * from a culture. The leading tabs of each line set its indentation. The first character of each
 * token picks the routine that reads it to its end, and the spaces between tokens are counted.
 * LineText, LineNumber, Indentation and SpacesBefore are shared state that each Token constructor
 * reads, so they must be current before a token is created. Errors go into the compilation
 * result's diagnoses when there is a result and are thrown otherwise; an error inside a token
 * abandons the rest of its line.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.IO;

using Valdera.Script.Helpers;
using Valdera.Script.Compiler;
using Valdera.Script.Interface;

namespace Valdera.Script.Parser
{
    internal sealed class Tokenizer
    {
        private CompilationContext _context;
        readonly CultureInfo _culture;
        List<Token> _tokens;

        internal Tokenizer(CultureInfo culture)
        {
            _culture = culture;
        }

        internal string SourceName { get { return _context.SourceName; } }
        internal string LineText { get; private set; }
        internal int LineNumber { get; private set; }
        internal int Indentation { get; private set; }

        internal int SpacesBefore { get; private set; }
        /// <summary>
        /// Null before the first token of a call; the Token constructor uses it to link the
        /// previous token to the new one.
        /// </summary>
        internal Token LastToken { get { return _tokens.Count != 0 ? _tokens[_tokens.Count - 1] : null; } }

        internal List<Token> Tokenize(CompilationContext context, string text)
        {
            return Tokenize(context, new StringReader(text));
        }

        internal List<Token> Tokenize(CompilationContext context, TextReader reader)
        {
            _context = context;
            _tokens = new List<Token>();
            LineNumber = 0;
			
            // Each call starts a new token list, and because the count is incremented before
            // parsing, line numbers start at 1.
            while ((LineText = reader.ReadLine()) != null)
            {
                ++LineNumber;
                _parseLine();
            }

            return _tokens;
        }

        private void _parseLine()
        {
            // spaces prefix
            SpacesBefore = 1;

            // SpacesBefore starts at 1 and grows by one per leading tab, so a first token after
            // two tabs reports 3; other whitespace after the tabs is skipped without being
            // counted.
            int prevIndentation = Indentation;

            Indentation = 0;
            while (Indentation < LineText.Length && LineText[Indentation] == '\t')
            {
                ++SpacesBefore;

                ++Indentation;
            }
            // A line may go at most one tab deeper than the line before it, and an empty line
            // resets Indentation to 0. Going from 1 to 3 tabs flags offsets 2 to 3, the third tab,
            // and tokenizing goes on.
            if (Indentation > prevIndentation + 1)
                _addError(prevIndentation + 1, Indentation, ParserStrings.IndentationTooDeep);

            // tokenise
            int n = LineText.Length;

            int i = Indentation;
            if (i < n && char.IsWhiteSpace(LineText[i]))
            {
                _addError(i, i + 1, ParserStrings.WhitespaceError);

                ++i;
                while (i < n && char.IsWhiteSpace(LineText[i]))
                    ++i;
            }

            while (i < n)
            {
                i = _parseToken(i);

                // Resets SpacesBefore to the width of the gap before the next token, so in a  b
                // the token b gets 2.
                i = _skipSpaces(i);
            }
        }

        private int _skipSpaces(int i)
        {
            SpacesBefore = 0;
            for (; i < LineText.Length; ++i)

            {
                char ch = LineText[i];
                if (!char.IsWhiteSpace(ch))
                    break;
                ++SpacesBefore;
            }
            return i;
        }

        private int _skipDigits(int i)
        {
            // Clamps the start to the line length, so callers may pass a start one past the end of
            // the line.
            for (i = Math.Min(i, LineText.Length); i < LineText.Length; ++i)
            {
                char ch = LineText[i];
                if (!char.IsDigit(ch))
                    break;
            }
            return i;
        }

        private bool _matches(string str, ref int i)
        {
            // Compares character by character; on a mismatch i is left unchanged, and an empty str
            // always matches without moving i.
            for (int j = 0; j < str.Length; ++j)
                if (i + j >= LineText.Length || str[j] != LineText[i + j])
                    return false;

            i += str.Length;
            return true;
        }

        private int _parseToken(int i)
        {
            char ch = LineText[i];

            // word
            if (char.IsLetter(ch) || ch == '_')
                return _parseWord(i);

            // number
            if (char.IsDigit(ch))
                return _parseNumber(i);

            // Either quote character opens a string literal that the same character must close.
            if (ch == '\'' || ch == '"')
                return _parseQuoted(i);
            
            // comment
            if (ch == '/' && i+1 < LineText.Length && LineText[i + 1] == '/')
                return _parseComment(i);

            // Anything else, operators and punctuation included, becomes a one-character token, so
            // <= yields two tokens.
            return _parseCharacter(i);
        }

        private bool _isWordChar(char ch)
        {
            // Hyphen and apostrophe count as word characters after the first character, so a-b is
            // one word.
            return ch == '_' || char.IsLetterOrDigit(ch) || ch == '-' || ch == '\'';
        }

        private int _parseWord(int i)
        {
            // A lowercase first character makes a keyword; an uppercase letter or _ makes an
            // identifier.
            bool isKeyword = char.IsLower(LineText[i]);

            int j;
            for (j = i + 1; j < LineText.Length; ++j)
                if (!_isWordChar(LineText[j]))
                    break;

            if (isKeyword)
                _tokens.Add(new KeywordToken(this, i, j));
            else
                _tokens.Add(new IdentifierToken(this, i, j));

            return j;
        }

        private int _parseDate(int i, int j)
        {
            // Starting at j + 1 takes the character right after the separator into the field
            // without a digit test, and leaves malformed text for ParseExact to reject.
            j = _skipDigits(j + 1);

            if (!_matches(_culture.DateTimeFormat.DateSeparator, ref j))
            {
                _addError(i, j, string.Format(ParserStrings.InvalidDateLiteral, LineText.Substring(i, j - i)));
                return LineText.Length;
            }

            j = _skipDigits(j + 1);

            string text = LineText.Substring(i, j - i);

            DateTime dt;
            try
            {
                // The text must match the culture's short date pattern d; a failure is reported as
                // an invalid date literal and ends the line.
                dt = DateTime.ParseExact(text, "d", _culture);
            }
            catch (Exception ex)
            {
                _addException(i, j, string.Format(ParserStrings.InvalidDateLiteral, text), ex);
                return LineText.Length;
            }
            
            // One space followed by digits and the time separator turns the date into a date-time,
            // and the token from _parseTime then starts at the time, j + 1, rather than at i.
            if (j < LineText.Length - 1 && LineText[j] == ' ' && char.IsDigit(LineText[j + 1]))
            {
                int k = _skipDigits(j + 1);
                if (_matches(_culture.DateTimeFormat.TimeSeparator, ref k))
                    return _parseTime(j + 1, k, dt);
            }

            _tokens.Add(new LiteralToken(this, i, j, dt));
            return j;
        }
        
        private int _parseTime(int i, int j, DateTime? date)
        {
            j = _skipDigits(j + 1);

            // An AM or PM designator after one space joins the time text, but only for cultures
            // that define one.
            if (_culture.DateTimeFormat.AMDesignator.Length > 0 && j < LineText.Length - 1 && LineText[j] == ' ')
            {
                int k = j + 1;
                if (_matches(_culture.DateTimeFormat.AMDesignator, ref k) || _matches(_culture.DateTimeFormat.PMDesignator, ref k))
                    j = k;
            }

            string text = LineText.Substring(i, j - i);

            try
            {
                // Parsed with the short time pattern t; the value is the date plus the time of day
                // when a date came first, and a TimeSpan otherwise.
                DateTime dt = DateTime.ParseExact(text, "t", _culture);
                _tokens.Add(new LiteralToken(this, i, j, date != null ? date + dt.TimeOfDay : dt.TimeOfDay));
                return j;
            }
            catch (Exception ex)
            {
                _addException(i, j, string.Format(ParserStrings.InvalidTimeLiteral, text), ex);
                return LineText.Length;
            }                
        }
        
        private int _parseNumber(int i)
        {
            StringBuilder sb = new StringBuilder();

            int j = _skipDigits(i + 1);

            // A date or time separator right after the first digit run makes this a date or time
            // literal instead of a number.
            if (_matches(_culture.DateTimeFormat.DateSeparator, ref j))
                return _parseDate(i, j);
            if (_matches(_culture.DateTimeFormat.TimeSeparator, ref j))
                return _parseTime(i, j, null);

            sb.Append(LineText.Substring(i, j - i));

            int b = j;
            // Group separators are left out and only the digits are kept: with , as the group
            // separator and . as the decimal separator, 1,234.5 becomes 1234.5. A separator with
            // no digit after it ends the number at b, before the separator, which is then
            // tokenized next.
            for (; _matches(_culture.NumberFormat.NumberGroupSeparator, ref j) && j < LineText.Length && char.IsDigit(LineText[j]); j = b)
            {
                b = _skipDigits(j + 1);
                sb.Append(LineText.Substring(j, b - j));
            }

            bool isDecimal = false;
            if (_matches(_culture.NumberFormat.NumberDecimalSeparator, ref j) && j < LineText.Length && char.IsDigit(LineText[j]))
            {
                isDecimal = true;

                // The decimal separator is written as ., so the text parses with the invariant
                // culture whatever the source culture.
                sb.Append(".");

                b = _skipDigits(j + 1);
                sb.Append(LineText.Substring(j, b - j));

                j = b;
            }

            bool isDouble = false;
            // Only a lowercase e right after the digits starts an exponent, with an optional sign:
            // 1.5e-3 becomes the double 0.0015.
            if (b < LineText.Length && LineText[b] == 'e')
            {
                isDouble = true;
                ++b;

                if (b < LineText.Length && (LineText[b] == '+' || LineText[b] == '-'))
                    ++b;

                b = _skipDigits(b);

                sb.Append(LineText.Substring(j, b - j));
            }

            // An exponent gives a double, a decimal separator gives a decimal, and plain digits
            // give a long; a digit run too large for long makes long.Parse throw an
            // OverflowException.
            if (isDouble)
            {
                // An exponent letter with no digits after it is no number.
                if (!double.TryParse(sb.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out var value))
                {
                    _addError(i, b, ParserStrings.SyntaxError);
                    return LineText.Length;
                }
                _tokens.Add(new LiteralToken(this, i, b, value));
            }
            else if (isDecimal)
                _tokens.Add(new LiteralToken(this, i, b, decimal.Parse(sb.ToString(), CultureInfo.InvariantCulture)));
            else
                _tokens.Add(new LiteralToken(this, i, b, long.Parse(sb.ToString(), CultureInfo.InvariantCulture)));
            
            return b;
        }        

        private int _parseQuoted(int i)
        {
            char ch = LineText[i];

            int begin = i + 1;
            int end = begin;

            StringBuilder sb = new StringBuilder();

            while (end < LineText.Length)
            {
                char ch2 = LineText[end];

                // A doubled quote stands for one quote character, so 'it''s' yields it's; a single
                // quote ends the literal.
                if (ch2 == ch)
                {
                    if (end + 1 >= LineText.Length || LineText[end + 1] != ch)
                        break;

                    end += 2;
                    sb.Append(ch2);
                }
                else
                {
                    sb.Append(ch2);
                    ++end;
                }
            }

            // Strings cannot span lines: reaching the end of the line reports EndQuoteMissing and
            // skips the rest of it.
            if (end >= LineText.Length)
            {
                _addError(i, LineText.Length, ParserStrings.EndQuoteMissing);
                return LineText.Length;
            }

            end++;

            _tokens.Add(new LiteralToken(this, i, end, sb.ToString()));

            return end;
        }

        private int _parseComment(int i)
        {
            // Everything from // to the end of the line is dropped, and no token is produced.
            return LineText.Length;
        }

        private int _parseCharacter(int i)
        {
            _tokens.Add(new CharacterToken(this, i, i + 1));
            return i + 1;
        }

        private SourceLocation _location(int column) 
        { 
            // Adding 1 gives the same one-based columns as Token.Begin and Token.End.
            return new SourceLocation(_context.SourceName, LineNumber, column + 1, LineText); 
        }

        private void _addException(int beg, int end, string text, Exception ex) 
        {
            Diagnosis diag = new Diagnosis(Severity.Error, text, _location(beg), _location(end));

            // With a result, the diagnosis is collected and tokenizing goes on; without one, the
            // first error is thrown and wraps the parse exception when there is one.
            if (_context.Result != null)
                _context.Result.Diagnoses.Add(diag);
            else if (ex == null)
                throw new CompilationException(diag);
            else
                throw new CompilationException(diag, ex);
        }

        private void _addError(int beg, int end, string text)
        {
            _addException(beg, end, text, null);
        }
    }
}
