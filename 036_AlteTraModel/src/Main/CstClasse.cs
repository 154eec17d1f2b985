/*
 * Builds the text of filter expressions for a script language. The Valeur* methods turn C# values
 * into literals, and ScriptMembre puts "left operator right" in parentheses. Each Script* helper
 * combines a column name, one operator constant and one formatted value into a single member.
 * Members are then joined with ScriptConcatene, with the Et or Ou connectors placed between them
 * by the caller. For example, ScriptEgalId("Id", 42) gives "(Id = 42L)".
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Main
{
    public class CstClasse
    {
        /// <summary>
        /// The operators carry their own surrounding spaces, so they can be concatenated directly
        /// between operands. Et and Ou are public so that callers can join members themselves.
        /// </summary>
        protected const string Egal = " = ";
        protected const string Different = " <> ";
        protected const string Superieur = " > ";
        protected const string SuperieurEgal = " >= ";
        protected const string Inferieur = " < ";
        protected const string InferieurEgal = " <= ";
        public const string Et = " and ";
        public const string Ou = " or ";
        public const string InstanceId = "InstanceId";

        /// <summary>
        /// Guid columns are compared through their text form, so that they line up with the quoted
        /// string that ValeurGuid produces; for example, "Cle" becomes "Cle.ToString()".
        /// </summary>
        protected static string ColonneToString(string colonne)
        {
            return colonne + ".ToString()";
        }

        /// <summary>
        /// Appends an L suffix to the number, so 42 becomes "42L".
        /// </summary>
        protected static string ValeurId(long valeur)
        {
            return string.Format("{0}L", valeur);
        }

        protected static string ValeurGuid(Guid valeur)
        {
            return UbiString.Quote(valeur.ToString());
        }

        /// <summary>
        /// A missing Guid is written as a quoted empty string rather than as a null literal.
        /// </summary>
        protected static string ValeurGuid(Guid? valeur)
        {
            if (!valeur.HasValue)
            {
                return UbiString.Quote(string.Empty);
            }
            return UbiString.Quote(valeur.Value.ToString());
        }

        protected static string ValeurString(string valeur)
        {
            return UbiString.Quote(valeur);
        }

        protected static string ValeurInt32(int valeur)
        {
            return string.Format("{0}", valeur);
        }

        protected static string ValeurInt64(long valeur)
        {
            return string.Format("{0}", valeur);
        }

        protected static string ValeurEnum(short valeur)
        {
            return string.Format("{0}", valeur);
        }

        /// <summary>
        /// Qualifies the value's text with the enum name, giving "nomEnum.valeur".
        /// </summary>
        protected static string ValeurOldEnum(string nomEnum, UbiEnum valeur)
        {
            return string.Format("{0}.{1}", nomEnum, valeur);
        }

        /// <summary>
        /// A null date becomes the literal null. Otherwise the canonical string is wrapped as
        /// date('...').
        /// </summary>
        protected static string ValeurDate(UbiDate valeur)
        {
            if (null == valeur)
            {
                return "null";
            }
            return "date('" + valeur.ToCanonicalString() + "')";
        }

        protected static string AddParentheses(string expression)
        {
            return "(" + expression + ")";
        }

        /// <summary>
        /// A null operator or right side adds nothing, because string concatenation treats null as
        /// empty. ScriptEgalBool depends on this.
        /// </summary>
        protected static string ScriptMembre(string gauche, string operateur, string droite)
        {
            return AddParentheses(gauche + operateur + droite);
        }

        /// <summary>
        /// Pieces are joined with no separator, so callers must insert Et or Ou themselves. An
        /// empty argument list returns "".
        /// </summary>
        public static string ScriptConcatene(params string[] membres)
        {
            var membresConcatenes = "";
            foreach (string membre in membres)
            {
                membresConcatenes += membre;
            }
            return membresConcatenes;
        }

        protected static string ScriptEgalId(string colonne, long id)
        {
            return ScriptMembre(colonne, Egal, ValeurId(id));
        }

        protected static string ScriptEgalGuid(string colonne, Guid id)
        {
            return ScriptMembre(ColonneToString(colonne), Egal, ValeurGuid(id));
        }

        protected static string ScriptEgalNullableGuid(string colonne, Guid? id)
        {
            return ScriptMembre(ColonneToString(colonne), Egal, ValeurGuid(id));
        }

        protected static string ScriptEgalString(string colonne, string chaine)
        {
            return ScriptMembre(colonne, Egal, ValeurString(chaine));
        }

        /// <summary>
        /// Unlike ScriptEgalString, a null string gives the literal null instead of being passed to
        /// the quoting call.
        /// </summary>
        protected static string ScriptDifferentString(string colonne, string chaine)
        {
            return ScriptMembre(colonne, Different, chaine != null ? ValeurString(chaine) : "null");
        }

        /// <summary>
        /// The right side is inserted exactly as given, without quoting, so the caller must supply
        /// the complete literal or expression.
        /// </summary>
        protected static string ScriptEgalSqlString(string colonne, string chaine)
        {
            return ScriptMembre(colonne, Egal, chaine);
        }

        protected static string ScriptEgalInt32(string colonne, int entier)
        {
            return ScriptMembre(colonne, Egal, ValeurInt32(entier));
        }

        /// <summary>
        /// ValeurInt64 adds no suffix, so the L is appended here. The output matches ScriptEgalId:
        /// 7 gives "(Col = 7L)".
        /// </summary>
        protected static string ScriptEgalInt64(string colonne, long entier)
        {
            return ScriptMembre(colonne, Egal, ValeurInt64(entier) + "L");
        }

        /// <summary>
        /// The enum is compared through its short value, so &gt;= follows the numeric order of the
        /// members.
        /// </summary>
        protected static string ScriptSuperieurOuEgalEnum(string colonne, short enumere)
        {
            return ScriptMembre(colonne, SuperieurEgal, ValeurEnum(enumere));
        }

        protected static string ScriptEgalEnum(string colonne, short enumere)
        {
            return ScriptMembre(colonne, Egal, ValeurEnum(enumere));
        }

        protected static string ScriptDifferentEnum(string colonne, short enumere)
        {
            return ScriptMembre(colonne, Different, ValeurEnum(enumere));
        }

        protected static string ScriptEgalOldEnum(string colonne, string nomEnum, UbiEnum enumere)
        {
            return ScriptMembre(colonne, Egal, ValeurOldEnum(nomEnum, enumere));
        }

        protected static string ScriptEgalDate(string colonne, UbiDate date)
        {
            return ScriptMembre(colonne, Egal, ValeurDate(date));
        }

        protected static string ScriptDifferentDate(string colonne, UbiDate date)
        {
            return ScriptMembre(colonne, Different, ValeurDate(date));
        }

        /// <summary>
        /// With true the column stands alone as "(Actif)". With false it is negated as "(not
        /// Actif)".
        /// </summary>
        protected static string ScriptEgalBool(string colonne, bool boolean)
        {
            return ScriptMembre(boolean ? colonne : "not " + colonne, null, null);
        }

        /// <summary>
        /// Writes an explicit comparison with no spaces, such as "(Actif=TRUE)" or "(Actif=FALSE)".
        /// </summary>
        protected static string ScriptEgalBool2(string colonne, bool boolean)
        {
            return ScriptMembre(boolean ? colonne + "=TRUE" : colonne + "=FALSE", null, null);
        }

        protected static string ScriptInferieurEgalString(string colonne, string valeur)
        {
            return ScriptMembre(colonne, InferieurEgal, ValeurString(valeur));
        }

        protected static string ScriptInferieurEgalDate(string colonne, UbiDate valeur)
        {
            return ScriptMembre(colonne, InferieurEgal, ValeurDate(valeur));
        }

        protected static string ScriptInferieurDate(string colonne, UbiDate valeur)
        {
            return ScriptMembre(colonne, Inferieur, ValeurDate(valeur));
        }

        protected static string ScriptSuperieurLong(string colonne, long valeur)
        {
            return ScriptMembre(colonne, Superieur, ValeurId(valeur));
        }

        protected static string ScriptSuperieurDate(string colonne, UbiDate valeur)
        {
            return ScriptMembre(colonne, Superieur, ValeurDate(valeur));
        }

        protected static string ScriptSuperieurEgalString(string colonne, string valeur)
        {
            return ScriptMembre(colonne, SuperieurEgal, ValeurString(valeur));
        }

        protected static string ScriptSuperieurEgalDate(string colonne, UbiDate valeur)
        {
            return ScriptMembre(colonne, SuperieurEgal, ValeurDate(valeur));
        }

        /// <summary>
        /// Both bounds are inclusive: the result is "(Code &gt;= quoted start) and (Code &lt;=
        /// quoted end)". The result has no outer parentheses of its own.
        /// </summary>
        protected static string ScriptBetweenStrings(string colonne, string valeurDebut, string valeurFin)
        {
            var membres = new[]
                              {
                                  ScriptSuperieurEgalString(colonne, valeurDebut), Et,
                                  ScriptInferieurEgalString(colonne, valeurFin)
                              };
            return ScriptConcatene(membres);
        }

        /// <summary>
        /// This works the same way for dates. A null bound turns its side into a comparison with
        /// the literal null.
        /// </summary>
        protected static string ScriptBetweenDates(string colonne, UbiDate valeurDebut, UbiDate valeurFin)
        {
            var membres = new[]
                              {
                                  ScriptSuperieurEgalDate(colonne, valeurDebut), Et,
                                  ScriptInferieurEgalDate(colonne, valeurFin)
                              };
            return ScriptConcatene(membres);
        }
    }
}
