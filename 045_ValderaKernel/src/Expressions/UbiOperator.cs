/*
 * Defines the fixed set of operators and word constants of the expression language: binary
 * comparisons, logic, arithmetic, concatenation and assignment, the unary NOT, and the nullary
 * TRUE and FALSE. The static constructor creates each one through Register, which stores it in a
 * table by name and a table by code, and then EndRegister calls SetReadOnly on both tables. Parse
 * reads one operator at a parse position, advancing the position only on success. MakeExpression
 * turns a nullary operator into a boolean constant, and ResultDomain gives the result domain for
 * NOT, TRUE and FALSE.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;

namespace Valdera.Kernel.Expressions
{
	/// <summary>
	/// Summary description for UbiOperator.
	/// </summary>
	public sealed class UbiOperator : UbiObject
	{
        /// <summary>
        /// The binary operators use codes 1 to 14; NOT uses 30 and the constants TRUE and FALSE use
        /// 40 and 41.
        /// </summary>
        public const int Equal = 1;
        public const int NotEqual = 2;
        public const int LessThan = 3;
        public const int LessOrEqual = 4;
        public const int GreaterThan = 5;
        public const int GreaterOrEqual = 6;
        public const int And = 7;
        public const int Or = 8;
        public const int Plus = 9;
        public const int Minus = 10;
        public const int Multiply = 11;
        public const int Divide = 12;
        public const int Concat = 13;
        public const int Assign = 14;

        public static readonly UbiOperator EqualOperator;
        public static readonly UbiOperator NotEqualOperator;
        public static readonly UbiOperator LessThanOperator;
        public static readonly UbiOperator LessOrEqualOperator;
        public static readonly UbiOperator GreaterThanOperator;
        public static readonly UbiOperator GreaterOrEqualOperator;
        public static readonly UbiOperator AndOperator;
        public static readonly UbiOperator OrOperator;
        public static readonly UbiOperator PlusOperator;
        public static readonly UbiOperator MinusOperator;
        public static readonly UbiOperator MultiplyOperator;
        public static readonly UbiOperator DivideOperator;
        public static readonly UbiOperator ConcatOperator;
        public static readonly UbiOperator AssignOperator;
	
        /// <summary>
        /// Keyed by the exact registered text, so word operators are found only in upper case;
        /// Parse upper-cases words before looking them up.
        /// </summary>
        private static readonly UbiHashtable _operatorsByName = new UbiHashtable();
        /// <summary>
        /// Keyed by the boxed integer code.
        /// </summary>
        private static readonly UbiHashtable _operatorsByCode = new UbiHashtable();

        public const int Not = 30;


        public static readonly UbiOperator NotOperator;

        //constants
        public const int False = 40;
        public const int True = 41;

		private UbiOperator(int code, string name, PrecedenceEnum precedence, int arity) {
            Code = code;
            Name = name;
            Precedence = precedence;
            Arity = arity;
        }
		
		public override string ToString()
		{
			return Name;
		}
		
		[Serializable]
		public enum PrecedenceEnum {
            Assign = 1, // :=
            Logical, // AND, OR
            Equality, // =, <>
            Comparison, // >, <
            Concat, // &
            Add, // +, -
            Multiply // *, /
		}
		
        /// <summary>
        /// Every call must come before EndRegister, since EndRegister calls SetReadOnly on both
        /// tables.
        /// </summary>
        private static UbiOperator Register(int code, string name, PrecedenceEnum precedence, int arity)
		{
            UbiOperator op = new UbiOperator(code, name, precedence, arity);
            _operatorsByName[name] = op;
            _operatorsByCode[UbiInteger.Box(code)] = op;
            return op;
		}
        private static void EndRegister()
        {
            _operatorsByName.SetReadOnly();
            _operatorsByCode.SetReadOnly();
        }

        public static UbiOperator GetByName(string name)
        {
            return (UbiOperator)_operatorsByName[name];
        }
        public static UbiOperator GetByCode(int code)
        {
            return (UbiOperator)_operatorsByCode[UbiInteger.Box(code)];			
        }

        /// <summary>
        /// Returns null and leaves the position unchanged when no operator starts at the index;
        /// only the leading spaces are consumed then.
        /// </summary>
        public static UbiOperator Parse(string s, UbiParsePosition pos)
        {
            //first strip leading spaces
            UbiString.ParseSpaces(s, pos);
            int ix = pos.Index;
            int l = s.Length;
            if (ix >= l) return null;
            char c1 = s[ix];
            // A word is read whole and upper-cased, so "and" matches AND; a word that is not an
            // operator name yields null and the position stays at the word's start.
            if (char.IsLetter(c1)) {
                // A separate position object is used so that pos moves only when the word turns
                // out to be an operator.
                UbiParsePosition ixp = new UbiParsePosition(ix);
                string name = UbiString.ParseWord(s, ixp).ToUpper();
                UbiOperator op = GetByName(name);
                if (op != null) {
                    pos.Index = ixp.Index;
                    return op;
                }
                return null;                			
            }
            // Two-character names are tried before one-character ones, so "<=" is read as
            // LessOrEqual rather than "<" followed by "=".
            if (ix + 2 <= l) {
                string name = s.Substring(ix, ix + 2 - ix);
                UbiOperator op = GetByName(name);
                if (op != null) {
                    pos.Index = ix + 2;
                    return op;
                }
            }
            if (ix+1 <= l)
            {
                string name = s.Substring(ix, ix + 1 - ix);
                UbiOperator op = GetByName(name);
                if (op != null)
                {
                    pos.Index = ix + 1;
                    return op;
                }
            }
            return null;		
        }

        public int Code { get; }

        public string Name { get; }

        public PrecedenceEnum Precedence { get; }

        public int Arity { get; }
        
        public UbiExpression MakeExpression()
        {
            // Only TRUE and FALSE have arity 0; any other code reaches the default branch.
            UbiCore.Assert(Arity == 0);
            switch (Code)
            {
                case False:
                    return new UbiConstantExpression(UbiBoolean.DefaultDomain, UbiBoolean.False);
                case True:
                    return new UbiConstantExpression(UbiBoolean.DefaultDomain, UbiBoolean.True);
                default:
                    throw UbiCore.InternalError("bad op: " + Code);
            }
        }

        /// <summary>
        /// Only NOT, FALSE and TRUE have a result domain here, and each is boolean; every other
        /// code throws.
        /// </summary>
        public UbiDomain ResultDomain
        {
            get
            {
                switch (Code)
                {
                    case Not:
                        return UbiBoolean.DefaultDomain;
                    case False:
                        return UbiBoolean.DefaultDomain;
                    case True:
                        return UbiBoolean.DefaultDomain;
                    default:
                        throw UbiCore.InternalError("bad op: " + Code);
                }
            }
        }

        static UbiOperator()
        {
            EqualOperator = Register(1, "=", PrecedenceEnum.Equality, 2);
            NotEqualOperator = Register(2, "<>", PrecedenceEnum.Equality, 2);
            LessThanOperator = Register(3, "<", PrecedenceEnum.Comparison, 2);
            LessOrEqualOperator = Register(4, "<=", PrecedenceEnum.Comparison, 2);
            GreaterThanOperator = Register(5, ">", PrecedenceEnum.Comparison, 2);
            GreaterOrEqualOperator = Register(6, ">=", PrecedenceEnum.Comparison, 2);
            AndOperator = Register(7, "AND", PrecedenceEnum.Logical, 2);
            OrOperator = Register(8, "OR", PrecedenceEnum.Logical, 2);
            PlusOperator = Register(9, "+", PrecedenceEnum.Add, 2);
            MinusOperator = Register(10, "-", PrecedenceEnum.Add, 2);
            MultiplyOperator = Register(11, "*", PrecedenceEnum.Multiply, 2);
            DivideOperator = Register(12, "/", PrecedenceEnum.Multiply, 2);
            ConcatOperator = Register(13, "&", PrecedenceEnum.Concat, 2);
            AssignOperator = Register(14, ":=", PrecedenceEnum.Assign, 2);
            NotOperator = Register(30, "NOT", PrecedenceEnum.Logical, 1);    
            // TRUE and FALSE are not kept in static fields and are reached through GetByName or
            // GetByCode.
            Register(40, "FALSE", PrecedenceEnum.Logical, 0);  
            Register(41, "TRUE", PrecedenceEnum.Logical, 0);

            // Adds "!=" as a second name for code 2 alongside "<>"; it also writes code 2 into the
            // code table after the "<>" entry.
            Register(2, "!=", PrecedenceEnum.Equality, 2);//compatibilite
            
            // Must run after the last Register call.
            EndRegister();
        }
	}
}
