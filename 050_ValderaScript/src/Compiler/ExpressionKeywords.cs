/*
 * Holds the exact spellings of the script's expression keywords and built-in type names, fixed
 * once when an instance is built. A culture whose two-letter ISO language name is "fr" gets French
 * words. Every other culture gets English words, including the invariant culture, whose language
 * name is "iv". All fields are readonly, so an instance's vocabulary never changes after
 * construction.
 */
using System.Globalization;

namespace Valdera.Script.Compiler
{
    internal class ExpressionKeywords
    {
        /// <summary>
        /// True through Elements are stored as plain strings; Integer through Object are the
        /// spellings of type names rather than operators or literals.
        /// </summary>
        internal readonly string True;
        internal readonly string False;
        internal readonly string And;
        internal readonly string Or;
        internal readonly string Xor;
        internal readonly string Not;
        internal readonly string If;
        internal readonly string Then;
        internal readonly string Else;
        internal readonly string Test;
        internal readonly string Nothing;
        internal readonly string Integer;
        internal readonly string Decimal;
        internal readonly string Float;
        internal readonly string Text;
        internal readonly string Boolean; 
        internal readonly string Date; 
        internal readonly string TimeSpan; 
        internal readonly string Object; 
        internal readonly string Import;
        internal readonly string Element;
        internal readonly string Elements;

        /// <summary>
        /// Only the language part of the culture is compared, so fr-FR and fr-CA both yield the
        /// same French words; a null culture throws when its language name is read.
        /// </summary>
        internal ExpressionKeywords(CultureInfo culture)
        {
            if (culture.TwoLetterISOLanguageName == "fr")
            {
                this.True = "vrai";
                this.False = "faux";
                this.And = "et";
                this.Or = "ou";
                this.Xor = "ou  exclusif";
                this.Not = "non";
                this.If = "si";
                this.Then = "alors";
                this.Else = "sinon";
                this.Test = "tester";
                this.Nothing = "rien";
                this.Integer = "entier";
                this.Decimal = "décimal";
                this.Float = "flottant";
                this.Text = "texte";
                // "bool" and "date" are spelled the same in both branches, so those two words do
                // not vary by culture.
                this.Boolean = "bool";
                this.Date = "date";
                this.TimeSpan = "durée";
                this.Object = "objet";
                this.Import = "importer";
                // Accented forms such as "décimal", "durée" and "élément" are kept exactly as
                // written, accents included.
                this.Element = "élément";
                this.Elements = "éléments";
            }
            else
            {
                // For example, de-DE has the language name "de", which is not "fr", so it lands
                // here and gets the English words.
                this.True = "true";
                this.False = "false";
                this.And = "and";
                this.Or = "or";
                this.Xor = "xor";
                this.Not = "not";
                this.If = "if";
                this.Then = "then";
                this.Else = "else";
                this.Test = "test";
                this.Nothing = "nothing";
                this.Integer = "integer";
                this.Decimal = "decimal";
                this.Float = "float";
                this.Text = "text";
                this.Boolean = "bool";
                this.Date = "date";
                this.TimeSpan = "timespan";
                this.Object = "object";
                this.Import = "import";
                this.Element = "element";
                this.Elements = "elements";
            }
        }
    }
}
