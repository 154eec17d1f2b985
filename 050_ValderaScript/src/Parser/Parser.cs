/*
 * Defines the tokens that the tokenizer produces and the signatures that pair a token list with a
 * compile delegate. Each token copies the tokenizer's current line, offsets and spacing when it is
 * built, and links itself after the previous token. Only syntax tokens, meaning keywords and
 * single characters, map to one bit of a 64-bit mask. A signature's Mask is the OR of its tokens'
 * bits.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using Valdera.Script.Compiler;
using Valdera.Script.Helpers;
using Valdera.Script.Interface;

namespace Valdera.Script.Parser
{   
    public sealed class Signature
    {
        /// <summary>
        /// Builds a signature with the text _, no tokens and a zero mask.
        /// </summary>
        internal Signature(Grammar grammar, CompileDelegate compileDelegate)
        {
            _grammar = grammar;
            Text = "_";
            Tokens = null;
            CompileDelegate = compileDelegate;
            DiagSpaces = true;
            Mask = 0;
        }

        internal Signature(Grammar grammar, string text, List<Token> tokens, bool diagSpaces, CompileDelegate compileDelegate)
        {
            _grammar = grammar;
            Text = text;
            Tokens = tokens;
            CompileDelegate = compileDelegate;
            DiagSpaces = diagSpaces;
            Mask = _computeMask();
        }

        private long _computeMask()
        {
            long result = 0;
            if (Tokens != null)
                foreach (Token token in Tokens)
                    result |= token.Mask;
            return result;
        }

        public override string ToString() { return Text; }

        private readonly Grammar _grammar;
        public string Text { get; private set; }
        internal List<Token> Tokens { get; private set; }
        public CompileDelegate CompileDelegate { get; private set; }
        public long Mask { get; private set; }
        internal bool DiagSpaces { get; private set; }

        /// <summary>
        /// Drops the text of the signature and of its tokens; Mask and the token hashes are already
        /// computed and stay usable.
        /// </summary>
        internal void ClearDebugInformations()
        {
            Text = null;
            foreach (Token token in Tokens)
                token.ClearDebugInformations();
        }
    }

    internal sealed class SignatureGroup
    {
        internal readonly Signature[] Signatures;
        internal SignatureGroup(params Signature[] signatures) { Signatures = signatures; }
    }

    internal abstract class Token
    {
        /// <summary>
        /// Zero-based character offsets into the line, with the end exclusive.
        /// </summary>
        readonly int _beg, _end;
        private string _lineText;
        
        protected Token(Tokenizer analyzer, int beg, int end)
        {

            SourceName = analyzer.SourceName;
            _lineText = analyzer.LineText;
            LineNumber = analyzer.LineNumber;
            Indentation = analyzer.Indentation;

            SpacesBefore = analyzer.SpacesBefore;
            
            _beg = beg;
            _end = end;

            // Hash is taken from Text right away, so it outlives ClearDebugInformations nulling
            // Text; Math.Abs keeps it non-negative.
            Text = _lineText.Substring(_beg, _end - _beg);
            Hash = Math.Abs(Text.GetHashCode());
            
            // This must run before the tokenizer adds this token to its list: LastToken is the
            // list's last entry, so here it is still the previous token.
            if (analyzer.LastToken != null)
                analyzer.LastToken.NextToken = this;
        }

        internal string SourceName { get; private set; }
        internal int Indentation { get; private set; }
        internal int LineNumber { get; private set; }

        internal string Text { get; private set; }
        internal int Hash { get; private set; }
        /// <summary>
        /// Hash is non-negative, so Hash % 64 is a bit index from 0 to 63.
        /// </summary>
        internal long Mask { get { return this is SyntaxToken ? 1L << (Hash % 64) : 0L; } }

        internal int SpacesBefore { get; private set; }

        /// <summary>
        /// Columns are one-based: offset 0 is column 1, and End points one past the last character.
        /// </summary>
        internal SourceLocation Begin { get { return new SourceLocation(SourceName, LineNumber, _beg + 1, _lineText); } }
        internal SourceLocation End { get { return new SourceLocation(SourceName, LineNumber, _end + 1, _lineText); } }
        internal Token NextToken { get; private set; }

        public override string ToString() { return Text; }

        internal bool Contains(SourceLocation sourceLocation)
        {
            // Inclusive at both ends, so a location just after the last character still counts as
            // inside.
            return Begin <= sourceLocation && sourceLocation <= End;
        }

        internal void ClearDebugInformations()
        {
            // Begin and End keep working afterwards but carry a null line text.
            Text = null;
            _lineText = null;
        }
    }

    internal sealed class IdentifierToken : Token
    {
        internal IdentifierToken(Tokenizer analyzer, int beg, int end) : base(analyzer, beg, end) { }
    }

    internal abstract class SyntaxToken : Token
    {        
        internal SyntaxToken(Tokenizer analyzer, int beg, int end) : base(analyzer, beg, end) { }
    }

    internal sealed class KeywordToken : SyntaxToken
    {
        internal KeywordToken(Tokenizer analyzer, int beg, int end) : base(analyzer, beg, end) { }
    }

    internal sealed class CharacterToken : SyntaxToken
    {
        internal CharacterToken(Tokenizer analyzer, int beg, int end) : base(analyzer, beg, end) { }
    }

    internal sealed class LiteralToken : Token
    {
        internal LiteralToken(Tokenizer analyzer, int beg, int end, object val) : base(analyzer, beg, end) { Value = val; }

        public object Value { get; private set; }
    }

    internal sealed class CommentToken : Token
    {
        internal CommentToken(Tokenizer analyzer, int beg, int end) : base(analyzer, beg, end) { }
    }
}
