/*
 * Adds string extension methods that check common formats and French identifiers. Each check runs
 * through IsMatch, where the required flag decides the result for null or empty input.
 * IsSirenWithTrick also accepts an "ORG" or "OPE" prefix followed by six digits.
 * IsSirenWithoutTrick can add a Luhn checksum, and IsValidNir checks a mod-97 key.
 */
using System.Text.RegularExpressions;

namespace CalneLia.Kernel.Core.Validators
{
    public static class LinkUpValidationExtensions
    {
        private const string EMAIL_REG_EXPR = @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
        private const string ZIP_REG_EXPR = @"^\d{5}$";
        private const string SIREN_ORGANIZATION_REG_EXPR = @"^((\d{9})|(ORG\d{6}))$";
        private const string SIREN_OPERATINGCOMPANY_REG_EXPR = @"^((\d{9})|(OPE\d{6}))$";
        private const string SIREN_REG_EXPR = @"^\d{9}$";
        private const string SIRET_REG_EXPR = @"^\d{14}$";
        /// <summary>
        /// This pattern has no anchors, so a match anywhere in the string is enough; for example,
        /// "see a.b now" passes.
        /// </summary>
        private const string URL_REG_EXPR = @"(http(s)?://)?([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?";
        /// <summary>
        /// This pattern accepts 15 characters: 1 or 2, two digits, a group from 01 to 12, a group
        /// from 01 to 99 or 2A/2B, then eight digits.
        /// </summary>
        private const string NIR_REG_EXPR = @"^[12]{1}\d{2}(0[1-9]|1[0-2])((0[1-9]|[1-9][0-9])|2[AB])\d{8}$";

        public static bool IsEmail(this string value, bool required = true)
        {
            return value.IsMatch(EMAIL_REG_EXPR, required);
        }

        public static bool IsZipCode(this string value, bool required = true)
        {
            return value.IsMatch(ZIP_REG_EXPR, required);
        }

        public static bool IsUrl(this string value, bool required = true)
        {
            return value.IsMatch(URL_REG_EXPR, required);
        }

        /// <summary>
        /// The flag selects the prefix: "OPE" when true, "ORG" otherwise. Nine plain digits pass
        /// either way.
        /// </summary>
        public static bool IsSirenWithTrick(this string value, bool isOperatingCompany = false, bool required = true)
        {
            if (!isOperatingCompany)
            {
                return value.IsMatch(SIREN_ORGANIZATION_REG_EXPR, required);
            }
            return value.IsMatch(SIREN_OPERATINGCOMPANY_REG_EXPR, required);
        }

        public static bool IsSirenWithoutTrick(this string value, bool isOperatingCompany = false, bool required = true, bool fullRecognition = false)
        {
            var isValid = false;

            isValid = value.IsMatch(SIREN_REG_EXPR, required);

            // Luhn check: digits at even indexes are added as they are, and digits at odd indexes
            // are doubled, with 9 subtracted when the double reaches 10. For "123456782" the terms
            // are 1+4+3+8+5+3+7+7+2=40, which is divisible by 10, so the value is valid. Null or
            // empty input keeps the regex result.
            if (isValid && fullRecognition && !string.IsNullOrEmpty(value))
            {
                var digit = 0;
                var actualNumber = 0;
                for (var i = 0; i < 9; i++)
                {
                    if (int.TryParse(value.Substring(i, 1), out actualNumber))
                    {
                        if ((i % 2) == 0)
                        {
                            digit += actualNumber;
                        }
                        else
                        {
                            digit += (actualNumber * 2);
                            if ((actualNumber * 2) >= 10)
                                digit -= 9;
                        }
                    }
                    else
                    {
                        isValid = false;
                        break;
                    }
                }
                if (isValid)
                {
                    isValid = ((digit % 10) == 0);
                }
            }
            return isValid;
        }

        public static bool IsSiret(this string value, bool required = true)
        {
            return value.IsMatch(SIRET_REG_EXPR, required);
        }

        public static bool IsNir(this string nir, bool required = true)
        {
            return nir.IsMatch(NIR_REG_EXPR, required);
        }

        public static bool IsValidSirenWithTrick(this string value, bool isOperatingCompany = false)
        {
            if (string.IsNullOrEmpty(value)) return false;
            // Any non-empty value without an "OPE" or "ORG" prefix returns true with no further
            // check, for example "abc".
            if (!value.StartsWith("OPE") && !value.StartsWith("ORG")) return true;
            return value.IsSirenWithTrick(isOperatingCompany);
        }

        public static bool IsValidNir(this string nir)
        {

            // Precondition: at least 15 characters, or Substring throws
            // ArgumentOutOfRangeException. "2A" and "2B" become 19 and 18 so the value parses as a
            // number. The key is valid when 97 minus (the first 13 digits mod 97) equals the last
            // two digits; for example, a remainder of 12 requires 85.
            if (nir.Substring(5, 2) == "2A")
            {
                nir = nir.Replace("2A", "19");
            }
            else if (nir.Substring(5, 2) == "2B")
            {
                nir = nir.Replace("2B", "18");
            }
            long i;
            int lastTwoNirDigits;
            return long.TryParse(nir.Substring(0, 13), out i) && int.TryParse(nir.Substring(13, 2), out lastTwoNirDigits) && 97 - (i % 97) == lastTwoNirDigits;

        }


        /// <summary>
        /// An empty expression always fails. A null or empty value returns the opposite of
        /// required, so "".IsEmail(false) is true. A new Regex is built on each call.
        /// </summary>
        public static bool IsMatch(this string value, string expression, bool required = true)
        {
            if (string.IsNullOrEmpty(expression)) return false;
            if (string.IsNullOrEmpty(value)) return !required;
            var exp = new Regex(expression);
            return exp.IsMatch(value);
        }
    }
}
