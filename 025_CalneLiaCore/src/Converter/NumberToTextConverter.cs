/*
 * Spells a double out in French words, optionally as a currency amount with unit and sub-unit
 * names. DoubleToText is the entry point: it splits the value into a whole part and a decimal
 * part, runs each through WholePartDoubleToText, and joins them with "et" for currency or
 * "virgule" otherwise. WholePartDoubleToText walks the digits from right to left in
 * WorkOnNumberToConvertInString, building lowercase terms. SetToPluralTermsOfNumberInLetter then
 * makes a second pass over the words to add plural "s" and dashes. Conversion failures are caught
 * at both levels, logged into the shared Errors builder, and returned as a French error message in
 * place of the text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Linq;

namespace CalneLia.Core.Converter
{
    /// <summary>
    /// Each instance keeps its own Errors log and MoneyPrecision setting, and both persist from one
    /// call to the next.
    /// </summary>
    public class NumberToTextConverter
    {

        // Numbers
        private const string termNumberUnitesZero = "zéro";
        private const string termNumberUnitesUn = "un";
        private const string termNumberUnitesDeux = "deux";
        private const string termNumberUnitesTrois = "trois";
        private const string termNumberUnitesQuatre = "quatre";
        private const string termNumberUnitesCinq = "cinq";
        private const string termNumberUnitesSix = "six";
        private const string termNumberUnitesSept = "sept";
        private const string termNumberUnitesHuit = "huit";
        private const string termNumberUnitesNeuf = "neuf";
        private const string termNumberDizainesDix = "dix";
        private const string termNumberDizainesOnze = "onze";
        private const string termNumberDizainesDouze = "douze";
        private const string termNumberDizainesTreize = "treize";
        private const string termNumberDizainesQuatorze = "quatorze";
        private const string termNumberDizainesQuinze = "quinze";
        private const string termNumberDizainesSeize = "seize";
        private const string termNumberDizainesDixSept = "dix-sept";
        private const string termNumberDizainesDixHuit = "dix-huit";
        private const string termNumberDizainesDixNeuf = "dix-neuf";
        private const string termNumberLesDizainesVingt = "vingt";
        private const string termNumberLesDizainesTrente = "trente";
        private const string termNumberLesDizainesQuarante = "quarante";
        private const string termNumberLesDizainesCinquante = "cinquante";
        private const string termNumberLesDizainesSoixante = "soixante";
        private const string termNumberLesDizainesSoixanteDix = "soixante-dix";
        private const string termNumberLesDizainesQuatreVingt = "quatre-vingt";
        private const string termNumberLesDizainesQuatreVingtDix = "quatre-vingt-dix";
        private const string termNumberCent = "cent";
        private const string termNumberMilliersMille = "mille";
        private const string termNumberMilliersMillion = "million";
        private const string termNumberMilliersMilliard = "milliard";
        private const string termWordUnite = "unité";
        private const string termWordMonetaire = "monétaire";
        private const string termWordMoins = "Moins";
        private const string termWordEt = "et";
        private const string termWordVirgule = "virgule";
        private const string termWordCentime = "centime";
        private const string termWordMillime = "millime";
        private const string termWordSousUnite = "sous-unité";

        // Numbers
        private const string numberStringZero = "0";
        /// <summary>
        /// These are compared with single-character digit substrings to pick the teen, seventy and
        /// ninety forms; "0" and "1" also match whole numbers that WholePartDoubleToText handles
        /// directly.
        /// </summary>
        private const string numberStringOne = "1";
        private const string numberStringSeven = "7";
        private const string numberStringNine = "9";

        // Syntax Symbols
        private const string symbolDash = "-";

        // Syntax letters
        private const string letterPlural = "s";
        /// <summary>
        /// This is appended to a trailing "un" to make "une", for some currencies and for the
        /// generic "sous-unité".
        /// </summary>
        private const string letterFeminine = "e";

        // Formats
        private const string MoneyFormatString = "{0:0.00}";

        /// <summary>
        /// For moneyPrecision, only whether it is above zero changes the output: it enables the
        /// rounding step and the Money decimal branch, while PrintMoney always formats exactly two
        /// decimals.
        /// </summary>
        public NumberToTextConverter(int moneyPrecision)
        {
            Errors = new StringBuilder();
            MoneyPrecision = moneyPrecision;
        }

        #region properties

        /// <summary>
        /// Holds the message, the exception message and the stack trace of each failed conversion;
        /// nothing in this class clears it, so entries build up across calls on one instance.
        /// </summary>
        public StringBuilder Errors { get; set; }

        public int MoneyPrecision { get; set; }

        #endregion

        #region private methods

        /// <summary>
        /// Reads an optional leading minus sign followed by decimal digits and stops at the first
        /// other character: "12a3" gives 12, while "" and "-" give 0. WorkOnNumberToConvertInString
        /// only feeds it one-character substrings, so in practice it maps "7" to 7.
        /// </summary>
        private int ParseInt(string s)
        {
            var len = s.Length;
            var result = 0;

            if (len == 0)
            {
                return 0;
            }
            bool negative;
            int firstCharIndex;

            if (s[0] == '-')
            {
                negative = true;
                firstCharIndex = 1;
            }
            else
            {
                negative = false;
                firstCharIndex = 0;
            }

            for (var i = firstCharIndex; i < len; i++)
            {
                var c = s[i];
                if (c >= '0' && c <= '9')
                {
                    result = 10 * result + (c - '0');
                }
                else
                {
                    return negative ? -result : result;
                }
            }
            return negative ? -result : result;
        }

        /// <summary>
        /// Rounds to two decimals in the current culture; with a period culture, 1.999 becomes
        /// "2.00". DoubleToText then searches for the same culture's decimal separator, so the two
        /// stay consistent.
        /// </summary>
        private string PrintMoney(double aValue)
        {
            return string.Format(MoneyFormatString, aValue);
        }

        /// <summary>
        /// Builds a format with aFormat zeros after the point: with aFormat 3, 3.05 becomes "3.050"
        /// in a period culture. It is only called with values above zero.
        /// </summary>
        private string PrintReelOn_format_(double d, int aFormat)
        {
            var sformat = new string('0', aFormat);
            return string.Format("{0:0." + sformat + "}", d);
        }

        /// <summary>
        /// Not a method that test if the result of the convert finishes by the word "un",
        /// but "... un"
        /// </summary>
        /// <param name="conversionResult"></param>
        /// <returns></returns>
        private bool TestNumberConvertedInNumberTerminatesWithUn(string conversionResult)
        {
            // Lowercasing lets the capitalised "Un" produced for a positive whole part still
            // match.
            var conversionResultToLower = conversionResult.ToLower();
            // Matches "un" on its own or " un" at the end, so "vingt et un" qualifies.
            var result = conversionResultToLower.EndsWith(" un") || conversionResultToLower ==  termNumberUnitesUn;
            return result;
        }

        /// <summary>
        /// Only the French message naming the number is returned; the exception detail goes into
        /// Errors, so callers see this message in place of the converted text.
        /// </summary>
        private string ProcessErrorConversionNumber(Exception ex, double numberToConvert)
        {
            string errorMessage = "Une Erreur de conversion sur le nombre " + numberToConvert.ToString();
            Errors.AppendLine(errorMessage);
            Errors.AppendLine(ex.Message);
            Errors.AppendLine(ex.StackTrace);
            return errorMessage;
        }

        /// <summary>
        /// Writes the whole part, then optionally the currency name, then prefixes "Moins" for
        /// negative values. Converting the absolute value keeps the sign out of the digit walk.
        /// Capitalisation is requested only for positive values, because otherwise "Moins" leads
        /// the sentence.
        /// </summary>
        private void ConvertWholePart(double numberToConvert, StringBuilder sbResult, string myCurrencyCodeISO,
            string currencyName, string oneSpace, bool withNameCurrency, bool addPlurielOnCurrencyName)
        {
            var numberToConvertWholePart = Math.Abs(numberToConvert);
            var negative = numberToConvert < 0;

            sbResult.Append(WholePartDoubleToText(numberToConvertWholePart, !negative));

            if (withNameCurrency)
            {
                // These ISO codes turn a trailing "un" into "une" before the currency name. The
                // empty string is also listed, so when no currency code is given a value such as
                // 21 reads "Vingt et une".
                var currencyToInvertNumberSupSeven = new List<string>
                {
                    "DKK", "EEK", "ISK", "NOK", "SKK", "SEK", "CZK", "CSK", "GRD", "HTG", "UAH", "MTL", "ITL", "SML", "VAL",
                    "LTL", "CYP", "EGP", "FKP", "GIP", "IEP", "LBP", "SHP", "SSP", "SYP", "TRY", "GBP", "MOP", "ADP", "ESP",
                    "MUR", "INR", "IDR", "NPR", "PKR", "SCR", "LKR", "COU", string.Empty
                };

                // The plural is judged on the truncated absolute value: 1.99 stays singular, while
                // 2 takes an "s".
                var terminationPlurial = string.Empty;

                // terminaison en "s" lorsque la partie entière du nombre (centimes exclus) est > 1
                if (Math.Truncate(numberToConvertWholePart) > 1) terminationPlurial = letterPlural;

                if (TestNumberConvertedInNumberTerminatesWithUn(sbResult.ToString()) &&
                    currencyToInvertNumberSupSeven.Contains(myCurrencyCodeISO))
                    sbResult.Append(letterFeminine);

                // A supplied currency name is appended unchanged, with "s" only if
                // addPlurielOnCurrencyName is set. Without a name, the generic "unité monétaire"
                // is used and always follows the plural rule: 3 gives "Trois unités monétaires".
                if (!string.IsNullOrWhiteSpace(currencyName))
                {
                    sbResult.Append(oneSpace + currencyName);
                    if (addPlurielOnCurrencyName) sbResult.Append(terminationPlurial);
                }
                else
                    sbResult.Append(oneSpace + termWordUnite + terminationPlurial + oneSpace + termWordMonetaire +
                                    terminationPlurial);

            }
            // The prefix is inserted last so that it precedes both the number and the currency
            // words: -2 gives "Moins deux unités monétaires".
            if (negative) sbResult.Insert(0, termWordMoins + oneSpace);
        }

        /// <summary>
        /// numberDecimalPart holds the decimal digits read as an integer (50 for ".50"), so it is
        /// spelled like a whole number and never capitalised.
        /// </summary>
        private void ConvertDecimalPart(double numberDecimalPart, StringBuilder sbResult, string myCurrencyCodeISO,
            string centimesName, string oneSpace, bool withNameCurrency)
        {
            var numberDecimalPartInText = WholePartDoubleToText(numberDecimalPart, false);
            if (withNameCurrency)
            {
                string termCentimes;
                var terminationPluriel = string.Empty;
                var terminationFeminine = string.Empty;

                // Without a centimesName, the sub-unit is chosen from the currency code: "centime"
                // for the listed codes, "millime" for TND, and "sous-unité monétaire" for anything
                // else. A supplied centimesName is used unchanged, without plural or feminine
                // endings.
                if (string.IsNullOrWhiteSpace(centimesName))
                {
                    List<string> currencyNumberUpZero = new List<string>();
                    currencyNumberUpZero.Add("EUR");
                    currencyNumberUpZero.Add("XAF");
                    currencyNumberUpZero.Add("XOF");
                    currencyNumberUpZero.Add("MAD");
                    currencyNumberUpZero.Add("XPF");
                    currencyNumberUpZero.Add("DZD");
                    currencyNumberUpZero.Add("BIF");
                    currencyNumberUpZero.Add("CDF");

                    // The decimal part is plural when its integer value exceeds 1: 50 gives
                    // "centimes", 1 gives "centime".
                    if (numberDecimalPart > 1) terminationPluriel = letterPlural;

                    if (currencyNumberUpZero.Contains(myCurrencyCodeISO))
                    {
                        termCentimes = termWordCentime + terminationPluriel;
                    }
                    else if (myCurrencyCodeISO == "TND")
                    {
                        termCentimes = termWordMillime + terminationPluriel;
                    }
                    else
                    {

                        termCentimes = termWordSousUnite + terminationPluriel + oneSpace + termWordMonetaire + terminationPluriel
                        ;
                        // Only the generic "sous-unité" form is treated as feminine here: 21 gives
                        // "vingt et une sous-unités monétaires".
                        if (TestNumberConvertedInNumberTerminatesWithUn(numberDecimalPartInText))
                            terminationFeminine = letterFeminine;
                        else
                            terminationFeminine = string.Empty;
                    }
                }
                else
                    termCentimes = centimesName;

                sbResult.Append(numberDecimalPartInText + terminationFeminine + oneSpace + termCentimes);
            }
            else
                sbResult.Append(numberDecimalPartInText);
        }

        /// <summary>
        /// Writes the connector between the whole and decimal parts. Currency mode uses "et" and
        /// speaks no leading zeros, so ".05" reads "et cinq centimes". Plain mode uses "virgule"
        /// and speaks each leading zero, so "05" reads "virgule zéro cinq".
        /// </summary>
        private void BeforeConvertDecimalPart(string numberInString, StringBuilder sbResult, string oneSpace, bool withNameCurrency)
        {
            if (withNameCurrency)
            {
                sbResult.Append(oneSpace + termWordEt + oneSpace);
            }
            else
            {
                sbResult.Append(oneSpace + termWordVirgule + oneSpace);

                var isFirstCarFound = false;
                var i = 0;
                // Emits "zéro" for each leading zero character until the first non-zero digit. The
                // caller passes the digits only when their parsed value is above zero, so such a
                // digit exists.
                while (isFirstCarFound == false)
                {
                    if (i > numberInString.Length)
                    {
                        isFirstCarFound = true;
                        continue;
                    }
                    if (numberInString.Substring(i, 1) == "0")
                    {
                        sbResult.Append(termNumberUnitesZero + oneSpace);
                    }
                    else
                        isFirstCarFound = true;
                    i++;
                }
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Main entry point. lengthDecimalPart, when set, fixes how many decimals are formatted;
        /// otherwise Money uses two, Integer none and any other type three. Setting
        /// numberWithDecimalPart to false drops the decimal part. Any exception replaces the whole
        /// output with the error message. Example, with the same culture throughout: 12.5, "EUR",
        /// "euro", null centimesName, Money, null length, and all three flags true reads "Douze
        /// euros et cinquante centimes".
        /// </summary>
        public string DoubleToText(double numberToConvert, string currencyCodeISO, string currencyName,
            string centimesName, EnumTypeNumberConverter typeNumberToConvert, int? lengthDecimalPart,
            bool withNameCurrency, bool numberWithDecimalPart, bool addPlurielOnCurrencyName)
        {
            var sbResult = new StringBuilder();
            try
            {
                int indexDecimalSeparator;
                double numberPartDecimale;
                string numberDecimalPartToConvert = string.Empty;
                string numberToConvertInString = string.Empty;

                var oneSpace = @" ";

                string myCurrencyCode;
                // A blank or null code becomes empty, which matches the empty entry in the
                // feminine list of ConvertWholePart.
                myCurrencyCode = string.IsNullOrWhiteSpace(currencyCodeISO)
                    ? string.Empty
                    : currencyCodeISO;

                // A Money amount read with its two rounded decimals takes its whole part from the
                // same rounded text, so 1.999 reads as 2.
                if (numberWithDecimalPart && !lengthDecimalPart.HasValue &&
                    typeNumberToConvert == EnumTypeNumberConverter.Money && MoneyPrecision > 0)
                    numberToConvert = double.Parse(PrintMoney(numberToConvert));

                // The whole part is written before any decimal text is built; if a later step
                // throws, the catch below clears it.
                ConvertWholePart(numberToConvert, sbResult, myCurrencyCode, currencyName, oneSpace, withNameCurrency,
                    addPlurielOnCurrencyName);

                if (numberWithDecimalPart)
                {
                    int fixedLengthDecimalPart;
                    var decimalSeparator = CultureInfo.CurrentCulture.NumberFormat;

                    // longueur passée en paramètre
                    if (lengthDecimalPart.HasValue)
                        fixedLengthDecimalPart = lengthDecimalPart.Value;
                    else if (typeNumberToConvert == EnumTypeNumberConverter.Money)
                    {
                        // Money reuses the rounded two-decimal text, so fixedLengthDecimalPart
                        // only needs to be above zero to enter the branch below; the exact value
                        // of MoneyPrecision does not change the digits.
                        numberToConvertInString = PrintMoney(numberToConvert);
                        fixedLengthDecimalPart = MoneyPrecision;
                    }
                    else if (typeNumberToConvert == EnumTypeNumberConverter.Integer)
                        fixedLengthDecimalPart = 0;
                    else
                        fixedLengthDecimalPart = 3;

                    // A length of zero (the Integer type, or an explicit 0) skips the decimal part
                    // entirely: 3.7 as Integer reads only "Trois", because the whole part was
                    // truncated.
                    if (fixedLengthDecimalPart > 0)
                    {
                        // Fix money amount on two decimals + format numbers displayed with 0000
                        if (numberToConvertInString.Length == 0)
                            numberToConvertInString = PrintReelOn_format_(numberToConvert, fixedLengthDecimalPart);

                        // The separator comes from the current culture, matching the culture used
                        // by string.Format above; when no separator is present, the decimal value
                        // is taken as zero.
                        indexDecimalSeparator = numberToConvertInString.IndexOf(decimalSeparator.NumberDecimalSeparator);
                        if (indexDecimalSeparator < 0)
                            numberPartDecimale = 0;
                        else
                        {
                            numberDecimalPartToConvert = numberToConvertInString.Substring(indexDecimalSeparator + 1);
                            // Trailing zeros are trimmed only outside currency mode: "3.500"
                            // becomes "5" (cinq), while a money "12.50" keeps "50" (cinquante
                            // centimes).
                            if (!withNameCurrency)
                                numberDecimalPartToConvert = numberDecimalPartToConvert.TrimEnd('0');
                            if (string.IsNullOrWhiteSpace(numberDecimalPartToConvert))
                                numberPartDecimale = 0;
                            else
                                numberPartDecimale = double.Parse(numberDecimalPartToConvert);
                        }

                        // A zero decimal part adds nothing, so 12.00 in EUR reads "Douze euros".
                        if (numberPartDecimale > 0)
                        {
                            BeforeConvertDecimalPart(numberDecimalPartToConvert, sbResult, oneSpace, withNameCurrency);

                            ConvertDecimalPart(numberPartDecimale, sbResult, myCurrencyCode, centimesName,
                                oneSpace, withNameCurrency);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // This also catches failures from the helpers; the partial text is discarded and
                // only the error message is returned.
                var errorMessage = ProcessErrorConversionNumber(ex, numberToConvert);
                sbResult.Clear().Append(errorMessage);
            }
            return sbResult.ToString();
        }

        #region methods on computing whole part of the number

        /// <summary>
        /// These tens words take a dash before a following unit word, and all of them except
        /// quatre-vingt take "et" before "un"; soixante-dix and quatre-vingt-dix are not in the
        /// list.
        /// </summary>
        private List<string> ListDizainesForDashAndEt()
        {
            return new List<string> { termNumberLesDizainesVingt, termNumberLesDizainesTrente, termNumberLesDizainesQuarante, termNumberLesDizainesCinquante, termNumberLesDizainesSoixante, termNumberLesDizainesQuatreVingt };
        }

        /// <summary>
        /// Returns the tens word at indiceLesDizaines, followed by " et" when that word is vingt
        /// through soixante and the character at 0-based currentIndice is "1". Callers pass the
        /// 1-based position of the tens digit, which as a 0-based index points at the unit digit:
        /// for "21", currentIndice 1 reads "1", giving "vingt et". An index outside the list yields
        /// "".
        /// </summary>
        private string AddTermEtBeforeOnLesDizaines(List<string> LesDizaines, int indiceLesDizaines,
            int lenghtNumberToConvert, int currentIndice, string numberToConvert, string oneSpace)
        {
            var result = string.Empty;
            if (indiceLesDizaines < LesDizaines.Count)
            {
                var listDizainesForDashAndEt = ListDizainesForDashAndEt();
                result = LesDizaines[indiceLesDizaines];
                if (listDizainesForDashAndEt.Contains(LesDizaines[indiceLesDizaines]) &&
                    LesDizaines[indiceLesDizaines] != termNumberLesDizainesQuatreVingt &&
                    currentIndice < lenghtNumberToConvert &&
                    numberToConvert.Substring(currentIndice, 1) == "1")
                    result = result + oneSpace + termWordEt;
            }
            return result;
        }

        /// <summary>
        /// Returns true when the term is the last one or the next term is "million" or "milliard";
        /// it drives the plural of cent and quatre-vingt.
        /// </summary>
        private bool TestIfTermAtRightIsMillionMilliard(string[] lstConversionResult, int indiceCurrent)
        {
            var result = false;
            if (indiceCurrent == lstConversionResult.Length - 1)
                result = true;
            else if (indiceCurrent < (lstConversionResult.Length - 1))
            {
                if (lstConversionResult[indiceCurrent + 1] == termNumberMilliersMilliard ||
                    lstConversionResult[indiceCurrent + 1] == termNumberMilliersMillion)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true unless the term is the first one or follows "un": "deux million" becomes
        /// "deux millions", while "un million" stays as is.
        /// </summary>
        private bool TestIfMillionMilliardIsPlural(string[] lstConversionResult, int indiceCurrent)
        {
            var result = false;
            if (indiceCurrent != 0 && lstConversionResult[indiceCurrent - 1] != termNumberUnitesUn)
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Méthode permettant de mettre les termes de la convertion du nombre en pluriel tels que
        /// : cent, million, milliard, quatre-vingt.
        /// Le mot cent prend un s au pluriel sauf quand il apparaît avant million et milliard.
        /// Quatre-vingt prend un s au pluriel sauf quand il est suivi d'un nombre
        ///  exemple : quatre-vingt-huit
        /// Million et milliard prennent un s au pluriel sauf lorsqu’ils suivent le nombre « un ».
        /// (« Onze millions », « deux cents millions », « un million », « deux milliards », « un milliard »)
        /// </summary>
        /// <param name="conversionResult"></param>
        /// <param name="Unites"></param>
        /// <returns></returns>
        private string SetToPluralTermsOfNumberInLetter(string conversionResult, List<string> Unites)
        {
            // Works word by word on the lowercase text. For example, "deux cent vingt deux"
            // becomes "deux cent vingt-deux": cent is followed by vingt, so it stays singular, and
            // vingt is followed by the unit word deux, so a dash joins them.
            var result = new StringBuilder();
            var oneSpace = @" ";
            var listDizainesForDashAndEt = ListDizainesForDashAndEt();
            // Doubled spaces are collapsed so that Split does not produce empty terms, which would
            // upset the neighbour checks.
            conversionResult = conversionResult.Replace(oneSpace + oneSpace, oneSpace);
            string[] lstConversionResult = conversionResult.Split(' ');

            if (lstConversionResult.Length > 0)
            {
                for (int indiceTermAtConvert = 0; indiceTermAtConvert < lstConversionResult.Length; indiceTermAtConvert++)
                {
                    bool addPlurial = false;
                    switch (lstConversionResult[indiceTermAtConvert])
                    {
                        // cent is pluralised when it is last or comes before million or milliard,
                        // but never when it is the first word: 200 gives "deux cents", 100 gives
                        // "cent".
                        case termNumberCent:
                            if (TestIfTermAtRightIsMillionMilliard(lstConversionResult, indiceTermAtConvert) &&
                                indiceTermAtConvert != 0)
                                addPlurial = true;
                            break;
                        // quatre-vingt follows the same last-or-before-million rule: 80 gives
                        // "quatre-vingts", 85 keeps "quatre-vingt-cinq".
                        case termNumberLesDizainesQuatreVingt:
                            if (TestIfTermAtRightIsMillionMilliard(lstConversionResult, indiceTermAtConvert))
                                addPlurial = true;
                            break;
                        case termNumberMilliersMillion:
                            if (TestIfMillionMilliardIsPlural(lstConversionResult, indiceTermAtConvert))
                                addPlurial = true;
                            break;
                        case termNumberMilliersMilliard:
                            if (TestIfMillionMilliardIsPlural(lstConversionResult, indiceTermAtConvert))
                                addPlurial = true;
                            break;
                    }
                    result.Append(lstConversionResult[indiceTermAtConvert]);
                    if (addPlurial) result.Append("s");

                    // A dash joins a listed tens word to a following unit word unless "et" sits
                    // between them: "vingt deux" becomes "vingt-deux", while "vingt et un" is
                    // unchanged.
                    if (listDizainesForDashAndEt.Contains(lstConversionResult[indiceTermAtConvert])
                        && indiceTermAtConvert < lstConversionResult.Length - 1
                        && lstConversionResult[indiceTermAtConvert + 1] != termWordEt
                        && Unites.Contains(lstConversionResult[indiceTermAtConvert + 1]))
                        result.Append(symbolDash);

                    if (indiceTermAtConvert != lstConversionResult.Length - 1)
                    {
                        // on rajoute l'espace
                        result.Append(oneSpace);
                    }
                }
                // Removes the space after each dash and any space before one, so dashes join words
                // with no gap.
                result.Replace(symbolDash + oneSpace, symbolDash);
                result.Replace(oneSpace + symbolDash, symbolDash);
            }
            return result.ToString();
        }

        /// <summary>
        /// Walks the digit string from the rightmost digit leftwards, with i as a 1-based position.
        /// lenghtDelta is the 1-based position counted from the right, so lenghtDelta % 3 picks
        /// units (1), tens (2) or hundreds (0) within each group of three. Every term is inserted
        /// at the front of sbResult, so the words come out left to right.
        /// </summary>
        private void WorkOnNumberToConvertInString(
            StringBuilder sbResult,
            int lenghtNumberToConvert,
            string numberToConvertInString,
            List<string> Unites,
            List<string> Dizaines,
            List<string> LesDizaines,
            List<string> Milliers)
        {
            var sbConvert = new StringBuilder();
            var oneSpace = @" ";

            int i;
            for (i = lenghtNumberToConvert; i >= 1; i--)
            {
                int ip = ParseInt(numberToConvertInString.Substring(i - 1, 1));
                int lenghtDelta = lenghtNumberToConvert - i + 1;

                switch (lenghtDelta % 3)
                {
                    case 1:
                        var bUnitesNuls = false;
                        if (i == 1)
                        {
                            // A single leading 1 prints nothing, so 1000 reads "mille" and not "un
                            // mille"; the million and milliard branch below adds the "un" back.
                            if (ip > 1)
                            {
                                sbConvert.Clear().Append(Unites[ip] + oneSpace);
                            }
                            else
                                sbConvert.Clear();
                        }
                        // Si les dizaines sont égales à un (i.e. (11 - 19), les 10 dizaines et les 9 unités sont
                        // transformés en valeurs "onze, douze, ... dix-neuf"
                        else if (numberToConvertInString.Substring(i - 2, 1) == numberStringOne)
                        {
                            // For the teens, the tens digit "1" combined with this unit selects
                            // onze through dix-neuf from Dizaines, and decrementing i skips the
                            // tens digit just consumed: "12" gives "douze".
                            sbConvert.Clear().Append(Dizaines[ip] + oneSpace);
                            i = i - 1;
                        }
                        // nombre entre 90 et 99
                        else if (numberToConvertInString.Substring(i - 2, 1) == numberStringNine)
                        {
                            // 90 to 99 are quatre-vingt plus a teen word: 91 gives "quatre-vingt
                            // onze". AddTermEtBeforeOnLesDizaines never adds "et" after
                            // quatre-vingt.
                            sbConvert.Clear().Append(AddTermEtBeforeOnLesDizaines(LesDizaines, 8, lenghtNumberToConvert, i, numberToConvertInString, oneSpace) + oneSpace + Dizaines[ip] + oneSpace);
                            i = i - 1;
                        }
                        // nombre entre 70 et 79
                        else if (numberToConvertInString.Substring(i - 2, 1) == numberStringSeven)
                        {
                            // 70 to 79 are soixante plus a teen word. Passing i - 1 points the
                            // "et" test at the unit digit, so 71 gives "soixante et onze" and 72
                            // gives "soixante douze".
                            sbConvert.Clear().Append(AddTermEtBeforeOnLesDizaines(LesDizaines, 6, lenghtNumberToConvert, i - 1, numberToConvertInString, oneSpace) + oneSpace + Dizaines[ip] + oneSpace);
                            i = i - 1;
                        }
                        // pour les unites non-nulles
                        else if (ip > 0)
                        {
                            sbConvert.Clear().Append(Unites[ip] + oneSpace);
                        }
                        else
                        {
                            // A zero unit is silent. bUnitesNuls then records whether the tens and
                            // hundreds of the same group are zero too, in which case the group
                            // word is omitted below: in 1000000 the thousands group is all zeros,
                            // so no "mille" appears.
                            bUnitesNuls = true;
                            if (i > 1 && numberToConvertInString.Substring(i - 2, 1) != "0")
                            {
                                bUnitesNuls = false;
                            }
                            if (i > 2 && numberToConvertInString.Substring(i - 3, 1) != "0")
                            {
                                bUnitesNuls = false;
                            }
                            sbConvert.Clear();
                        }
                        // At the units position of each group above the first, the group word is
                        // picked by lenghtDelta / 3: 4 maps to 1 (mille), 7 to 2 (million), and 10
                        // to 3 (milliard).
                        if (!bUnitesNuls && lenghtDelta > 1)
                        {
                            sbConvert.Append(Milliers[lenghtDelta / 3] + oneSpace);
                            
                            // 2 => million(s) milion; 3 millar(es)
                            int index = lenghtDelta / 3;
                            // Only when the leftmost digit is 1 and the group is million or
                            // milliard: 1000000 gives "un million", while a lone "mille" stays
                            // without "un".
                            if(index == 2 || index == 3)
                            {
                                // on se place au début de la phrase obtenue
                                if (lenghtDelta == lenghtNumberToConvert && ip == 1)
                                    sbConvert.Insert(0, termNumberUnitesUn + oneSpace);
                            }
                        }

                        sbResult.Insert(0, sbConvert.ToString());
                        break;
                    // This handles tens digits not already consumed by the teen, seventy or ninety
                    // branches; vingt through soixante take "et" when the unit is 1, so 21 gives
                    // "vingt et un".
                    case 2:
                        // Décomptes de valeurs dans la dizaine,  valeurs traitées ci-dessus en une seule fois.
                        if (ip > 0)
                        {
                            // pour une dizaine de vingt à quatre-vingt...et des unités > 1...
                            // on va afficher "vingt et un"
                            sbResult.Insert(0, AddTermEtBeforeOnLesDizaines(LesDizaines, ip, lenghtNumberToConvert, i, numberToConvertInString, oneSpace) + oneSpace);
                        }
                        break;
                    case 0:
                        // Décomptage des valeurs dans la centaine.
                        if (ip > 0)
                        {
                            // In the hundreds, a digit of 1 gives "cent" alone and higher digits
                            // give "deux cent" and so on; any plural "s" is added later by
                            // SetToPluralTermsOfNumberInLetter.
                            if (ip > 1)
                            {
                                sbResult.Insert(0, Unites[ip] + oneSpace + termNumberCent + oneSpace);
                            }
                            else
                            {
                                sbResult.Insert(0, termNumberCent + oneSpace);

                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Truncates toward zero, writes the digits as words, applies the plural pass, and
        /// optionally capitalises the first letter. Errors are caught here, so the caller receives
        /// the error message as though it were the number text.
        /// </summary>
        private string WholePartDoubleToText(double numberToConvert, bool setFirstCarToUpper)
        {
            var sbResult = new StringBuilder();

            #region liste

            // Each index equals its digit's value, so Unites[ip] is the word for digit ip.
            var Unites = new List<string>
            {
                termNumberUnitesZero, termNumberUnitesUn, termNumberUnitesDeux, termNumberUnitesTrois,
                termNumberUnitesQuatre,
                termNumberUnitesCinq, termNumberUnitesSix, termNumberUnitesSept, termNumberUnitesHuit,
                termNumberUnitesNeuf
            };

            // Dizaines[k] is the word for 10 + k; it is also reused after soixante and
            // quatre-vingt to form 70 + k and 90 + k.
            var Dizaines = new List<string>
            {
                termNumberDizainesDix, termNumberDizainesOnze, termNumberDizainesDouze, termNumberDizainesTreize,
                termNumberDizainesQuatorze, termNumberDizainesQuinze, termNumberDizainesSeize, termNumberDizainesDixSept,
                termNumberDizainesDixHuit,
                termNumberDizainesDixNeuf
            };

            // Each index equals the tens digit; entry 0 is empty because a zero tens digit never
            // reaches this list.
            var LesDizaines = new List<string>
            {
                string.Empty,
                termNumberDizainesDix,
                termNumberLesDizainesVingt,
                termNumberLesDizainesTrente,
                termNumberLesDizainesQuarante,
                termNumberLesDizainesCinquante,
                termNumberLesDizainesSoixante,
                termNumberLesDizainesSoixanteDix,
                termNumberLesDizainesQuatreVingt,
                termNumberLesDizainesQuatreVingtDix
            };

            // Indexed by lenghtDelta / 3; entry 0 is empty for the units group.
            var Milliers = new List<string>
            {
                string.Empty, termNumberMilliersMille, termNumberMilliersMillion, termNumberMilliersMilliard,
                termNumberMilliersMille
            };

            #endregion

            try
            {
                int lenghtNumberToConvert;
                string numberToConvertInString;

                // Truncation drops the fraction, so 12.9 is spelled as twelve; decimals are
                // handled separately by DoubleToText.
                var numberWholePartToConvert = Math.Truncate(numberToConvert);

                numberToConvertInString = numberWholePartToConvert.ToString();
                lenghtNumberToConvert = numberToConvertInString.Length;

                // The numbers 1 and 0 skip the digit walk, because its leading-1 rule would
                // otherwise print nothing for 1.
                switch (numberToConvertInString)
                {
                    case numberStringOne:
                        sbResult.Append(Unites[1]);
                        break;
                    case numberStringZero:
                        sbResult.Append(Unites[0]);
                        break;
                    default:
                        // Pour les autres valeurs
                        WorkOnNumberToConvertInString(sbResult, lenghtNumberToConvert, numberToConvertInString, Unites,
                            Dizaines, LesDizaines, Milliers);
                        break;
                }
                // Trim removes the trailing space that every inserted term carries.
                string result = sbResult.ToString().Trim();
                if (result.Length > 0)
                {
                    // On met les termes de la convertion du nombre en pluriel en fonction des éléments de langage présent dans la chaine
                    result = SetToPluralTermsOfNumberInLetter(result, Unites);

                    // Only the first character is uppercased: "vingt et un" becomes "Vingt et un".
                    if (setFirstCarToUpper)
                        result = result.Substring(0, 1).ToUpper() + result.Substring(1);

                    sbResult.Clear().Append(result);
                }
            }
            catch (Exception ex)
            {
                var errorMessage = ProcessErrorConversionNumber(ex, numberToConvert);
                sbResult.Clear().Append(errorMessage);
            }
            return sbResult.ToString();
        }
        #endregion

        #endregion

    }

}
